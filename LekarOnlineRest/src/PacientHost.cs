using System;

namespace LekarOnlineRest
{
    /// <summary>
    /// Trieda pre reprezentaciu Pacienta v systéme.
    /// </summary>
    public class PacientHost : IComparable
    {
        /// <summary>
        /// RodneCislo pacienta.
        /// </summary>
        public string RodneCislo { get; set; }
        /// <summary>
        /// Id pacienta.
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// Id pacienta vo webových službách.
        /// </summary>
        public int IdWs { get; set; }
        /// <summary>
        /// Priezvisko pacienta.
        /// </summary>
        public string Priezvisko { get; set; }
        /// <summary>
        /// Meno Pacienta.
        /// </summary>
        public string Meno { get; set; }
        /// <summary>
        /// Email pacienta.
        /// </summary>
        public string Mail { get; set; }

        /// <summary>
        /// Telefón Pacienta.
        /// </summary>
        public string Telefon { get; set; }

        /// <summary>
        /// Konštruktor pacienta.
        /// </summary>
        /// <param name="rodneCislo">RodneCislo Pacienta</param>
        /// <param name="id">Id Pacienta</param>
        /// <param name="priezvisko">Priezvisko Pacienta</param>
        /// <param name="meno">Meno Pacienta</param>
        /// <param name="mail">Mail Pacienta</param>
        /// <param name="telefon">Telefón Pacienta</param>
        /// <param name="idWs">Id Pacienta vo webových službách</param>
        public PacientHost(string rodneCislo, string id, string priezvisko, string meno, string mail, string telefon, int idWs)
        {
            RodneCislo = rodneCislo;
            Id = id;
            Priezvisko = priezvisko;
            Meno = meno;
            Mail = mail;
            Telefon = telefon;
            IdWs = idWs;
        }



        /// <summary>
        /// Parameterless constructor leaves every property at its default (null strings, IdWs 0).
        /// </summary>
        public PacientHost()
        {
        }

        /// <summary>
        /// This is only a match test, not an ordering. It never returns a negative value, so it
        /// gives 0 for a match and 1 otherwise.
        /// </summary>
        public int CompareTo(object obj)
        {
            // A null argument counts as a mismatch.
            if (obj == null) return 1;

            PacientHost otherTemperature = obj as PacientHost;
            // Two patients match only when Id, RodneCislo and Mail are all equal by ordinal string
            // comparison. IdWs and the names are ignored.
            if (this.Id == otherTemperature.Id && this.RodneCislo == otherTemperature.RodneCislo && this.Mail == otherTemperature.Mail)
                return 0;
            else
                return 1;
        }
    }
}
