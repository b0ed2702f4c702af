/*
 * Parameter classes for the medication-record calls: cancel, search, write, invalidate, and
 * recording that a patient refused a medication. The cancellation input derives from
 * StornoZaznamuBase and the other inputs from EHealthRequestParamsBase. Each input is paired with
 * an output on EHealthResponseParamsBase. The search input combines scalar switches with many list
 * filters holding identifiers or coding-scheme entries. Three outputs report their result through
 * a plain bool, which reads false whenever it was never set.
 */
using SelroLor.EHealth.Api;
using System;
using System.Collections.Generic;
using System.ComponentModel;

// ReSharper disable InconsistentNaming

namespace SelroLor.EHealth.Params
{
    #region Uzavierka

    [Description("Vstupné parametre metódy pre stornovanie záznamu uzavierka_v1 Stornuj medikačný záznam")]
    public class StornujMedikacnyZaznamVstup : StornoZaznamuBase
    {
    }

    [Description("Výstupné parametre metódy pre stornovanie záznamu uzavierka_v1 Stornuj medikačný záznam")]
    public class StornujMedikacnyZaznamVystup : EHealthResponseParamsBase
    {
        [Description("Hodnota určujúca či stornovanie prebehlo úspešne")]
        public bool StornovanieUspesne { get; set; }
    }

    /// <summary>
    /// Search input implementing IHasPaging. List filters are null until assigned, and the plain
    /// bool switches AjStornovane and the four Ignoruj flags are false unless set. AktivnaMedikacia
    /// is the only bool? here.
    /// </summary>
    [Description("Vstupné parametre metódy pre vyhľadávanie medikačných záznamov uzavierka_v1 Vyhľadaj medikačné záznamy")]
    public class VyhladajMedikacneZaznamyVstup : EHealthRequestParamsBase, IHasPaging
    {
        [Description("Vráti aj stornované záznamy")]
        public bool AjStornovane { get; set; }

        [Description("Aktivnosť medikácie na rôznych úrovniach medikačných záznamov")]
        public bool? AktivnaMedikacia { get; set; }

        /// <summary>
        /// The Descriptions tie AktivnyOd and AktivnyDo to AktivnaMedikacia being false. Nothing in
        /// the class links the three, so a caller has to set a consistent combination.
        /// </summary>
        [Description("Vráť medikačné záznamy, ktorých medikácia bola/bude aktívna do kolky ak je AktivnaMedikacia nastavené na false")]
        public DateTime? AktivnyDo { get; set; }

        [Description("Vráť medikačné záznamy, ktorých medikácia bola/bude aktívna od kolky ak je AktivnaMedikacia nastavené na false")]
        public DateTime? AktivnyOd { get; set; }

        /// <summary>
        /// From here the list filters take several values at once. Their Descriptions show example
        /// values in a prefix|value form, such as S|Odb_101 for coded entries and C|23 for
        /// entities.
        /// </summary>
        [Description("Vráť medikačné záznamy, ktorých atc skupiny sa nachádzajú v zadanej skupine")]
        public IList<JruzCodingSchemeEntry> AtcSkupiny { get; set; }

        [Description("Vráť medikačné záznamy, ktorých diagnózy sa nachádzajú v zadanej skupine")]
        public IList<JruzCodingSchemeEntry> Diagnozy { get; set; }

        [Description("Vráť iba medikačné záznamy špecifikované nasledujúcimi jednoznačnými identifikátormi vedenými v registri dietetických potravín v aplikácií Centrálna evidencia lieko v position 300: Daj položky číselníka_v1 Číselník lieky: DietetickaPotravina")]
        public IList<JruzEntity> IdDietetickychPotravin { get; set; }

        [Description("Vráť iba medikačné záznamy špecifikované nasledujúcimi číslami obchodnej evidencie v aplikácií Centrálna evidencia liekov v tabuľke vl_surovina: Daj položky číselníka_v1 Číselník lieky: Surovina")]
        public IList<JruzCodingSchemeEntry> IdFarmaceutickychSurovin { get; set; }

        [Description("Vráť iba medikačné záznamy špecifikované nasledujúcimi jednoznačnými identifikátormi eReceptov v aplikácií Elektronický zdravotný spis v tabuľke pdol_epsv1")]
        public IList<JruzExtId> IdEReceptov { get; set; }

        [Description("Identifikátor medikačného záznamu v rámci ÚPVS")]
        public IList<JruzExtId> IdMedikacnychZaznamov { get; set; }

        [Description("Identifikátor pracoviska poskytovateľa zdravotnej starostlivosti")]
        public JruzEntity IdPrZs { get; set; }

        /// <summary>
        /// Four independent exclusion switches that all start false. Setting one leaves the other
        /// three unchanged.
        /// </summary>
        [Description("Hodnota určujúca či sa budú ignorovať dietetické potraviny")]
        public bool IgnorujDietetickePotraviny { get; set; }

        [Description("Hodnota určujúca či sa budú ignorovať údaje z IPL")]
        public bool IgnorujIpl { get; set; }

        [Description("Hodnota určujúca či sa budú ignorovať lieky")]
        public bool IgnorujLieky { get; set; }

        [Description("Hodnota určujúca či sa budú ignorovať zdravotnícke pomôcky")]
        public bool IgnorujZdravotnickePomocky { get; set; }

        [Description("Vráť medikačné záznamy, v ktorých informácia o lieku je jedným z identifikátorov lieku nasledovných formátov: <číslo registrácie lieku v ŠÚKL> alebo <EAN kód prísun( lieku>")]
        public IList<JruzEntity> IdLiekov { get; set; }

        [Description("Vráť medikačné záznamy, v ktorých informácia o lieku je jedným z identifikátorov referenčnej skupiny nasledovných formátov: B_<eanKod_c_maRS_<referencnaSkupinaId>")]
        public IList<JruzEntity> IdReferencnychSkupinLiekov { get; set; }

        /// <summary>
        /// The Odbornosti, Pzs and ZPr lists repeat for four roles: Odporucajuce, Predpisujuce,
        /// Vykonavajuce and Zastupovane. In each trio the Odbornosti list is typed as
        /// JruzCodingSchemeEntry and the Pzs and ZPr lists as JruzEntity.
        /// </summary>
        [Description("Skupina odborností, ktoré môžu odporúčať medikačný zásah podľa zadaného zdravotníckeho pracovníka_Príklady hľadaných hodnôt: S|Odb_101; S|Odb_102")]
        public IList<JruzCodingSchemeEntry> OdporucajuceOdbornosti { get; set; }

        [Description("Skupina organizačných útvarov poskytovateľov zdravotnej starostlivosti, ktoré môžu odporúčať medikačný zásah_Príklady hľadaných hodnôt: C|23; C|42")]
        public IList<JruzEntity> OdporucajuciPzs { get; set; }

        [Description("Skupina zdravotníckych pracovníkov, ktorí môžu odporúčať medikačný zásah_Príklady hľadaných hodnôt: H|960007946; H|960008052")]
        public IList<JruzEntity> OdporucajuciZPr { get; set; }

        [Description("Skupina odborností, ktoré môžu predpísať medikačný zásah podľa zadaného zdravotníckeho pracovníka_Príklady hľadaných hodnôt: S|Odb_101; S|Odb_102")]
        public IList<JruzCodingSchemeEntry> PredpisujuceOdbornosti { get; set; }

        [Description("Skupina organizačných útvarov poskytovateľov zdravotnej starostlivosti, ktoré môžu predpísať medikačný zásah_Príklady hľadaných hodnôt: C|23; C|42")]
        public IList<JruzEntity> PredpisujuciPzs { get; set; }

        [Description("Skupina zdravotníckych pracovníkov, ktorí môžu predpísať medikačný zásah_Príklady hľadaných hodnôt: H|960007946; H|960008052")]
        public IList<JruzEntity> PredpisujuciZPr { get; set; }

        [Description("Skupina odborností, ktoré môžu vykonávať medikačný zásah podľa zadaného zdravotníckeho pracovníka_Príklady hľadaných hodnôt: S|Odb_101; S|Odb_102")]
        public IList<JruzCodingSchemeEntry> VykonavajuceOdbornosti { get; set; }

        [Description("Skupina organizačných útvarov poskytovateľov zdravotnej starostlivosti, ktoré môžu vykonávať medikačný zásah_Príklady hľadaných hodnôt: C|23; C|42")]
        public IList<JruzEntity> VykonavajuciPzs { get; set; }

        [Description("Skupina zdravotníckych pracovníkov, ktorí môžu vykonávať medikačný zásah_Príklady hľadaných hodnôt: H|960007946; H|960008052")]
        public IList<JruzEntity> VykonavajuciZPr { get; set; }

        [Description("Skupina odborností, ktoré môžu zastupovať pri medikačnom zásahu podľa zadaného zdravotníckeho pracovníka_Príklady hľadaných hodnôt: S|Odb_101; S|Odb_102")]
        public IList<JruzCodingSchemeEntry> ZastupovaneOdbornosti { get; set; }

        [Description("Skupina organizačných útvarov poskytovateľov zdravotnej starostlivosti, ktoré môžu zastupovať pri medikačnom zásahu_Príklady hľadaných hodnôt: C|23; C|42")]
        public IList<JruzEntity> ZastupovaniPzs { get; set; }

        [Description("Skupina zdravotníckych pracovníkov, ktorí môžu zastupovať pri medikačnom zásahu_Príklady hľadaných hodnôt: H|960007946; H|960008052")]
        public IList<JruzEntity> ZastupovaniZPr { get; set; }

        [Description("Vráť iba medikačné záznamy špecifikované nasledujúcimi jednoznačnými identifikátormi vedenými v registri zdravotníckych pomôcok v aplikácií Centrálna evidencia liekov v position 200, pre ktoré sa k medikačným zásahom v danom potrebovalo evidovať zdravotnícku pomôcku: Daj položky číselníka_v1 Číselník lieky: ZP")]
        public IList<JruzEntity> IdZdravotnickychPomocok { get; set; }

        [Description("Objekt pre stránkovanie")]
        public Strankovanie Strankovanie { get; set; }
    }

    [Description("Výstupné parametre metódy pre vyhľadávanie medikačných záznamov uzavierka_v1 Vyhľadaj medikačné záznamy")]
    public class VyhladajMedikacneZaznamyVystup : EHealthResponseParamsBase
    {
        /// <summary>
        /// MedikacnyZaznam is also the type that ZapisMedikacnyZaznamVstup writes and that
        /// ZneplatniMedikacnyZaznamVstup invalidates.
        /// </summary>
        [Description("Véčný zoznam medikačných záznamov vyhovujúcich zadaným kritériám hľadania")]
        public IList<MedikacnyZaznam> MedikacneZaznamy { get; set; }
    }

    [Description("Vstupné parametre metódy pre zapísanie medikačného zásahu uzavierka_v1 Zapíš medikačný zásah")]
    public class ZapisMedikacnyZaznamVstup : EHealthRequestParamsBase
    {
        [Description("Identifikátor pracoviska poskytovateľa zdravotnej starostlivosti")]
        public JruzEntity IdPrZs { get; set; }

        [Description("Medikačný záznam pre zápis")]
        public MedikacnyZaznam MedikacnyZaznam { get; set; }
    }

    [Description("Výstupné parametre metódy pre zapísanie medikačného zásahu uzavierka_v1 Zapíš medikačný zásah")]
    public class ZapisMedikacnyZaznamVystup : EHealthResponseParamsBase
    {
        [Description("Aplikačný identifikátor medikačného záznamu")]
        public JruzExtId IdMedikacnehoZaznamu { get; set; }

        [Description("Hodnota určujúca či zapis prebehol úspešne")]
        public bool ZapisUspesny { get; set; }

        /// <summary>
        /// Warnings sit beside ZapisUspesny, so a caller that reads only that flag misses them.
        /// </summary>
        [Description("Výstupné varovania po zápise medikačného zásahu")]
        public IList<VystupneVarovanie> VystupneVarovania { get; set; }
    }

    /// <summary>
    /// Carries the whole MedikacnyZaznam rather than just an identifier, plus a free-text reason
    /// and an internal HealthRecord.
    /// </summary>
    [Description("Vstupné parametre metódy pre zneplatnenie medikačného záznamu (uzavierka_v1 Zapíš medikačný záznam)")]
    public class ZneplatniMedikacnyZaznamVstup : EHealthRequestParamsBase
    {
        [Description("Identifikátor prijímateľa zdravotnej starostlivosti")]
        public JruzEntity IdPrZs { get; set; }

        [Description("Medikačný záznam pre zneplatnenie")]
        public MedikacnyZaznam ZneplatnovanyMedikacnyZaznam { get; set; }

        [Description("Dôvod zneplatnenia záznamu")]
        public string DovodPreZneplatnenieZaznamu { get; set; }

        /// <summary>
        /// Internal and without a Description, so only code in this assembly can set it.
        /// </summary>
        internal HealthRecord HealthRecord { get; set; }
    }

    [Description("Výstupné parametre metódy pre zneplatnenie medikačného záznamu (uzavierka_v1 Zapíš medikačný záznam)")]
    public class ZneplatniMedikacnyZaznamVystup : EHealthResponseParamsBase
    {
        [Description("Hodnota určujúca či zneplatnenie prebehlo úspešne")]
        public bool ZneplatnenieUspesne { get; internal set; }
    }

    /// <summary>
    /// Records that the patient declined a medication: the product by its identifier or as free
    /// text, with the prescribing doctor, the organisation and the doctor's note.
    /// </summary>
    [Description("Vstupné parametre metódy pre zapísanie odmietnutia medikácie (ZapisOdmietnutiaMedikacia_v4)")]
    public class ZapisOdmietnutiaMedikaciaVstup : EHealthRequestParamsBase
    {
        /// <summary>
        /// IdPacienta and IdPrZs are separate entities here, with IdPrZs described as the author of
        /// the record.
        /// </summary>
        [Description("Identifikátor pacienta")]
        public JruzEntity IdPacienta { get; set; }

        [Description("Identifikátor prijímateľa zdravotnej starostlivosti, autora záznamu")]
        public JruzEntity IdPrZs { get; set; }

        /// <summary>
        /// The refused medication can be given as an entity in OdmietnutaMedikacia or as text in
        /// OdmietnutyMedikamentText. The class neither requires one of them nor prevents setting
        /// both.
        /// </summary>
        [Description("Identifikátor odmietnutého lieku")]
        public JruzEntity OdmietnutaMedikacia { get; set; }

        [Description("Odmietnutý medikament ako text")]
        public string OdmietnutyMedikamentText { get; set; }

        /// <summary>
        /// Organizacia is the only member declared with ?.
        /// </summary>
        [Description("Organizácia")]
        public JruzEntity? Organizacia { get; set; }

        [Description("Poznámka lekára")]
        public string PoznamkaLekara { get; set; }

        [Description("Predpisujúci lekár")]
        public JruzEntity PredpisajuciLekar { get; set; }
    }

    [Description("Výstupné parametre metódy pre zapísanie odmietnutia medikácie (ZapisOdmietnutiaMedikacia_v4)")]
    public class ZapisOdmietnutiaMedikaciaVystup : EHealthResponseParamsBase
    {
        /// <summary>
        /// The result has its own type, IdOdmietnutejMedikacie, rather than the JruzExtId used by
        /// the other write outputs.
        /// </summary>
        [Description("Identifikátor zapísaného odmietnutia medikácie")]
        public IdOdmietnutejMedikacie IdOdmietnutejMedikacie { get; set; }
    }
    #endregion
}
