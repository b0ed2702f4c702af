namespace SelroLor.EHealth
{
    /// <summary>
    /// Zoznam podporovaných verzií certifikátov
    /// </summary>
    public enum IntermediateCertificateVersion
    {
        /// <summary>
        /// Values start at 1, so a default of 0 matches no supported version.
        /// </summary>
        R11 = 1,
        R12 = 2,
    }
}
