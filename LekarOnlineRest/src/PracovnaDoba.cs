using System;

namespace LekarOnlineRest
{
    /// <summary>
    /// Objekt reprezentujúci pracovný deň nastaveného kalendára, na ktorom bude prebiehať ambulancia.
    /// </summary>
    public class PracovnaDoba
    {
        /// <summary>
        /// Id záznamu
        /// </summary>
        public int idKalendarDoba { get; set; }
        /// <summary>
        /// Id kalendara
        /// </summary>
        public int idKalendar { get; set; }
        /// <summary>
        /// Deň v týždni
        /// </summary>
        public int denVTyzdni { get; set; }
        /// <summary>
        /// Čas od
        /// </summary>
        public string zaciatok { get; set; }
        /// <summary>
        /// Čas do
        /// </summary>
        public string koniec { get; set; }
        /// <summary>
        /// Dĺžka slotov (min)
        /// </summary>
        public int dlzkaSlotu { get; set; }
        /// <summary>
        /// Maximálny počet vykonov počas slotu
        /// </summary>
        public int maxPocetRezervacii { get; set; }
        /// <summary>
        /// Datum a cas vytvorenia objektu
        /// </summary>
        public DateTime pridane { get; set; }
    }
}
