namespace LekarOnlineRest
{
    /// <summary>
    /// Účel vyšetrenia nastavený na kalendári.
    /// </summary>
    public class KalendarDovodVysetrenia
    {
        /// <summary>
        /// Id účelu vyšetrenia
        /// </summary>
        public int? idKalendarDovodVysetrenia { get; set; }
        /// <summary>
        /// Názov účelu vyšetrenia
        /// </summary>
        public string nazov { get; set; }
        /// <summary>
        /// Farba účelu vyšetrenia
        /// </summary>
        public string farba { get; set; }
    }
}
