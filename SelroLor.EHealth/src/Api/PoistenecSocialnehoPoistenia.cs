/*
 * Identifies an insured person by entity, client number, name, birth date and birth number.
 */
using System;

namespace SelroLor.EHealth.Api
{
    public class PoistenecSocialnehoPoistenia
    {
        public JruzEntity IdPrZs { get; set; }

        public long IdentifikacneCisloKlienta { get; set; }

        public string Meno { get; set; }

        public string Priezvisko { get; set; }

        public DateTime DatumNarodenia { get; set; }

        public string RodneCislo { get; set; }

        /// <summary>
        /// Nullable, unlike IdentifikacneCisloKlienta, so it can be left unset.
        /// </summary>
        public long? IdentifikacneCisloFyzickejOsoby { get; set; }
    }
}
