/*
 * Pairs each kind of patient summary entry with an OID constant and an ENTRY archetype root name,
 * both taken from OidConstants and ArchetypeRootConstants. Because these members are const
 * aliases, their values are fixed at compile time. Every archetype name used here is a V2 entry.
 */
namespace SelroLor.EHealth.PacientskeSumare
{
    /// <summary>
    /// Zápisy pacientskeho sumára: OID identifikátora zápisu (JRÚZ) a meno archetypu jeho ENTRY.
    /// </summary>
    internal static class Archetype
    {
        /// <summary>
        /// Members come in pairs, PrefixOid and PrefixArchetypeName. A new entry kind needs both
        /// members with the same prefix.
        /// </summary>
        internal static class Identifiers
        {
            /// <summary>
            /// This prefix matches neither source name: the sources are OidPsSocialnaAnamnezaAbuzus
            /// and AbuzyZivotospravyEntryV2.
            /// </summary>
            public const string AbuzusOid = OidConstants.OidPsSocialnaAnamnezaAbuzus;
            public const string AbuzusArchetypeName = ArchetypeRootConstants.AbuzyZivotospravyEntryV2;

            public const string ChirurgickyVykonOid = OidConstants.OidPsChirurgickyVykon;
            public const string ChirurgickyVykonArchetypeName = ArchetypeRootConstants.ChirurgickyVykonEntryV2;

            public const string KrvnaSkupinaOid = OidConstants.OidPsKrvnaSkupina;
            public const string KrvnaSkupinaArchetypeName = ArchetypeRootConstants.KrvnaSkupinaEntryV2;

            public const string KrvnyTlakOid = OidConstants.OidPsKrvnyTlak;
            public const string KrvnyTlakArchetypeName = ArchetypeRootConstants.KrvnyTlakEntryV2;

            public const string NeziaducaReakciaOid = OidConstants.OidPsNeziaducaReakcia;
            public const string NeziaducaReakciaArchetypeName = ArchetypeRootConstants.NeziaducaReakciaEntryV2;

            public const string PorodnickaAnamnezaOid = OidConstants.OidPsPorodnickaAnamneza;
            public const string PorodnickaAnamnezaArchetypeName = ArchetypeRootConstants.PorodnickaAnamnezaEntryV2;

            public const string TerapeutickeOdporucanieOid = OidConstants.OidPsTerapeutickeOdporucanie;
            public const string TerapeutickeOdporucanieArchetypeName = ArchetypeRootConstants.TerapeutickeOdporucanieEntryV2;

            /// <summary>
            /// The OID source name is shorter than the prefix: OidPsVitalneHodnoty.
            /// </summary>
            public const string VitalneAAntropometrickeHodnotyOid = OidConstants.OidPsVitalneHodnoty;
            public const string VitalneAAntropometrickeHodnotyArchetypeName = ArchetypeRootConstants.VitalneAAntropometrickeHodnotyEntryV2;

            /// <summary>
            /// The OID source name has no Pouzivana part. TemplatyHelper has its own, separate
            /// constants for this entry.
            /// </summary>
            public const string PouzivanaZdravotnickaPomockaOid = OidConstants.OidPsZdravotnickaPomocka;
            public const string PouzivanaZdravotnickaPomockaArchetypeName = ArchetypeRootConstants.PouzivanaZdravotnickaPomockaEntryV2;

            public const string ZdravotneObmedzenieOid = OidConstants.OidPsZdravotneObmedzenie;
            public const string ZdravotneObmedzenieArchetypeName = ArchetypeRootConstants.ZdravotneObmedzenieEntryV2;

            /// <summary>
            /// TemplatyHelper.ZdravotnyProblem holds a separate v2 template id, and no code here
            /// links the two.
            /// </summary>
            public const string ZdravotnyProblemOid = OidConstants.OidPsZdravotnyProblem;
            public const string ZdravotnyProblemArchetypeName = ArchetypeRootConstants.ZdravotnyProblemEntryV2;
        }
    }
}
