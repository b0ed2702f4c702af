using System;

namespace LekarOnlineRest
{
    /// <summary>
    /// Objekt reprezentuje voľno na kalendári.
    /// </summary>
    public class Volno
    {
        /// <summary>
        /// ID voľna.
        /// </summary>
        public int idKalendarVolno { get; set; }

        /// <summary>
        /// ID kalendara.
        /// </summary>
        public int idKalendar { get; set; }

        /// <summary>
        /// Dátum
        /// </summary>
        public DateTime datum { get; set; }

        /// <summary>
        /// Čas od
        /// </summary>
        public string zaciatok { get; set; }

        /// <summary>
        /// Čas do
        /// </summary>
        public string koniec { get; set; }

        /// <summary>
        /// Dátum a čas vytvorenia.
        /// </summary>
        public DateTime pridane { get; set; }

        /// <summary>
        /// Dátum a čas úpravy.
        /// </summary>
        public DateTime upravene { get; set; }

        /// <summary>
        /// Dátum a čas zrušenia.
        /// </summary>
        public DateTime? zrusene { get; set; }
    }
}
