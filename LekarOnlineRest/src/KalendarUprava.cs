using System;
using System.Collections.Generic;

namespace LekarOnlineRest
{
    /// <summary>
    /// Objekt slúži na úpravu kalendara.
    /// </summary>
    public class KalendarUprava
    {
        /// <summary>
        /// Id kalendara
        /// </summary>
        public int idKalendar { get; set; }
        /// <summary>
        /// Nazov kalendara
        /// </summary>
        public string nazov { get; set; }
        /// <summary>
        /// Popis kalendara (nepovinne)
        /// </summary>
        public string popis { get; set; }
        /// <summary>
        /// Adresa a miesto, kde sa uskutočňujú návštevy lekára
        /// </summary>
        public AdresaKalendar adresa { get; set; }
        /// <summary>
        /// Typ schvalovania
        /// </summary>
        public int typSchvalovania { get; set; }
        /// <summary>
        /// Verejne prístupný
        /// </summary>
        public int verejnePristupny { get; set; }
        /// <summary>
        /// Účel vyšetrenia (nepovinne)
        /// </summary>
        public List<KalendarDovodVysetrenia> dovodyVysetrenia { get; set; }
        /// <summary>
        /// Od ktorého dňa bude objednávanie platné
        /// </summary>
        public DateTime? platnyOd { get; set; }
        /// <summary>
        /// Maximálna viditeľnosť do budúcnosti
        /// </summary>
        public int maxViditelnyDoBuducnosti { get; set; }
        /// <summary>
        /// Limit rezervácií
        /// </summary>
        public string limitRezervacii { get; set; }
        /// <summary>
        /// Spôsob zobrazenia časov
        /// </summary>
        public int sposobZobrazenia { get; set; }
        /// <summary>
        /// Počet zobrazených časov na deň
        /// </summary>
        public int pocetZobrazenychCasovNaDen { get; set; }
        /// <summary>
        /// Dátum zrušenia kalendára
        /// </summary>
        public DateTime? datumZrusenia { get; set; }
        /// <summary>
        /// Pacient môže zrušiť rezerváciu
        /// </summary>
        public bool mozneStornoPacientom { get; set; }
        /// <summary>
        /// Počet dní na storno rezervácie pred návštevou
        /// </summary>
        public int pocetDniNaStorno { get; set; }
    }
}
