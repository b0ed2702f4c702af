using System;
using System.Collections.Generic;

namespace LekarOnlineRest
{
    /// <summary>
    /// Objekt sluziaci na premigrovanie starej kalendarovej sluzby do novej (V2).
    /// </summary>
    public class KalendarMigrovany
    {
        /// <summary>
        /// Povodny login kalendara zobrazeny vo V2
        /// </summary>
        public string povodnyLogin { get; set; }
        /// <summary>
        /// Id kalendara, ktore bolo pridelene po premigrovani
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
        /// Typ schvalovania: 0 = AUTOMATICKE, 1 = MANUALNE
        /// </summary>
        public int typSchvalovania { get; set; }
        /// <summary>
        /// Verejne prístupný: 1 = VEREJNY, 2 = NEVEREJNY
        /// </summary>
        public int verejnePristupny { get; set; }
        /// <summary>
        /// Účel vyšetrenia (nepovinne)
        /// </summary>
        public List< KalendarDovodVysetrenia> dovodyVysetrenia { get; set; }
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
        /// Spôsob zobrazenia časov: 1 = CASY, 2 = POCET_VOLNYCH
        /// </summary>
        public int sposobZobrazenia { get; set; }
        /// <summary>
        /// Počet zobrazených časov na deň
        /// </summary>
        public int pocetZobrazenychCasovNaDen { get; set; }
        /// <summary>
        /// Pacient môže zrušiť rezerváciu
        /// </summary>
        public bool mozneStornoPacientom { get; set; }
        /// <summary>
        /// Počet dní na storno rezervácie pred návštevou
        /// </summary>
        public int pocetDniNaStorno { get; set; }
        /// <summary>
        /// Kedy bol kalendár založený
        /// </summary>
        public DateTime pridane { get; set; }
        /// <summary>
        /// Kedy bol kalendár naposledy upravovaný
        /// </summary>
        public DateTime upravene { get; set; }
        /// <summary>
        /// Kedy bol kalendár zrušený
        /// </summary>
        public DateTime? zrusene { get; set; }
    }
}
