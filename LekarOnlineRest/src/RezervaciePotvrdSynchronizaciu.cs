using System.Collections.Generic;

namespace LekarOnlineRest
{
    /// <summary>
    /// Objekt reprezentujúci identifikátory synchronizovaných rezervácii
    /// </summary>
    public class RezervaciePotvrdSynchronizaciu
    {
        /// <summary>
        /// Zoznam ID rezervácií
        /// </summary>
        public List<int> zoznamId { get; set; }
    }
}
