using System;

namespace LekarOnlineRest
{
    /// <summary>
    /// Objekt slúži na automatické generovanie slotov na kalendari.
    /// </summary>
    public class SlotGenerovanie
    {
        /// <summary>
        /// Id kalendara
        /// </summary>
        public int idKalendar { get; set; }
        /// <summary>
        /// Datum od
        /// </summary>
        public DateTime zaciatok { get; set; }
        /// <summary>
        /// Datum do
        /// </summary>
        public DateTime koniec { get; set; }
        /// <summary>
        /// Podmienka na prepisovanie existujucich slotov.
        /// </summary>
        public string existujuciSlot { get; set; }
    }
}
