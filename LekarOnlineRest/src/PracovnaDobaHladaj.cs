namespace LekarOnlineRest
{
    /// <summary>
    /// Objekt slúži na filtrovanie záznamu podla id kalendara a id pracovnej doby.
    /// </summary>
    public class PracovnaDobaHladaj
    {
        /// <summary>
        /// Id záznamu v DB oznacujuci pracovnu dobu
        /// </summary>
        public int idKalendarDoba { get; set; }
        /// <summary>
        /// Id kalendara
        /// </summary>
        public int idKalendar { get; set; }
        /// <summary>
        /// Starsi den v tyzdni
        /// </summary>
        public int denVTyzdniZaciatok { get; set; }
        /// <summary>
        /// Novsi den v tyzdni
        /// </summary>
        public int denVTyzdniKoniec { get; set; }
    }
}
