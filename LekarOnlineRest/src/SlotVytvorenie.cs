using System;

namespace LekarOnlineRest
{
    /// <summary>
    /// Objekt reprezentuje novo vytvoreny slot na kalendari.
    /// </summary>
    public class SlotVytvorenie
    {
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
    }
}
