using System;
using System.Collections.Generic;

namespace LekarOnlineRest
{
    /// <summary>
    /// Objekt reprezentujiuci nastaveny slot na kalendari.
    /// </summary>
    public class Slot
    {
        /// <summary>
        /// ID slotu.
        /// </summary>
        public int idSlot { get; set; }

        /// <summary>
        /// ID kalendara.
        /// </summary>
        public int idKalendar { get; set; }

        /// <summary>
        /// Dátum a čas od.
        /// </summary>
        public DateTime zaciatok { get; set; }

        /// <summary>
        /// Dátum a čas do.
        /// </summary>
        public DateTime koniec { get; set; }

        /// <summary>
        /// Maximálny povolený počet registrácii k danému slotu.
        /// </summary>
        public int maxPocetRezervacii { get; set; }

        /// <summary>
        /// Dátum a čas pridania.
        /// </summary>
        public DateTime pridane { get; set; }

        /// <summary>
        /// Dátum a čas zrušenia.
        /// </summary>
        public DateTime? zrusene { get; set; }

        /// <summary>
        /// Zoznam rezervácii
        /// </summary>
        public List<RezervaciaSlot> rezervacie { get; set; }
    }
}
