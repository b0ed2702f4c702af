namespace SelroLor.Utils
{
    /// <summary>
    /// Provides access to general date and time formats.
    /// </summary>
    public static class DateTimeFormats
    {
        /// <summary>
        /// Standard SK date format
        /// </summary>
        public const string SlovakStandardDate = "dd. MM. yyyy";

        /// <summary>
        /// Standard SK time format
        /// </summary>
        public const string SlovakStandardTime = "HH:mm:ss";

        /// <summary>
        /// Standard SK date and time format
        /// </summary>
        public const string SlovakStandardDateTime = "dd. MM. yyyy HH:mm:ss";
    }
}
