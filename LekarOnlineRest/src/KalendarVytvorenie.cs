using System;
using System.Collections.Generic;

namespace LekarOnlineRest
{
    /// <summary>
    /// Objekt slúži na zakladanie kalendara.
    /// </summary>
    public class KalendarVytvorenie
    {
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
        /// Typ schvalovania: 0 = AUTOMATICKE, 1 = MANUALNE
        /// </summary>
        public int typSchvalovania { get; set; }
        /// <summary>
        /// Pristup: VEREJNY = 1, NEVEREJNY = 2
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
        /// Limit rezervácií (ak je null, tak to znamená, že je to nastavené na bez limitu)
        /// </summary>
        public string limitRezervacii { get; set; }
        /// <summary>
        /// Spôsob zobrazenia časov: CASY = 1, POCET_VOLNYCH = 2
        /// </summary>
        public int sposobZobrazenia { get; set; }
        /// <summary>
        /// Počet zobrazených časov na deň
        /// </summary>
        public int? pocetZobrazenychCasovNaDen { get; set; }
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
