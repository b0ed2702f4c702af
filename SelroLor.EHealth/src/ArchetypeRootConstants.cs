/*
 * Collects the archetype root identifiers, in CEN EN 13606 form, for the records this assembly
 * works with. Every value has the same shape: the prefix CEN-EN13606-, the archetype class
 * (COMPOSITION, SECTION, ENTRY or CLUSTER), a dot, the archetype name, a .vN version suffix and a
 * closing slash. Because the version is part of the string, two versions of one archetype are two
 * different identifiers.
 */
namespace SelroLor.EHealth
{
    /// <summary>
    /// Internal, so these identifiers are visible only inside this assembly; as const values they
    /// are compiled directly into the code that uses them.
    /// </summary>
    internal static class ArchetypeRootConstants
    {
        /// <summary>
        /// The header entry. The three entries that follow share its Zaznam_o_vysetreni- name
        /// prefix and differ only in the part after the hyphen.
        /// </summary>
        public const string ZaznamOVysetreniHlavickaV1 = "CEN-EN13606-ENTRY.Zaznam_o_vysetreni-Hlavicka.v1/";
        public const string ZaznamOOdbornomVysetreniEntryV7 = "CEN-EN13606-ENTRY.Zaznam_o_vysetreni-Zaznam_o_odbornom_vysetreni.v7/";
        public const string LekarskaPrepustaciaSpravaEntryV6 = "CEN-EN13606-ENTRY.Zaznam_o_vysetreni-Lekarska_prepustacia_sprava.v6/";
        public const string ZaznamOZobrazovacomVysetreniEntryV5 = "CEN-EN13606-ENTRY.Zaznam_o_vysetreni-Zaznam_o_zobrazovacom_vysetreni.v5/";
        /// <summary>
        /// CLUSTER identifiers name nested groups of elements inside an entry, as EN 13606 uses
        /// that class, not whole entries.
        /// </summary>
        public const string DiagnozaClusterV1 = "CEN-EN13606-CLUSTER.Diagnoza.v1/";
        public const string ZdravotnickyPracovnikOdbornehoUtvaruClusterV1 = "CEN-EN13606-CLUSTER.Zdravotnicky_pracovnik_odborneho_utvaru.v1/";
        public const string OdporucanieNaVysetrenieClusterV3 = "CEN-EN13606-CLUSTER.Odporucanie_na_vysetrenie.v3/";
        public const string TextovyPopisClusterV1 = "CEN-EN13606-CLUSTER.Textovy_popis.v1/";
        public const string RestrikcnyZaznamCompositionV1 = "CEN-EN13606-COMPOSITION.access_policy.v1/";
        public const string PrispevokPriNarodeniV1 = "CEN-EN13606-CLUSTER.Potvrdenie_pre_prispevok_pri_narodeni.v1/";
        /// <summary>
        /// Versions v2 and v3 of this composition sit side by side as separate constants because
        /// the two strings never compare equal.
        /// </summary>
        public const string ZaznamyZdravotnychProblemovCompositionV2 = "CEN-EN13606-COMPOSITION.Zaznamy_zdravotnych_problemov.v2/";
        public const string ZaznamyZdravotnychProblemovCompositionV3 = "CEN-EN13606-COMPOSITION.Zaznamy_zdravotnych_problemov.v3/";
        public const string ZdravotnyProblemEntryV2 = "CEN-EN13606-ENTRY.Zdravotny_problem.v2/";
        public const string PouzivanaZdravotnickaPomockaEntryV2 = "CEN-EN13606-ENTRY.Pouzivana_zdravotnicka_pomocka.v2/";
        public const string RestrikciaZaznamuEntryV1 = "CEN-EN13606-ENTRY.Restrikcia.v1/";
        public const string VarovaniaCompositionV2 = "CEN-EN13606-COMPOSITION.Varovania.v2/";
        public const string NeziaducaReakciaEntryV2 = "CEN-EN13606-ENTRY.Neziaduca_reakcia.v2/";
        public const string NeziaducaReakciaNaOckovanieEntryV1 = "CEN-EN13606-ENTRY.Neziaduca_reakcia-Reakcia_na_ockovanie.v1/";
        public const string VysledkyVysetreniCompositionV2 = "CEN-EN13606-COMPOSITION.Vysledky_vysetreni.v2/";
        public const string KrvnaSkupinaEntryV2 = "CEN-EN13606-ENTRY.Krvna_skupina.v2/";
        public const string KrvnyTlakEntryV2 = "CEN-EN13606-ENTRY.Krvny_tlak.v2/";
        public const string VitalneAAntropometrickeHodnotyEntryV2 = "CEN-EN13606-ENTRY.Vitalne_a_antropometricke_hodnoty.v2/";
        public const string SocialnaAnamnezaAbuzyCompositionV2 = "CEN-EN13606-COMPOSITION.Socialna_anamneza_abuzy.v2/";
        public const string AbuzyZivotospravyEntryV2 = "CEN-EN13606-ENTRY.Abuzy_zivotospravy.v2/";
        public const string PorodnickeZaznamyCompositionV2 = "CEN-EN13606-COMPOSITION.Porodnicke_zaznamy.v2/";
        public const string PorodnickaAnamnezaEntryV2 = "CEN-EN13606-ENTRY.Porodnicka_anamneza.v2/";
        public const string OsobnaAnamnezaCompositionV2 = "CEN-EN13606-COMPOSITION.Osobna_anamneza.v2/";
        public const string ChirurgickyVykonEntryV2 = "CEN-EN13606-ENTRY.Chirurgicky_vykon.v2/";
        /// <summary>
        /// This is the only SECTION-class archetype in the list.
        /// </summary>
        public const string OckovaciZaznamSectionV1 = "CEN-EN13606-SECTION.Ockovaci_zaznam.v1/";
        public const string TerapeutickeOdporucanieEntryV2 = "CEN-EN13606-ENTRY.Terapeuticke_odporucanie.v2/";
        public const string ZdravotneObmedzenieEntryV2 = "CEN-EN13606-ENTRY.Zdravotne_obmedzenie.v2/";
        /// <summary>
        /// The composition and the entry below write the archetype name with different capitals
        /// (Liekova_anamneza and Liekova_Anamneza), so an ordinal string comparison treats them as
        /// different names.
        /// </summary>
        public const string LiekovaAnamnezaCompositionV1 = "CEN-EN13606-COMPOSITION.Liekova_anamneza.v1/";
        public const string LiekovaAnamnezaEntryV1 = "CEN-EN13606-ENTRY.Liekova_Anamneza.v1/";
        public const string MedikacnyZaznamCompositionV1 = "CEN-EN13606-COMPOSITION.Medikacny_zaznam.v1/";
        public const string DavkovaciaSchemaClusterV1 = "CEN-EN13606-CLUSTER.Davkovacia_schema.v1/";
        public const string DietetickaPotravinaClusterV1 = "CEN-EN13606-CLUSTER.Dieteticka_potravina.v1/";
        public const string IplClusterV1 = "CEN-EN13606-CLUSTER.IPL.v1/";
        public const string LiekClusterV1 = "CEN-EN13606-CLUSTER.Liek.v1/";
        public const string ZdravotnickaPomockaClusterV1 = "CEN-EN13606-CLUSTER.Zdravotnicka_pomocka.v1/";
        public const string RegistrovanyLiekClusterV1 = "CEN-EN13606-CLUSTER.Registrovany_liek.v1/";
        /// <summary>
        /// This archetype name is one joined word with no underscores, unlike the names above.
        /// </summary>
        public const string PotvrdenieDocasnejPraceneschopnostiEntryV1 = "CEN-EN13606-ENTRY.PotvrdenieDocasnejPraceneschopnosti.v1/";
    }
}
