using System;

namespace LekarOnlineRest
{
    /// <summary>
    /// Objekt slúži na vytvorenie voľna na kalendári.
    /// </summary>
    public class VolnoVytvorenie
    {
        /// <summary>
        /// ID kalendara.
        /// </summary>
        public int idKalendar { get; set; }
        /// <summary>
        /// Dátum
        /// </summary>
        public DateTime datum { get; set; }

        /// <summary>
        /// Dátum do
        /// </summary>
        public DateTime datumDo { get; set; }

        /// <summary>
        /// Čas od
        /// </summary>
        public string zaciatok { get; set; }

        /// <summary>
        /// Čas do
        /// </summary>
        public string koniec { get; set; }
    }
}
