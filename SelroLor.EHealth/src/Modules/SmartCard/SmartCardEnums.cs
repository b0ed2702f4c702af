namespace SelroLor.EHealth.Modules.SmartCard
{
    /// <summary>
    /// Stav čipovej karty v udalosti <see cref="SmartCardEventArgs"/>.
    /// </summary>
    public enum SmartCardStatus
    {
        Inserted,
        Ejected,
        Error,
        HealthProfessionalInfoChanged
    }

    /// <summary>
    /// Druh čipovej karty v udalosti <see cref="SmartCardEventArgs"/>.
    /// </summary>
    public enum SmartCardType
    {
        Unknown,
        Doctor,
        Patient,
        /// <summary>Karta ePZP zdravotníckeho pracovníka, teda to isté ako <see cref="Doctor"/>.</summary>
        ePzp = Doctor
    }
}
