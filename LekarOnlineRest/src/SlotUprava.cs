using System;

namespace LekarOnlineRest
{
    /// <summary>
    /// Objekt prenasa informacie na upravu slotu na nastavenom kalendari.
    /// </summary>
    public class SlotUprava
    {
        /// <summary>
        /// ID slotu.
        /// </summary>
        public int slotId { get; set; }

        /// <summary>
        /// Dátum a čas od.
        /// </summary>
        public DateTime? zaciatok { get; set; }

        /// <summary>
        /// Dátum a čas do.
        /// </summary>
        public DateTime? koniec { get; set; }

        /// <summary>
        /// Maximálny povolený počet registrácii k danému slotu.
        /// </summary>
        public int? maxPocetRezervacii { get; set; }

        /// <summary>
        /// Vlastnost určujúca, či je potrebné slot zrušiť.
        /// </summary>
        public bool? zrusit { get; set; }

        /// <summary>
        /// Vlastnost určujúca, či je potrebné notifikovať pacientov.
        /// </summary>
        public bool? notifikovatPacientov { get; set; }
    }
}
