using System.Collections.Generic;

namespace LekarOnlineRest.Model
{
    /// <summary>
    /// Šablóna, ktorá sa odosiela pacientovi v asynchrónnej komunikácii lekár - pacient - ukladá sa na strane pacienta
    /// </summary>
    public class SablonaReceptov
    {
        public string rodneCislo { get; set; }

        public string email { get; set; }

        public List<SablonaLiek> lieky { get; set; }

        /// <summary>
        /// lieky is kept by reference and may be null, so code reading the template should check it
        /// before iterating.
        /// </summary>
        public SablonaReceptov(string rodneCislo, string email, List<SablonaLiek> lieky)
        {
            this.rodneCislo = rodneCislo;
            this.email = email;
            this.lieky = lieky;
        }
    }
}
