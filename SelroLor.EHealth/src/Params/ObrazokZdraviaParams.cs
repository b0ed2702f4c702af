/*
 * Request and response parameter classes for the health-record service, grouped into examination
 * records and vaccination with consent. Each call pairs an input class with an output class
 * deriving from EHealthResponseParamsBase. Inputs derive from EHealthRequestParamsBase, or from
 * StornoZaznamuBase for cancellations. Class-level Description attributes name the service method
 * each pair belongs to. Inputs that implement IHasPaging each hold a Strankovanie object. Filters
 * marked with ? can be left unset, while plain DateTime and bool members always hold a value. Only
 * Citlivost in the consent input has an initializer, so every other reference property starts as
 * null.
 */
using SelroLor.EHealth.Api;
using System;
using System.Collections.Generic;
using System.ComponentModel;

// ReSharper disable InconsistentNaming

namespace SelroLor.EHealth.Params
{
    #region Záznamy o vyšetreniach

    /// <summary>
    /// Input for fetching one examination record, selected by IdVysetrenia together with IdPrZs.
    /// DovodPristupu is the only member declared nullable.
    /// </summary>
    [Description("Vstupné parametre metódy pre získanie záznamu o vyšetrení obrazok-zdravia_v1 Daj záznam o vyšetrení")]
    public class DajZaznamOVysetreniVstup : EHealthRequestParamsBase
    {
        [Description("Aplikačný identifikátor záznamu o ošetrení")]
        public JruzExtId IdVysetrenia { get; set; }

        [Description("Identifikátor pracoviska poskytovateľa zdravotnej starostlivosti")]
        public JruzEntity IdPrZs { get; set; }

        /// <summary>
        /// Declared with ?, unlike the two identifiers above, so a request can leave the access
        /// reason unset.
        /// </summary>
        [Description("Dôvod prístupu")]
        public JruzCodingSchemeEntry? DovodPristupu { get; set; }
    }

    [Description("Výstupné parametre metódy pre získanie záznamu o vyšetrení obrazok-zdravia_v1 Daj záznam o vyšetrení")]
    public class DajZaznamOVysetreniVystup : EHealthResponseParamsBase
    {
        /// <summary>
        /// Typed as the base ZaznamOVysetreniBase, whereas ZapisZaznamOVysetreniVstup takes the
        /// concrete ZaznamOVysetreni for writing. The two search outputs below use the same base
        /// type for their lists.
        /// </summary>
        [Description("Záznam o vyšetrení")]
        public ZaznamOVysetreniBase ZaznamOVysetreni { get; set; }
    }

    /// <summary>
    /// One input both sets and clears a restriction. RestrikcnyZaznam holds the restriction to
    /// apply, and its Description gives null as the removal request. Leaving the property
    /// unassigned therefore asks for removal rather than doing nothing.
    /// </summary>
    [Description("Vstupné parametre metódy pre nastavenie reštrikcie záznamu obrazok-zdravia_v1 Nastav reštrikciu záznamu")]
    public class NastavRestrikciuZaznamuVstup : EHealthRequestParamsBase
    {
        [Description("Identifikátor pracoviska poskytovateľa zdravotnej starostlivosti")]
        public JruzEntity IdPrZs { get; set; }

        [Description("Reštrikčný záznam. Nastavená reštrikcia pre nastavenie reštrikcie a null pre zrušenie reštrikcie.")]
        public RestrikcnyZaznam RestrikcnyZaznam { get; set; }
    }

    /// <summary>
    /// Adds no members, so everything a caller gets back from this call comes from
    /// EHealthResponseParamsBase.
    /// </summary>
    [Description("Výstupné parametre metódy pre nastavenie reštrikcie záznamu obrazok-zdravia_v1 Nastav reštrikciu záznamu")]
    public class NastavRestrikciuZaznamuVystup : EHealthResponseParamsBase
    {
    }

    /// <summary>
    /// Pairs the IdPrZs entity with the IdVymennehoListku application identifier. The matching
    /// output returns only a validity end date.
    /// </summary>
    [Description("Vstupné parametre metódy pre prevzatie výmenného lístka obrazok-zdravia_v1 Prevezmi výmenný lístok")]
    public class PrevezmiVymennyListokVstup : EHealthRequestParamsBase
    {
        [Description("Identifikátor prijímateľa zdravotnej starostlivosti")]
        public JruzEntity IdPrZs { get; set; }

        [Description("Aplikačný identifikátor výmenného lístka")]
        public JruzExtId IdVymennehoListku { get; set; }
    }

    [Description("Výstupné parametre metódy pre prevzatie výmenného lístka obrazok-zdravia_v1 Prevezmi výmenný lístok")]
    public class PrevezmiVymennyListokVystup : EHealthResponseParamsBase
    {
        /// <summary>
        /// Plain DateTime rather than DateTime?, so a response that never fills it reads as
        /// DateTime.MinValue instead of null. Check for that value before treating it as a real end
        /// date.
        /// </summary>
        [Description("Dátum do kedy je platnosť výmenného lístka")]
        public DateTime DatumPlatnostiDo { get; set; }
    }

    /// <summary>
    /// Adds nothing to StornoZaznamuBase. StornujOckovaciZaznamVstup,
    /// StornujReakciuNaOckovanieVstup and StornujMedikacnyZaznamVstup are built the same way, so a
    /// change to the base alters all four cancellation inputs at once.
    /// </summary>
    [Description("Vstupné parametre metódy pre stornovanie záznamu obrazok-zdravia_v1 Stornuj záznam o vyšetrení")]
    public class StornujZaznamOVysetreniVstup : StornoZaznamuBase
    {
    }

    [Description("Výstupné parametre metódy pre stornovanie záznamu obrazok-zdravia_v1 Stornuj záznam o vyšetrení")]
    public class StornujZaznamOVysetreniVystup : EHealthResponseParamsBase
    {
        /// <summary>
        /// IdVymennehoListku is declared nullable while IdZaznamuVysetrenia is not, so a
        /// cancellation result may come back without the first identifier.
        /// </summary>
        public JruzExtId? IdVymennehoListku { get; set; }

        public JruzExtId IdZaznamuVysetrenia { get; set; }
    }

    /// <summary>
    /// Search input implementing IHasPaging. Pacient and TypyHladanychVysetreni are the only
    /// criteria declared without ?, and Strankovanie carries the page request.
    /// </summary>
    [Description("Vstupné parametre metódy pre vyhľadanie obmedzení prístupu k mojim záznamom obrazok-zdravia_v1 Vyhľadaj moje obmedzenia prístupu k záznamom")]
    public class VyhladajMojeRestrikcieZaznamovVstup : EHealthRequestParamsBase, IHasPaging
    {
        [Description("Dátum vykonania reštrikcie")]
        public DateTime? DatumRestrikcie { get; set; }

        [Description("Konkrétny pacient pre ktorého hľadám svoje obmedzenia prístupu k záznamom")]
        public JruzEntity Pacient { get; set; }

        [Description("Aplikačné identifikátor konkrétnej reštrikcie")]
        public JruzExtId? IdRestrikcnehoZaznamu { get; set; }

        [Description("Aplikačný identifikátor výmenného lístka pre pacienta, ku ktorému patrí reštrikcia")]
        public JruzExtId? IdZaznamuZVysetrenia { get; set; }

        [Description("Typ hľadaného vyšetrenia")]
        public HladanyTypVysetrenia TypyHladanychVysetreni { get; set; }

        [Description("Objekt pre stránkovanie")]
        public Strankovanie Strankovanie { get; set; }
    }

    /// <summary>
    /// Returns matches as RestrikcnyZaznam, the same type that NastavRestrikciuZaznamuVstup and
    /// ZapisZaznamOVysetreniVstup accept.
    /// </summary>
    [Description("Výstupné parametre metódy pre vyhľadanie obmedzení prístupu k mojim záznamom obrazok-zdravia_v1 Vyhľadaj moje obmedzenia prístupu k záznamom")]
    public class VyhladajMojeRestrikcieZaznamovVystup : EHealthResponseParamsBase
    {
        [Description("Množina reštrikčných záznamov vyhovujúca zadaným kritériám hľadania")]
        public IList<RestrikcnyZaznam> RestrikcneZaznamy { get; set; }
    }

    /// <summary>
    /// Every filter except IdPrZs, TypyHladanychVysetreni and NazovVysetrenia is declared with ?,
    /// so each can be left out independently. Strankovanie and Triedenie control paging and
    /// ordering of the result list.
    /// </summary>
    [Description("Vstupné parametre metódy na vyhľadanie záznamov o vyšetrení obrazok-zdravia_v1 Vyhľadaj záznamy vyšetrení")]
    public class VyhladajZaznamyOVysetreniachVstup : EHealthRequestParamsBase, IHasPaging
    {
        /// <summary>
        /// Both bounds of this range are nullable, so the range can be open on either side. For
        /// example, setting DatumOd and leaving DatumDo null gives only a lower bound.
        /// </summary>
        [Description("Vráť iba záznamy vyhovujúce zadanému intervalu vykonania vyšetrenia začínajúc dňom do ...")]
        public DateTime? DatumDo { get; set; }

        [Description("Vráť iba záznamy vyhovujúce zadanému intervalu vykonania vyšetrenia začínajúc dňom od ...")]
        public DateTime? DatumOd { get; set; }

        [Description("Identifikátor prijímateľa zdravotnej starostlivosti")]
        public JruzEntity IdPrZs { get; set; }

        [Description("Typ hľadaného vyšetrenia")]
        public HladanyTypVysetrenia TypyHladanychVysetreni { get; set; }

        /// <summary>
        /// A string, so unlike the value-typed filters it carries no ? and is simply null when not
        /// set.
        /// </summary>
        [Description("VRaťiba tie záznamy, ktorých názov vyšetrenia vyhovuje zadanému napr.: MTK")]
        public string NazovVysetrenia { get; set; }

        [Description("VRáť iba záznamy vytvorené prihláseným pracoviskom poskytovateľa zdravotnej starostlivosti")]
        public bool? LenVlastneZaznamy { get; set; }

        /// <summary>
        /// bool? gives three states: true, false, or null to leave the choice unspecified.
        /// </summary>
        [Description("Indikátor určujúci či sa majú vrátiť kompletné záznamy o vyšetrení")]
        public bool? VratitKompletnyZaznam { get; set; }

        /// <summary>
        /// Nullable here, so no sensitivity level is set by default. ZapisSuhlasOsobyPrePzsVstup
        /// instead gives its non-nullable Citlivost an initial value of StandardneUdaje.
        /// </summary>
        [Description("Prehľad úrovní citlivosti")]
        public Citlivost? Citlivost { get; set; }

        [Description("Indikátor určujúci či sa majú vrátiť popisy medikačnej časti vyšetrení. Doposiaľ boli tieto udaje súčasťou vyšetrení o medikácií. Od 1.1.2020 táto informácia nie je voľne dostupná a je možné ju získať iba volaním metódy „obrazok-zdravia_v1 Vyhľadaj popisy medikačných zásahov“ alebo metódy „medikacia-pacienta_v1 Daj medikačný záznam“(s parametrom „Vrátiť popisy medikačných zásahov“ nastavený na true)")]
        public bool? VratitPopisMedikacnychZaznamov { get; set; }

        [Description("Odborné zameranie vyšetrujúceho OUPZS_Príklady hľadaných hodnôt: S|DE7; S|DE9")]
        public JruzCodingSchemeEntry? OdborneZameranieVysetrujucehoOupzs { get; set; }

        [Description("Vyšetrujúci organizačný útvar PZS_Príklady hľadaných hodnôt: C|23; C|42")]
        public JruzEntity? VysetrujuciOupzs { get; set; }

        [Description("Vyšetrujúci poskytovateľ zdravotnej starostlivosti_Príklady hľadaných hodnôt: C|971; C|618")]
        public JruzEntity? VysetrujuciPzs { get; set; }

        [Description("Aplikačné identifikátor konkrétneho výmenného lístka")]
        public JruzExtId? IdVymennehoListku { get; set; }

        [Description("Aplikačný identifikátor konkrétneho záznamu o ošetrení")]
        public JruzExtId? IdZaznamuVysetrenia { get; set; }

        /// <summary>
        /// Declared with ? here, while VyhladajZaznamyOVysetreniPreZiadatelaVstup declares its
        /// TypOdpovede of the same type without it.
        /// </summary>
        [Description("Typ hľadanej odpovede z odporučeného vyšetrenia")]
        public TypOdpovedeOdporucanehoVysetrenia? TypOdpovedeOdporucanehoVysetrenia { get; set; }

        [Description("Vráť iba záznamy vytvorené v intervale vykonania vyšetrenia začínajúc dňom do ...")]
        public DateTime? DatumVysetreniaOd { get; set; }

        [Description("Vráť iba záznamy vytvorené v intervale vykonania vyšetrenia začínajúc dňom od ...")]
        public DateTime? DatumVysetreniaDo { get; set; }

        [Description("Zdravotnícka odbornosť vyšetrujúceho lekára_Príklady hľadaných hodnôt: S|DE7; S|DE9")]
        public JruzCodingSchemeEntry? ZdravotnickaOdbornostVysetrujucehoLekara { get; set; }

        [Description("Objekt pre stránkovanie")]
        public Strankovanie Strankovanie { get; set; }

        /// <summary>
        /// Among the search inputs next to it, only this one has a Triedenie member, so only this
        /// call lets the caller choose result ordering.
        /// </summary>
        [Description("Objekt pre zadanie triedenia")]
        public Triedenie Triedenie { get; set; }
    }

    /// <summary>
    /// Null until assigned, so a consumer handling an empty result should test for null as well as
    /// for zero items.
    /// </summary>
    [Description("Výstupné parametre metódy na vyhľadanie záznamov o vyšetrení obrazok-zdravia_v1 Vyhľadaj záznamy vyšetrení")]
    public class VyhladajZaznamyOVysetreniachVystup : EHealthResponseParamsBase
    {
        [Description("Záznamy o vyšetrení vyhovujúce zadaným kritériam hľadania")]
        public IList<ZaznamOVysetreniBase> ZaznamyOVysetreniach { get; set; }
    }

    /// <summary>
    /// IdOdporucaniaNaVysetrenie is the only member declared with ?. TypOdpovede, IdPrZs and
    /// Strankovanie make up the rest of the request.
    /// </summary>
    [Description("Vstupné parametre metódy pre vyhľadanie záznamov o vyšetrení pre žiadateľa obrazok-zdravia_v1 Vyhľadaj záznamy vyšetrení pre žiadateľa")]
    public class VyhladajZaznamyOVysetreniPreZiadatelaVstup : EHealthRequestParamsBase, IHasPaging
    {
        [Description("Identifikátor prijímateľa zdravotnej starostlivosti")]
        public JruzEntity IdPrZs { get; set; }

        [Description("Aplikačný identifikátor odporučenia na vyšetrenie pre ktorý sa majú vyhľadať záznamy")]
        public JruzExtId? IdOdporucaniaNaVysetrenie { get; set; }

        [Description("Typ hľadanej odpovede z odporučeného vyšetrenia")]
        public TypOdpovedeOdporucanehoVysetrenia TypOdpovede { get; set; }

        [Description("Objekt pre stránkovanie")]
        public Strankovanie Strankovanie { get; set; }
    }

    [Description("Výstupné parametre metódy pre vyhľadanie záznamov o vyšetrení pre žiadateľa obrazok-zdravia_v1 Vyhľadaj záznamy vyšetrení pre žiadateľa")]
    public class VyhladajZaznamyOVysetreniPreZiadatelaVystup : EHealthResponseParamsBase
    {
        [Description("Množina vyhovujúcich záznamov o vyšetrení")]
        public IList<ZaznamOVysetreniBase> ZaznamyOVysetreniach { get; set; }
    }

    /// <summary>
    /// Bundles the record to write with a RestrikcnyZaznam, the same type
    /// NastavRestrikciuZaznamuVstup uses to set or clear a restriction on an existing record.
    /// </summary>
    [Description("Vstupné parametre metódy pre zapísanie záznamu o vyšetrení obrazok-zdravia_v1 Zapíš záznam o vyšetrení")]
    public class ZapisZaznamOVysetreniVstup : EHealthRequestParamsBase
    {
        [Description("Identifikátor pracoviska poskytovateľa zdravotnej starostlivosti")]
        public JruzEntity IdPrZs { get; set; }

        [Description("Zapisovaný záznam o vyšetrení")]
        public ZaznamOVysetreni ZaznamOVysetreni { get; set; }

        [Description("Reštrikčný záznam")]
        public RestrikcnyZaznam RestrikcnyZaznam { get; set; }
    }

    /// <summary>
    /// Mirrors StornujZaznamOVysetreniVystup: the same two identifier properties with the same
    /// types and the same nullability.
    /// </summary>
    [Description("Výstupné parametre metódy pre zapísanie záznamu o vyšetrení obrazok-zdravia_v1 Zapíš záznam o vyšetrení")]
    public class ZapisZaznamOVysetreniVystup : EHealthResponseParamsBase
    {
        [Description("Aplikačný identifikátor výmenného lístka")]
        public JruzExtId? IdVymennehoListku { get; set; }

        [Description("Aplikačný identifikátor zapísaného záznamu o ošetrení")]
        public JruzExtId IdZaznamuVysetrenia { get; set; }
    }
    #endregion

    #region Očkovanie

    [Description("Vstupné parametre metódy pre stornovanie očkovacieho záznamu obrazok-zdravia_v1 Stornuj očkovací záznam _2_")]
    public class StornujOckovaciZaznamVstup : StornoZaznamuBase
    {
    }

    [Description("Výstupné parametre metódy pre stornovanie očkovacieho záznamu obrazok-zdravia_v1 Stornuj očkovací záznam _2_")]
    public class StornujOckovaciZaznamVystup : EHealthResponseParamsBase
    {
        [Description("Aplikačný identifikátor očkovacieho záznamu, ktorý nechýba a nesúhlasí kód poistovne")]
        public JruzExtId? IdOckovaciehoZaznamu { get; set; }
    }

    [Description("Vstupné parametre metódy pre stornovanie záznamu o reakcii na očkovanie obrazok-zdravia_v1 Stornuj záznam o reakcii na očkovanie_2_")]
    public class StornujReakciuNaOckovanieVstup : StornoZaznamuBase
    {
    }

    [Description("Výstupné parametre metódy pre stornovanie záznamu o reakcii na očkovanie obrazok-zdravia_v1 Stornuj záznam o reakcii na očkovanie_2_")]
    public class StornujReakciuNaOckovanieVystup : EHealthResponseParamsBase
    {
        [Description("Aplikačný identifikátor reakcie na očkovanie")]
        public JruzExtId? IdReakcieNaOckovanie { get; set; }
    }

    /// <summary>
    /// Apart from IdPrZs and Strankovanie, every filter is either declared with ? or, for
    /// IdVakcina, a string. The DatumVykonania, DatumSpozorovaniaReakcie and DatumZapisuOckovania
    /// pairs can each be bounded on one side only.
    /// </summary>
    [Description("Vstupné parametre metódy pre vyhľadanie záznamov očkovaní pacienta obrazok-zdravia_v1 Vyhľadaj očkovania pacienta_2_")]
    public class VyhladajOckovaniaPacientaVstup : EHealthRequestParamsBase, IHasPaging
    {
        [Description("Identifikátor prijímateľa zdravotnej starostlivosti")]
        public JruzEntity IdPrZs { get; set; }

        [Description("Dátum aplikácie vakcíny od")]
        public DateTime? DatumVykonaniaOd { get; set; }

        [Description("Dátum aplikácie vakcíny do")]
        public DateTime? DatumVykonaniaDo { get; set; }

        [Description("Ak nastavené na true tak aj storovane očkovacie záznamy v hľadanom množine")]
        public bool? AjStornovaneZaznamy { get; set; }

        [Description("Skupina ATC kodu")]
        public JruzCodingSchemeEntry? AtcSkupina { get; set; }

        [Description("Definuje dátum zaevidovania reakcie na očkovanie do systému_od")]
        public DateTime? DatumSpozorovaniaReakcieOd { get; set; }

        [Description("Definuje dátum zaevidovania reakcie na očkovanie do systému_do")]
        public DateTime? DatumSpozorovaniaReakcieDo { get; set; }

        [Description("Definuje dátum zaevidovania očkovania do systému_od")]
        public DateTime? DatumZapisuOckovaniaOd { get; set; }

        [Description("Definuje dátum zaevidovania očkovania do systému_do")]
        public DateTime? DatumZapisuOckovaniaDo { get; set; }

        [Description("Druh očkovania, povinné alebo odporúčané")]
        public JruzCodingSchemeEntry? DruhOckovania { get; set; }

        [Description("Identifikátor vakcíny, číselník ŠÚKL")]
        public string IdVakcina { get; set; }

        [Description("Očkovanie so známou reakciou")]
        public bool? LenOckovanieSReakciou { get; set; }

        [Description("Ak nastavené na true tak sa vrátia len záznamy založené z prihláseného pracoviska")]
        public bool? LenVlastneZaznamy { get; set; }

        [Description("Typ očkovania, či je to imunizácia alebo profylaxia")]
        public JruzCodingSchemeEntry? TypOckovania { get; set; }

        [Description("Aplikačný identifikátor očkovacieho záznamu")]
        public JruzExtId? IdZaznamu { get; set; }

        [Description("Objekt pre stránkovanie")]
        public Strankovanie Strankovanie { get; set; }
    }

    [Description("Výstupné parametre metódy pre vyhľadanie záznamov očkovaní pacienta obrazok-zdravia_v1 Vyhľadaj očkovania pacienta_2_")]
    public class VyhladajOckovaniaPacientaVystup : EHealthResponseParamsBase
    {
        /// <summary>
        /// Items are OckovaciZaznam, the type ZapisOckovanieVstup writes, so a record read here has
        /// the same shape as one sent for writing.
        /// </summary>
        [Description("Množina vyhovujúcich priradených plánových očkovaní v systéme ÚPVS")]
        public IList<OckovaciZaznam> OckovaniaPacienta { get; set; }
    }

    /// <summary>
    /// Holds only IdPrZs and does not implement IHasPaging, so no page request can be attached to
    /// this call.
    /// </summary>
    [Description("Vstupné parametre metódy pre vyhľadanie plánovaných očkovaní pacienta obrazok-zdravia_v1 Vyhľadaj plánované očkovania pacienta")]
    public class VyhladajPlanovaneOckovaniaPacientaVstup : EHealthRequestParamsBase
    {
        [Description("Identifikátor prijímateľa zdravotnej starostlivosti")]
        public JruzEntity IdPrZs { get; set; }
    }

    [Description("Výstupné parametre metódy pre vyhľadanie plánovaných očkovaní pacienta obrazok-zdravia_v1 Vyhľadaj plánované očkovania pacienta")]
    public class VyhladajPlanovaneOckovaniaPacientaVystup : EHealthResponseParamsBase
    {
        [Description("Množina vyhovujúcich plánových očkovaní")]
        public IList<PlanovaneOckovanie> PlanovaneOckovania { get; set; }
    }

    [Description("Vstupné parametre metódy pre zapísanie očkovania obrazok-zdravia_v1 Zapíš očkovanie_2_")]
    public class ZapisOckovanieVstup : EHealthRequestParamsBase
    {
        [Description("Identifikátor pracoviska poskytovateľa zdravotnej starostlivosti")]
        public JruzEntity IdPrZs { get; set; }

        [Description("Zapisovaný očkovací záznam")]
        public OckovaciZaznam Ockovanie { get; set; }
    }

    [Description("Výstupné parametre metódy pre zapísanie očkovania obrazok-zdravia_v1 Zapíš očkovanie_2_")]
    public class ZapisOckovanieVystup : EHealthResponseParamsBase
    {
        [Description("Aplikačný identifikátor očkovacieho záznamu, nemusí chýbať a musí sa rovnať kodu poistovne")]
        public JruzExtId? IdOckovaciehoZaznamu { get; set; }
    }

    [Description("Vstupné parametre metódy pre zapísanie reakcie na očkovanie obrazok-zdravia_v1 Zapíš reakciu na očkovanie_2_")]
    public class ZapisReakcieNaOckovanieVstup : EHealthRequestParamsBase
    {
        [Description("Identifikátor prijímateľa zdravotnej starostlivosti")]
        public JruzEntity IdPrZs { get; set; }

        [Description("Zapisovaný záznam reakcie na očkovanie")]
        public ReakciaNaOckovanie ReakciaNaOckovanie { get; set; }
    }

    [Description("Výstupné parametre metódy pre zapísanie reakcie na očkovanie obrazok-zdravia_v1 Zapíš reakciu na očkovanie_2_")]
    public class ZapisReakcieNaOckovanieVystup : EHealthResponseParamsBase
    {
        /// <summary>
        /// Returned as nullable JruzExtId, the same type StornujReakciuNaOckovanieVystup returns
        /// for a cancelled reaction.
        /// </summary>
        [Description("Aplikačný identifikátor reakcie na očkovanie")]
        public JruzExtId? IdReakcieNaOckovanie { get; set; }
    }

    /// <summary>
    /// Besides IdPrZs, the consent types and the note, this input carries an internal
    /// HealthProfessional, a Challenge string and a Citlivost that starts at StandardneUdaje. A
    /// caller that never sets Citlivost therefore still sends that level.
    /// </summary>
    [Description("Vstupné parametre metódy pre zapísanie suhlasu osoby pre PZS obrazok-zdravia_v1 Zapíš súhlas osoby pre PZS")]
    public class ZapisSuhlasOsobyPrePzsVstup : EHealthRequestParamsBase
    {
        [Description("Identifikátor prijímateľa zdravotnej starostlivosti ktorý dáva súhlas")]
        public JruzEntity IdPrZs { get; set; }

        /// <summary>
        /// Internal and without a Description, so only code in this assembly can set it; outside
        /// callers cannot supply the health professional themselves.
        /// </summary>
        internal JruzEntity HealthProfessional { get; set; }

        [Description("Typy súhlasu udelené pacientom")]
        public TypySuhlasuOsoby PrideleneTypySuhlasu { get; set; }

        /// <summary>
        /// The 255-character limit appears only in the Description; this class neither checks nor
        /// shortens the string.
        /// </summary>
        [Description("Voliteľná poznámka o súhlase osoby alebo o zákonnom zástupcovi osoby (max. 255 znakov)")]
        public string Poznamka { get; set; }

        /// <summary>
        /// Plain bool, so it is false unless set.
        /// </summary>
        [Description("Ak je príznak nastavený na true, systém automaticky doplní požiadavku na súhlas pacienta o segmenty s prázdnym kódom (\"\") partikulárne každý zdroj dát (SZM, NCZI atď.) pre ktoré existuje príslušný voliteľný súhlas, a požiadavku o tento voliteľný súhlas pacienta ignoruje. Teda v požiadavke na súhlas nastaví typVsSuhlasN na 0-Nie a typVsSuhlasV na 0- Nie. Ak je hodnota nastavená na false, systém kontroluje požiadavku na súhlas pacienta na voliteľné súhlasy, ktorých typSuhlasuOsoby nie je null, ostatné ignoruje.")]
        public bool AskForPin { get; set; }

        /// <summary>
        /// Attribute arguments must be compile-time constants, so EHealth.Constants.ChallengePrefix
        /// has to remain a const string for this Description to compile.
        /// </summary>
        [Description("JSON Web Key Thumbprint hashu Antireplay hodnoty. Vypočítaný hash musí mať veľkosť min. 256 hexadecimálnych miest. Pre súhlas osoby pri autentifikácií viac faktorovým tokenom ÚPVS (Zaručená autorizácia) sa používa len pri zadaní voliteľného súhlasu od osoby pre použitie neštandardizovaných údajov (SZM, NCZI atď.) znakový reťazec sa zadaní v tvare: " + EHealth.Constants.ChallengePrefix + " (veľkými písmenami) a za dvojbodkou znakový reťazec generovaný") ]
        public string Challenge { get; set; }

        /// <summary>
        /// The initializer means a new instance already holds StandardneUdaje, and a caller must
        /// overwrite it to request any other level.
        /// </summary>
        [Description("Citlivosť záznamov, ktorých sa týka daný súhlas")]
        public Citlivost Citlivost { get; set; } = Citlivost.StandardneUdaje;
    }

    [Description("Výstupné parametre metódy pre zapísanie suhlasu osoby pre PZS obrazok-zdravia_v1 Zapíš súhlas osoby pre PZS")]
    public class ZapisSuhlasOsobyPrePzsVystup : EHealthResponseParamsBase
    {
        /// <summary>
        /// Int64? rather than the JruzExtId used by the other write outputs here. Because it is
        /// nullable, the result may carry no consent identifier.
        /// </summary>
        [Description("Aplikačný identifikátor udeleného súhlasu, nemusí byť vyplnený")]
        public Int64? IdSuhlasu { get; set; }
    }
    #endregion
}
