namespace LekarOnlineRest
{
    /// <summary>
    /// Adresa, na ktorej bude vysetrenie prebiehat
    /// </summary>
    public class AdresaKalendar
    {
        /// <summary>
        /// Ulica
        /// </summary>
        public string ulica { get; set; }
        /// <summary>
        /// Číslo domu
        /// </summary>
        public string cislo { get; set; }
        /// <summary>
        /// Mesto
        /// </summary>
        public string mesto { get; set; }
        /// <summary>
        /// PSC
        /// </summary>
        public string psc { get; set; }
    }
}
