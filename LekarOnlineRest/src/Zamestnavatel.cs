namespace LekarOnlineRest
{
    /// <summary>
    /// Trieda reprezentuje zamestnávateľa.
    /// </summary>
    public class Zamestnavatel
    {
        /// <summary>
        /// Názov zamestnávateľa.
        /// </summary>
        public string nazov { get; set; }
        /// <summary>
        /// Adresa zamestnávateľa.
        /// </summary>
        public Adresa adresa { get; set; }
    }
}
