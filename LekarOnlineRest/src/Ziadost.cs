using System;

namespace LekarOnlineRest
{
    /// <summary>
    /// Trieda reprezentujúca žiadosť pacienta.
    /// </summary>
    public class Ziadost
    {
        /// <summary>
        /// Typ žiadosti.
        /// </summary>
        public string typZiadosti { get; set; }
        /// <summary>
        /// Typ očkovania.
        /// </summary>
        public string typOckovania { get; set; }
        /// <summary>
        /// Očkovaná osoba.
        /// </summary>
        public string ockovanaOsoba { get; set; }
        /// <summary>
        /// Rodné číslo očkovanej osoby.
        /// </summary>
        public string rodneCislo { get; set; }
        /// <summary>
        /// Miesto trvalého pobytu očkovanej osoby.
        /// </summary>
        public Adresa trvalyPobyt { get; set; }
        /// <summary>
        /// Miesto pobytu počas PN.
        /// </summary>
        public Adresa pnPobyt { get; set; }
        /// <summary>
        /// Telefón očkovanej osoby.
        /// </summary>
        public string telefon { get; set; }
        /// <summary>
        /// Typ poistenia očkovanej osoby.
        /// </summary>
        public string typPoistenia { get; set; }
        /// <summary>
        /// Dátum začiatku PN.
        /// </summary>
        public DateTime? datumZaciatku { get; set; }
        /// <summary>
        /// Dôvod PN.
        /// </summary>
        public string dovodPN { get; set; }
        /// <summary>
        /// Dátum konca karantény.
        /// </summary>
        public DateTime? datumKoncaKaranteny { get; set; }
        /// <summary>
        /// Zamestnávateľ.
        /// </summary>
        public Zamestnavatel zamestnavatel { get; set; }
    }
}
