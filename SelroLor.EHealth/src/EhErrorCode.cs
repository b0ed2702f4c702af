namespace SelroLor.EHealth
{
    /// <summary>
    /// Named error codes for the request builders; each maps to a code of <see cref="EhErrorCodes"/>
    /// whose message in EhErrorManager fits the case.
    /// </summary>
    public static class EhErrorCode
    {
        /// <summary>A required attribute is not filled; the attribute name is the format parameter.</summary>
        public const string MissingArgument = EhErrorCodes.SP30105;

        /// <summary>The signed-in doctor's specialisation may not issue childbirth allowance confirmations.</summary>
        public const string GynekologickeVysetrenieIsChildbirthAllowanceSpecialization = EhErrorCodes.SP30109;
    }
}
