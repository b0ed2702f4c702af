namespace LekarOnlineRest
{
    /// <summary>
    /// Objekt reprezentuje zrušenie rezervácie.
    /// </summary>
    public class RezervaciaZrusenie
    {
        /// <summary>
        /// ID rezervácie
        /// </summary>
        public int idRezervacia { get; set; }
    }
}
