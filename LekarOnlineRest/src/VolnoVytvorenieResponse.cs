using System;
using System.Collections.Generic;

namespace LekarOnlineRest
{
    /// <summary>
    /// Odpoveď na vytvorenie voľna vrátane zrušených voľien a dotknutých rezervácií.
    /// </summary>
    public class VolnoVytvorenieResponse
    {
        /// <summary>
        /// Zoznam ID zrušených voľien.
        /// </summary>
        public List<int> zruseneVolna { get; set; }

        /// <summary>
        /// Zoznam dotknutých rezervácií.
        /// </summary>
        public List<RezervaciaSlot> rezervacie { get; set; }


        /// <summary>
        /// ID voľna.
        /// </summary>
        public int idKalendarVolno { get; set; }

        /// <summary>
        /// ID kalendara.
        /// </summary>
        public int idKalendar { get; set; }

        /// <summary>
        /// Dátum.
        /// </summary>
        public DateTime datum { get; set; }

        /// <summary>
        /// Čas od.
        /// </summary>
        public string zaciatok { get; set; }

        /// <summary>
        /// Čas do.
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
