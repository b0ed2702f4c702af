namespace LekarOnlineRest
{
    /// <summary>
    /// Trieda reprezentujúca adresu.
    /// </summary>
    public class Adresa
    {
        /// <summary>
        /// Ulica.
        /// </summary>
        public string ulica { get; set; }
        /// <summary>
        /// Mesto.
        /// </summary>
        public string mesto { get; set; }
        /// <summary>
        /// PSČ.
        /// </summary>
        public string psc { get; set; }
    }
}
