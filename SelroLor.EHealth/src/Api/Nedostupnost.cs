using System;

namespace SelroLor.EHealth.Api
{
    /// <summary>
    /// Nedostupnosť kalendára
    /// </summary>
    public class Nedostupnost
    {
        /// <summary>
        /// (required; dateTime)
        /// Začiatok nedostupnosti
        /// </summary>
        public DateTime DatumCasOd { get; set; }

        /// <summary>
        /// (required; dateTime)
        /// Koniec nedostupnosti
        /// </summary>
        public DateTime DatumCasDo { get; set; }

        /// <summary>
        /// Identifikátor nedostupnosti
        /// </summary>
        public int? IdNedostupnosti { get; set; }

        /// <summary>
        /// (required; integer)
        /// </summary>
        public int? IdKalendara { get; set; }

        /// <summary>
        /// Dôvod nedostupnosti
        /// </summary>
        public string Poznamka { get; set; }

        /// <summary>
        /// (required; JruzCodingSchemeEntry)
        /// Typ nedostupnosti
        /// </summary>
        public JruzCodingSchemeEntry TypNedostupnosti { get; set; }

        /// <summary>
        /// Identifikácia pracoviska, ktoré zastupuje
        /// </summary>
        public JruzEntity? ZastupujeOupzs { get; set; }

        /// <summary>
        /// Externý identifikátor
        /// </summary>
        public string ExterneId { get; set; }
    }
}
