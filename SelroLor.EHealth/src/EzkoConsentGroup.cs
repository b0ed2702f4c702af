namespace SelroLor.EHealth
{
    /// <summary>
    /// Member names are the consent group codes themselves, so renaming a member changes the code
    /// produced by ToString or by name-based serialization.
    /// </summary>
    public enum EzkoConsentGroup
    {
        /// <summary>
        /// Online ambulantná správa 
        /// </summary>
        OAU,

        /// <summary>
        /// Online uzatvorená správa
        /// </summary>
        OUP,

        /// <summary>
        /// Prevádzkovatelia e-recept registrov
        /// </summary>
        PHR,

        /// <summary>
        /// Užívateľské údaje do lekárenského SW
        /// </summary>
        UVLIEK,

        /// <summary>
        /// Údaje o liekoch do lekárenského SW
        /// </summary>
        LIEK,

        /// <summary>
        /// Eml – lieky a liečivá
        /// </summary>
        LPaLP,

        /// <summary>
        /// Poisťovne
        /// </summary>
        PSU,

        /// <summary>
        /// Online personalizovaná správa – prednastavená poisťovňa
        /// </summary>
        OPP,

        /// <summary>
        /// Výsledky lab vyšetrení v ambulanciách
        /// </summary>
        LAB,

        /// <summary>
        /// Prístup k výsledkom vyšetrení pacienta
        /// </summary>
        VVP
    }
}
