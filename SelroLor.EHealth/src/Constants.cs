namespace SelroLor.EHealth
{
    public static class Constants
    {
        /// <summary>
        /// Predpona reťazca Challenge pri súhlase osoby s použitím neštandardizovaných údajov
        /// (zadáva sa veľkými písmenami, za ňou dvojbodka a vygenerovaný reťazec).
        /// </summary>
        public const string ChallengePrefix = "SUHLAS";
    }
}
