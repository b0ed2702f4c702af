namespace LekarOnlineRest
{
    /// <summary>
    /// Pocty správ a receptov.
    /// </summary>
    public class LekarPocty
    {
        /// <summary>
        /// Pocet receptov od pacientov.
        /// </summary>
        public int receptyLekarPocet { get; set; }
        /// <summary>
        /// Pocet správ od pacientov.
        /// </summary>
        public int spravyLekarPocet { get; set; }
    }
}
