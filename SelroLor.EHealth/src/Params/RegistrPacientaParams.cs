/*
 * Parameter classes for patient-register lookups, a health-professional lookup and patient-summary
 * calls. Inputs derive from EHealthRequestParamsBase and outputs from EHealthResponseParamsBase.
 * Almost every input is keyed by a JruzEntity such as IdPrZs or IdZPr. Two lookups return a single
 * nullable value. The summary calls return lists, and for contact data they also return counts
 * that let a caller page through contact persons and preferred professionals separately. No
 * property has an initializer, so lists and references start as null and ints at zero.
 */
using SelroLor.EHealth.Api;
using System;
using System.Collections.Generic;
using System.ComponentModel;

// ReSharper disable InconsistentNaming

namespace SelroLor.EHealth.Params
{
    /// <summary>
    /// Converts one identifier into another. ZadanyIdentifikator holds the raw text,
    /// TypZadanehoIdentifikatora says what kind it is, and TypHladanehoIdentifikatora names the
    /// kind of JruzEntity wanted back.
    /// </summary>
    [Description("Vstupné parametre metódy pre získanie JRUZ identifikátora register-pacienta_v3 Daj JRUZ identifikátor")]
    public class DajJruzIdentifikatorVstup : EHealthRequestParamsBase
    {
        /// <summary>
        /// The Description asks for leading invisible characters to be trimmed, quotation marks
        /// excepted. This class stores the string exactly as assigned, so any trimming has to
        /// happen before assignment.
        /// </summary>
        [Description("Zadávaný identifikátor. Hodnota musí byť na začiatku UTF-8 orezaná o neviditeľné znaky, ak neuvodzovky\" na začiatku a na konci reťazca, tie sa nepovažujú za znak neviditeľný.")]
        public string ZadanyIdentifikator { get; set; }

        [Description("Typ zadávaného identifikátora  v tvare (kodovy subor_kod).")]
        public JruzCodingSchemeEntry TypZadanehoIdentifikatora { get; set; }

        [Description("Typ sa očakávaného JRUZ identifikátora")]
        public JruzType TypHladanehoIdentifikatora { get; set; }
    }

    /// <summary>
    /// Nullable: the Description says it stays empty when the request is set up so that not finding
    /// the identifier is not an error. Callers must check it before use.
    /// </summary>
    [Description("Výstupné parametre metódy pre získanie JRUZ identifikátora register-pacienta_v3 Daj JRUZ identifikátor")]
    public class DajJruzIdentifikatorVystup : EHealthResponseParamsBase
    {
        [Description("Nájdený JRUZ identifikátor. Nebude vyplnené, ak parameter Záznam je nastavený tak aby ne/nájdenie identifikátora neskončilo s chybou.")]
        public JruzEntity? Identifikator { get; set; }
    }

    [Description("Vstupné parametre metódy pre vyhľadanie rodného čísla register-pacienta_v3 Daj rodné číslo prijímateľa zdravotnej starostlivosti")]
    public class DajRodneCisloPrZsVstup : EHealthRequestParamsBase
    {
        [Description("Identifikátor objektu vyhľadávanej osoby prijímateľa zdravotnej starostlivosti")]
        public JruzEntity IdPrZs { get; set; }
    }

    [Description("Výstupné parametre metódy pre vyhľadanie rodného čísla register-pacienta_v3 Daj rodné číslo prijímateľa zdravotnej starostlivosti")]
    public class DajRodneCisloPrZsVystup : EHealthResponseParamsBase
    {
        /// <summary>
        /// Nullable, so the lookup can return no birth number, and callers have to test for that
        /// before reading it.
        /// </summary>
        [Description("Rodné číslo.")]
        public BirthNumber? RodneCisloPrZs { get; set; }
    }

    /// <summary>
    /// DatumOd and DatumDo are each nullable, so either end of the insurance period can be left
    /// open. Results come back as a list of ZdravotnaPoistovna.
    /// </summary>
    [Description("Vstupné parametre metódy pre vyhľadanie zoznamu poistovní pacienta register-pacienta_v3 Daj zdravotné poistovne prijímateľa zdravotnej starostlivosti")]
    public class DajZdravotnuPoistovnuPrZsVstup : EHealthRequestParamsBase
    {
        [Description("Vráť iba záznamy vyhovujúce zadanému intervalu poistenia začínajúc dňom do ...")]
        public DateTime? DatumDo { get; set; }

        [Description("Vráť iba záznamy vyhovujúce zadanému intervalu poistenia začínajúc dňom od ...")]
        public DateTime? DatumOd { get; set; }

        [Description("Identifikátor objektu vyhľadávanej osoby prijímateľa zdravotnej starostlivosti")]
        public JruzEntity IdPrZs { get; set; }
    }

    [Description("Výstupné parametre metódy pre vyhľadanie zoznamu poistovní pacienta register-pacienta_v3 Daj zdravotné poistovne prijímateľa zdravotnej starostlivosti")]
    public class DajZdravotnuPoistovnuPrZsVystup : EHealthResponseParamsBase
    {
        [Description("Množina záznamov o poisteniach")]
        public IList<ZdravotnaPoistovna> ZdravotnePoistovne { get; set; }
    }
    /// <summary>
    /// Keyed by IdZPr. Aktualnost is the only other input, and leaving it null selects the current
    /// record rather than a dated one.
    /// </summary>
    [Description("Vstupné parametre metódy pre získanie údajov zdravotníckeho pracovníka registre_v4 Daj zdravotníckeho pracovníka")]
    public class DajZPrVstup : EHealthRequestParamsBase
    {
        [Description("Identifikátor zVS zdravotníckeho pracovníka")]
        public JruzEntity IdZPr { get; set; }

        [Description("Namiesto aktuálnej verzie zVS vráť historickú verziu k danému dátumu. Ak nieje prítomné, vráť aktuálnu, t. j. zVs.Status = 3 a zVs nie je deaktivované, t. j. zVs.Aktualna = 1, čo môže znamenať aj odborne nespôsobilý lekár.")]
        public DateTime? Aktualnost { get; set; }
    }
    [Description("Výstupné parametre metódy pre získanie údajov zdravotníckeho pracovníka registre_v4 Daj zdravotníckeho pracovníka")]
    public class DajZPrVystup : EHealthResponseParamsBase
    {
        /// <summary>
        /// A single object, neither a list nor marked with ?. It is null until the response fills
        /// it, because no initializer is given.
        /// </summary>
        public ZdravotnickyPracovnik ZdravotnickyPracovnik { get; set; }
    }

    #region PRZS_PriemZdroj pacientsky sumar

    /// <summary>
    /// IdPrZs plus AjZruseneZaznamy, a bool? that can stay null instead of defaulting to false.
    /// </summary>
    [Description("Vstupné parametre metódy pre vyhľadanie Elektronického zdravotného spisu vzťahujúceho sa ku konkrétnemu žiadateľovi zs_eds_v1 Daj pacientsky sumar EDS")]
    public class DajPacientskySumarEdsVstup : EHealthRequestParamsBase
    {
        [Description("Identifikátor pracoviska poskytovateľa zdravotnej starostlivosti")]
        public JruzEntity IdPrZs { get; set; }

        [Description("Ak nastavené na true tak aj stornovane očkovacie záznamy v databáze")]
        public bool? AjZruseneZaznamy { get; set; }
    }

    /// <summary>
    /// Returns a list, so one IdPrZs can yield zero, one or several PacientskySumarEds items.
    /// </summary>
    [Description("Výstupné parametre metódy pre vyhľadanie Elektronického zdravotného spisu vzťahujúceho sa ku konkrétnemu žiadateľovi zs_eds_v1 Daj pacientsky sumar EDS")]
    public class DajPacientskySumarEdsVystup : EHealthResponseParamsBase
    {
        [Description("Položka obsahuje zoznam množinu EDS")]
        public IList<PacientskySumarEds> PacientskeSumare { get; set; }
    }

    /// <summary>
    /// Has two independent sort-and-page pairs: RadenieKontaktnychOsob with
    /// StrankovanieKontaktnychOsob for contact persons, and RadeniePreferovanychZPr with
    /// StrankovaniePreferovanychZPr for preferred professionals. It does not implement IHasPaging
    /// and has no single Strankovanie property.
    /// </summary>
    [Description("Vstupné parametre metódy na vyhľadanie pacientskej kartotéky obsahujúcej elektronickú zdravotnú dokumentáciu vzťahujúcu sa ku konkrétnemu žiadateľovi. zs_eds_v1 Daj pacientsky sumar kontaktné údaje")]
    public class DajPacientskySumarKontaktneUdajeVstup : EHealthRequestParamsBase
    {
        [Description("Identifikátor pracoviska poskytovateľa zdravotnej starostlivosti")]
        public JruzEntity IdPrZs { get; set; }

        [Description("Radenie pre uprednostňovaných zdravotníckych pracovníkov")]
        public RadenieKontaktnychOsob RadenieKontaktnychOsob { get; set; }

        [Description("Objekt pre stránkovanie pacientskej kartotéky")]
        public Strankovanie StrankovanieKontaktnychOsob { get; set; }

        [Description("Radenie pre uprednostňovaných zdravotníckych pracovníkov")]
        public RadenieZdravotnickychPracovnikov RadeniePreferovanychZPr { get; set; }

        [Description("Objekt pre stránkovanie uprednostňovaných zdravotníckych pracovníkov")]
        public Strankovanie StrankovaniePreferovanychZPr { get; set; }
    }

    /// <summary>
    /// The four int counts pair up with the two paged lists: PocetKontaktnychOsobVOdpovedi against
    /// CelkovyPocetKontaktnychOsob, and PocetPreferovanychZPrVOdpovedi against
    /// CelkovyPocetPreferovanychZPr. For example, 20 returned of 45 in total means that list has
    /// more items beyond this page. All four counts read 0 when the response leaves them unset.
    /// </summary>
    [Description("Výstupné parametre metódy na vyhľadanie pacientskej kartotéky obsahujúcej elektronickú zdravotnú dokumentáciu vzťahujúcu sa ku konkrétnemu žiadateľovi. zs_eds_v1 Daj pacientsky sumar kontaktné údaje")]
    public class DajPacientskySumarKontaktneUdajeVystup : EHealthResponseParamsBase
    {
        [Description("Identifikátor pracoviska PZS")]
        public JruzEntity IdPrZs { get; set; }

        [Description("Prijímateľ zdravotnej starostlivosti")]
        public PrijimatelZs PrZs { get; set; }

        [Description("Kolekcia uprednostňovaných ZS")]
        public IList<PreferovanyZdravotnickyPracovnik> PreferovaniZdravotnickiPracovnici { get; set; }

        [Description("Kolekcia zmluvných lekárov")]
        public IList<KontaktneUdajeZmluvnyLekar> ZmluvniLekari { get; set; }

        [Description("Informácie o pacientovi")]
        public InformacieOPacientovi InformacieOPacientovi { get; set; }

        [Description("Kolekcia kontaktných osôb")]
        public IList<KontaktnaOsoba> KontaktneOsoby { get; set; }

        [Description("Počet kontaktných osôb vrátených vo výstupe")]
        public int PocetKontaktnychOsobVOdpovedi { get; set; }

        [Description("Celkový počet kontaktných osôb.")]
        public int CelkovyPocetKontaktnychOsob { get; set; }

        [Description("Počet uprednostňovaných zdravotníckych pracovníkov vrátených vo výstupe")]
        public int PocetPreferovanychZPrVOdpovedi { get; set; }

        [Description("Celkový počet uprednostňovaných zdravotníckych pracovníkov")]
        public int CelkovyPocetPreferovanychZPr { get; set; }
    }

    /// <summary>
    /// Made only of IdPrZs and fifteen PacientskySumarRegion properties, one per summary area, so
    /// the requested extent of each area is set on its own. An area left unassigned holds the
    /// default value of PacientskySumarRegion.
    /// </summary>
    [Description("Vstupné parametre metódy nh vyhľadanie pacientskej kartotéky zs_eds_v1 Daj pacientsky sumar")]
    public class DajPacientskySumarVstup : EHealthRequestParamsBase
    {
        [Description("Identifikátor pracoviska poskytovateľa zdravotnej starostlivosti")]
        public JruzEntity IdPrZs { get; set; }

        [Description("Požadovaný rozsah informácií pacientskej knihy o Oblasti Pôrodnícka anamnéza extraktu EZSORTz10")]
        public PacientskySumarRegion OblastPorodnickaAnamneza { get; set; }

        [Description("Požadovaný rozsah informácií pacientskej knihy o Oblasti Zdravotné problémy a závažné diagnózy extraktu EZSORTz10")]
        public PacientskySumarRegion OblastZdravotneProblemyZavazneDiagnozy { get; set; }

        [Description("Požadovaný rozsah informácií pacientskej knihy o Oblasti Zdravotné problémy - zdravotné pomôcky extraktu EZSORTz10")]
        public PacientskySumarRegion OblastZdravProblemZdravotnePomocky { get; set; }

        [Description("Požadovaný rozsah informácií pacientskej knihy o Oblasti Zdravotné problémy - reštrikcia extraktu EZSORTz10")]
        public PacientskySumarRegion OblastZdravProblemRestrikcia { get; set; }

        [Description("Požadovaný rozsah informácií pacientskej knihy o Oblasti Liekové anamnéza extraktu EZSORTz10")]
        public PacientskySumarRegion OblastLiekovaAnamneza { get; set; }

        [Description("Požadovaný rozsah informácií pacientskej knihy o Oblasti Varovania - alergie extraktu EZSORTz10")]
        public PacientskySumarRegion OblastVarovaniaAlergie { get; set; }

        [Description("Požadovaný rozsah informácií pacientskej knihy o Oblasti Varovania - nežiaduce účinky očkovania extraktu EZSORTz10")]
        public PacientskySumarRegion OblastVarovaniaNeziaduceUcinkyOckovani { get; set; }

        [Description("Požadovaný rozsah informácií pacientskej knihy o Oblasti Výsledky vyšetrení - krvná skupina extraktu EZSORTz10")]
        public PacientskySumarRegion OblastVysledkyVysetreniKrvnaSkupina { get; set; }

        [Description("Požadovaný rozsah informácií pacientskej knihy o Oblasti Výsledky vyšetrení - krvný tlak extraktu EZSORTz10")]
        public PacientskySumarRegion OblastVysledkyVysetreniKrvnyTlak { get; set; }

        [Description("Požadovaný rozsah informácií pacientskej knihy o Oblasti Výsledky vyšetrení - vitalné hodnoty")]
        public PacientskySumarRegion OblastVysledkyVysetreniVitalneHodnoty { get; set; }

        [Description("Požadovaný rozsah informácií pacientskej knihy o Oblasti Sociálna anamnéza - abuzus extraktu EZSORTz10")]
        public PacientskySumarRegion OblastSocialnaAnamnezaAbuzus { get; set; }

        [Description("Požadovaný rozsah informácií pacientskej knihy o Oblasti Osobná anamnéza - očkovací záznam extraktu EZSORTz10")]
        public PacientskySumarRegion OblastOsobnaAnamnezaOckovaciZaznam { get; set; }

        [Description("Požadovaný rozsah informácií pacientskej knihy o Oblasti Osobná anamnéza - zdravotné obmedzenia extraktu EZSORTz10")]
        public PacientskySumarRegion OblastOsobnaAnamnezaZdravotneObmedzenia { get; set; }

        [Description("Požadovaný rozsah informácií pacientskej knihy o Oblasti Osobná anamnéza - chirurgické výkony extraktu EZSORTz10")]
        public PacientskySumarRegion OblastOsobnaAnamnezaChirurgickeVykony { get; set; }

        [Description("Požadovaný rozsah informácií pacientskej knihy o Oblasti Osobná anamnéza - terapeutické odporúčania extraktu EZSORTz10")]
        public PacientskySumarRegion OblastOsobnaAnamnezaTerapeutickeOdporucanie { get; set; }

    }

    /// <summary>
    /// Returns a list rather than one summary, so a caller should handle zero, one or several
    /// PacientskySumar items, and null if unassigned.
    /// </summary>
    [Description("Výstupné parametre metódy nh vyhľadanie pacientskej kartotéky zs_eds_v1 Daj pacientsky sumar")]
    public class DajPacientskySumarVystup : EHealthResponseParamsBase
    {
        [Description("Pacientske sumáre")]
        public IList<PacientskySumar> PacientskeSumare { get; set; }
    }
    #endregion
}
