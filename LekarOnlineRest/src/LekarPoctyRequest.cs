namespace LekarOnlineRest
{
    /// <summary>
    /// Poziadavka na zistenie poctov správ a receptov.
    /// </summary>
    public class LekarPoctyRequest
    {
        /// <summary>
        /// Iba neprecitane.
        /// </summary>
        public bool ibaNeprecitane { get; set; }
        /// <summary>
        /// Iba od pacientov.
        /// </summary>
        public bool ibaOdPacientov { get; set; }
        /// <summary>
        /// Email.
        /// </summary>
        public string email { get; set; }
    }
}
