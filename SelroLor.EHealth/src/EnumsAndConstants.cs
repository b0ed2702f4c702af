/*
 * Holds the fixed vocabulary of a client for the eHealth.gov.sk message service: XML namespace
 * URIs, the versioned message class name of each request, Slovak display labels for requests,
 * numeric identifiers of codelists and request kinds, and the enums of the public API data model.
 * Nothing here runs; every type is a constant holder or an enum, so other code only reads these
 * values. Almost every enum member has an explicit number, so reordering lines changes nothing,
 * but changing a number or a string value changes what other code compares against. Two enums
 * carry Newtonsoft.Json's StringEnumConverter and so appear in JSON as text rather than as
 * numbers.
 */
using System.ComponentModel;
using Newtonsoft.Json;
#pragma warning disable 1591
#pragma warning disable 1573

namespace SelroLor.EHealth
{
    /// <summary>
    /// XML namespace URIs, internal so only this assembly can use them; the first two are
    /// eHealth.gov.sk URIs, while Xsd and Xsi are the standard W3C XML Schema namespaces.
    /// </summary>
    internal static class NamespaceConstants
    {
        public const string EHealthCommon = @"http://eHealth.gov.sk/Common/v1";
        
        /// <summary>
        /// Unlike the common namespace, which ends in a /v1 segment, this one has no version
        /// segment; the strings must match exactly, since XML namespace comparison is plain string
        /// equality.
        /// </summary>
        public const string EHealthMessage = @"http://eHealth.gov.sk/eHtalkMessage";
        
        public const string Xsd = @"http://www.w3.org/2001/XMLSchema";
        
        /// <summary>
        /// The schema-instance namespace is the one that holds attributes such as xsi:type and
        /// xsi:nil, so it is needed whenever an element states its concrete type or a null value.
        /// </summary>
        public const string Xsi = @"http://www.w3.org/2001/XMLSchema-instance";
    }

    /// <summary>
    /// Message class names, one per request message; the version suffix such as _v2 or _GW_v2 is
    /// part of each string, so a new service version means a new value, not just a new constant.
    /// Because these are public const fields, their text is copied into each calling assembly at
    /// build time, and a changed value reaches those assemblies only once they are rebuilt.
    /// </summary>
    public static class RequestMessageClassNameConstants
    {
        public const string DajJruzIdentifikatorGwV2 = @"DajJRUZIdentifikator_GW_v2";
        
        public const string DajRodneCisloPrZsGwV2 = @"DajRodneCisloPrZS_GW_v2";
        
        public const string DajOupzsV1 = @"DajOUPZS_v1";
        
        public const string DajZPrV1 = @"DajZPr_v1";
        
        /// <summary>
        /// Name and value differ here: the constant name has no version, but the value ends in
        /// _GW_v2, so search by the value when tracing which message is sent.
        /// </summary>
        public const string DajZpPrZs = @"DajZP_PrZS_GW_v2";
        
        public const string ZapisZaznamOVysetreniV7 = @"ZapisZaznamOVysetreni_v7";
        
        public const string StornujZaznamOVysetreniV7 = @"StornujZaznamOVysetreni_v7";
        
        public const string DajZaznamOVysetreniV7 = @"DajZaznamOVysetreni_v7";
        
        public const string VyhladajZaznamyOVysetreniachV7 = @"VyhladajZaznamyOVysetreniach_v7";
        
        public const string VyhladajZaznamyOVysetreniPreZiadatelaV7 = @"VyhladajZaznamyOVysetreniPreZiadatela_v7";
        
        public const string PrevezmiVymennyListokV6 = @"PrevezmiVymennyListok_v6";
        
        public const string NastavRestrikciuZaznamuV1 = @"NastavRestrikciuZaznamu_v1";
        
        public const string VyhladajMojeRestrikcieZaznamovV2 = @"VyhladajMojeRestrikcieZaznamov_v2";
        
        public const string DajSpravyPreZdravPracovnikaV2 = @"DajSpravyPreZdravPracovnika_v2";
        
        /// <summary>
        /// Some values, like this one and most of the vaccination, medication and COVID-19 names
        /// below, carry no version suffix and are used exactly as written.
        /// </summary>
        public const string ZapisPrecitanieSpravy = @"ZapisPrecitanieSpravy";
        
        public const string ZapisSuhlasOsobyPrePzs = @"ZapisSuhlasOsobyPrePZS";
        
        public const string DajPacientskySumarEdsV2 = @"DajPacientskySumarEDS_v2";
        
        public const string DajPacientskySumarV3 = @"DajPacientskySumar_v3";
        
        public const string ZapisPacientskehoSumaruZdravotneProblemyV2 = @"ZapisPacientskehoSumaruZdravotneProblemy_v2";
        
        public const string ZapisPacientskehoSumaruVarovaniaV2 = @"ZapisPacientskehoSumaruVarovania_v2";
        
        public const string ZapisPacientskehoSumaruVysetreniaV2 = @"ZapisPacientskehoSumaruVysetrenia_v2";
        
        public const string ZapisPacientskehoSumaruSocialnaAnamnezaV2 = @"ZapisPacientskehoSumaruSocialnaAnamneza_v2";
        
        public const string ZapisPacientskehoSumaruPorodnickaAnamnezaV2 = @"ZapisPacientskehoSumaruPorodnickaAnamneza_v2";
        
        public const string ZapisPacientskehoSumaruOsobnaAnamnezaV2 = @"ZapisPacientskehoSumaruOsobnaAnamneza_v2";
        
        public const string ZrusZapisZPacientskehoSumaruV2 = @"ZrusZapisZPacientskehoSumaru_v2";
        
        public const string ZapisPacientskehoSumaruKontaktneUdajeV4 = @"ZapisPacientskehoSumaruKontaktneUdaje_v4";
        
        public const string DajPacientskySumarKontaktneUdajeV4 = @"DajPacientskySumarKontaktneUdaje_v4";
        
        public const string ZrusKontaktneUdajePacientskehoSumaruV4 = @"ZrusKontaktneUdajePacientskehoSumaru_v4";
        
        public const string ZapisRegistraciuOupzsV2 = @"ZapisRegistraciuOUPZS_v2";
        
        public const string ZapisKalendarV2 = @"ZapisKalendar_v2";
        
        public const string DajKalendarV2 = @"DajKalendar_v2";
        
        public const string UkonciPlatnostKalendaraV2 = @"UkonciPlatnostKalendara_v2";
        
        public const string AktualizujKalendarV2 = @"AktualizujKalendar_v2";
        
        public const string ZapisNedostupnostV2 = @"ZapisNedostupnost_v2";
        
        public const string ZrusNedostupnostV2 = @"ZrusNedostupnost_v2";
        
        public const string DajNedostupnostV2 = @"DajNedostupnost_v2";
        
        public const string VytvorObjednavkuV2 = @"VytvorObjednavku_v2";
        
        public const string PotvrdTerminObjednavkyV2 = @"PotvrdTerminObjednavky_v2";
        
        public const string ZmenTerminObjednavkyV2 = @"ZmenTerminObjednavky_v2";
        
        public const string UzatvorObjednavkuV2 = @"UzatvorObjednavku_v2";
        
        public const string VyhladajObjednavkyVCaseV2 = @"VyhladajObjednavkyVCase_v2";
        
        public const string ZapisOckovanie = @"ZapisOckovanie";
        
        public const string ZapisReakcieNaOckovanie = @"ZapisReakcieNaOckovanie";
        
        public const string VyhladajOckovaniaPacienta = @"VyhladajOckovaniaPacienta";
        
        /// <summary>
        /// The unversioned and the _v2 vaccination search are separate constants, so the caller
        /// chooses the version explicitly by picking one of them.
        /// </summary>
        public const string VyhladajOckovaniaPacientaV2 = @"VyhladajOckovaniaPacienta_v2";
        
        public const string VyhladajPlanovaneOckovaniaPacienta = @"VyhladajPlanovaneOckovaniaPacienta";
        
        public const string StornujOckovaciZaznam = @"StornujOckovaciZaznam";
        
        public const string StornujReakciuNaOckovanie = @"StornujReakciuNaOckovanie";
        
        public const string ZapisMedikacnyZaznam = @"ZapisMedikacnyZaznam";
        
        public const string VyhladajMedikacneZaznamy = @"VyhladajMedikacneZaznamy";
        
        public const string StonujMedikacnyZaznam = @"StornujMedikacnyZaznam";
        
        public const string ZneplatniMedikacnyZaznam = @"ZneplatniMedikacnyZaznam";
        
        public const string ZapisZiadostNaVysetrenieCovid19 = @"ZapisZiadostNaVysetrenieCovid19";
        
        public const string AktualizujZiadostNaVysetrenieCovid19 = @"AktualizujZiadostNaVysetrenieCovid19";
        
        public const string StornujZiadostNaVysetrenieCovid19 = @"StornujZiadostNaVysetrenieCovid19";
        
        public const string DajVysledokVysetreniaCovid19 = @"DajVysledokVysetreniaCovid19";
        
        public const string VyhladajCovidCertifikaty = @"VyhladajCovidCertifikaty";
        
        public const string DajCovidCertifikat = @"DajCovidCertifikat";
        
        /// <summary>
        /// The DPN constants have long member names but short values ending in _v1, so the member
        /// name alone does not give the text that is sent.
        /// </summary>
        public const string ZapisPotvrdenieDocasnejPraceneschopnosti = @"ZapisPotvrdenieDPN_v1";
        
        public const string StornujPotvrdenieDocasnejPraceneschopnosti = @"StornujPotvrdenieDPN_v1";
        
        public const string DajPotvrdenieDocasnejPraceneschopnosti = @"DajPotvrdenieDPN_v1";
        
        public const string VyhladajPotvrdenieDocasnejPraceneschopnosti = @"VyhladajPotvrdenieDPN_v1";
        
        public const string VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnosti = @"VyhladajHistoriuPotvrdeniaDPN_v1";
        
        public const string VyhladajPoisteniaSocialnejPoistovne = @"VyhladajPoisteniaSP_GW_v1";
    }

    /// <summary>
    /// Slovak display labels with diacritics and spaces, distinct from the message class names
    /// above and not one-to-one with them. Some message class names have no label of their own
    /// (both vaccination search versions share one label), while a single message class name can
    /// have several labels.
    /// </summary>
    public static class RequestReadableNameConstants
    {
        public const string DajJruzIdentifikator = @"Daj JRÚZ identifikátor";
        
        public const string DajOupzs = @"Daj odborný útvar poskytovateľa zdravotnej starostlivosti";
        
        public const string DajZPr = @"Daj zdravotníckeho pracovníka";
        
        public const string DajRodneCisloPrZs = @"Daj rodné číslo prijímateľa zdravotnej starotslivosti";
        
        public const string DajZpPrZs = @"Daj zdravotnú poisťovňu prijímateľa zdravotnej poisťovne";
        
        /// <summary>
        /// Writing an examination record has three labels and cancelling it has four, one per
        /// record kind, matching the three TypLekarskehoVysetrenia kinds, while
        /// ZapisZaznamOVysetreniV7 and StornujZaznamOVysetreniV7 are each a single message class
        /// name.
        /// </summary>
        public const string ZapisZaznamOVysetreniOdborneVysetrenie = @"Zapíš záznam o vyšetrení - Odborné vyšetrenie";
        
        public const string ZapisZaznamOVysetreniZobrazovacieVysetrenie = @"Zapíš záznam o vyšetrení - Zobrazovacie vyšetrenie";
        
        public const string ZapisZaznamOVysetreniLekarskaPrepustaciaSprava = @"Zapíš záznam o vyšetrení - Lekárska prepúšťacia správa";
        
        public const string StornujZaznamOVysetreniOdborneVysetrenie = @"Stornuj záznam o vyšetrení - Odborné vyšetrenie";
        
        public const string StornujZaznamOVysetreniZobrazovacieVysetrenie = @"Stornuj záznam o vyšetrení - Zobrazovacie vyšetrenie";
        
        public const string StornujZaznamOVysetreniLekarskaPrepustaciaSprava = @"Stornuj záznam o vyšetrení - Lekárska prepúšťacia správa";
        
        /// <summary>
        /// Only cancelling has a label for the exchange slip (VymennyListok); none of the write
        /// labels covers it.
        /// </summary>
        public const string StornujZaznamOVysetreniVymennyListok = @"Stornuj záznam o vyšetrení - Výmenný lístok";
        
        public const string DajZaznamOVysetreni = @"Daj záznam o vyšetrení";
        
        public const string VyhladajZaznamyOVysetreniach = @"Vyhľadaj záznamy o vyšetreniach";
        
        public const string VyhladajZaznamyOVysetreniPreZiadatela = @"Vyhľadaj záznamy o vyšetrení pre žiadateľa";
        
        public const string PrevezmiVymennyListok = @"Prevezmi výmenný lístok";
        
        public const string NastavRestrikciuZaznamu = @"Nastav reštrikciu záznamu";
        
        public const string VyhladajMojeRestrikcieZaznamov = @"Vyhľadaj moje reštrikcie záznamov";
        
        public const string DajSpravyPreZdravPracovnika = @"Daj správy pre zdravotníckeho pracovníka";
        
        public const string ZapisPrecitanieSpravy = @"Zapíš prečítanie správy";
        
        public const string ZapisSuhlasOsobyPrePzs = @"Zapíš súhlas osoby pre PZS";
        
        public const string ZapisOckovanie = @"Zapíš očkovací záznam";
        
        public const string ZapisReakcieNaOckovanie = @"Zapíš reakcie na očkovanie";
        
        public const string VyhladajOckovaniaPacienta = @"Vyhľadaj očkovania pacienta";
        
        public const string VyhladajPlanovaneOckovaniaPacienta = @"Vyhľadaj plánované očkovania pacienta";
        
        public const string StornujOckovaciZaznam = @"Stornuj očkovací záznam";
        
        public const string StornujReakciuNaOckovanie = @"Stornuj reakciu na očkovanie";
        
        public const string ZapisMedikacnyZaznam = @"Zapíš medikačný záznam";
        
        public const string VyhladajMedikacneZaznamy = @"Vyhľadaj medikačné záznamy";
        
        public const string StornujMedikacnyZaznam = @"Stornuj medikačný záznam";
        
        public const string ZneplatniMedikacnyZaznam = @"Zneplatni medikačný záznam";
        
        public const string DajPacientskySumar = @"Daj pacientsky sumár";
        
        public const string DajPacientskySumarEds = @"Daj pacientsky sumár EDS";
        
        public const string ZapisPacientskehoSumaruZdravotneProblemy = @"Zapíš pacientsky sumár - Zdravotné problémy";
        
        public const string ZapisPacientskehoSumaruVarovania = @"Zapíš pacientsky sumár - Varovania";
        
        public const string ZapisPacientskehoSumaruVysledkyVysetreni = @"Zapíš pacientsky sumár - Výsledky vyšetrení";
        
        public const string ZapisPacientskehoSumaruSocialnaAnamneza = @"Zapíš pacientsky sumár - Sociálna anamnéza";
        
        public const string ZapisPacientskehoSumaruPorodnickaAnamneza = @"Zapíš pacientsky sumár - Pôrodnícka anamnéza";
        
        public const string ZapisPacientskehoSumaruOsobnaAnamneza = @"Zapíš pacientsky sumár - Osobná anamnéza";
        
        public const string ZrusZapisZPacientskehoSumaru = @"Zruš zápis z pacientského sumáru";
        
        public const string ZapisPacientskehoSumaruKontaktneUdaje = @"Zapíš pacientsky sumár - Kontaktné údaje";
        
        public const string DajPacientskySumarKontaktneUdaje = @"Daj pacientsky sumár - Kontaktné údaje";
        
        public const string ZrusKontaktneUdajePacientskehoSumaru = @"Zruš zápis pacientského sumáru - Kontaktné údaje";
        
        public const string ZapisRegistraciuOupzs = @"Zapíš registráciou OÚPZS";
        
        public const string ZapisKalendar = @"Zapíš kalendár";
        
        public const string DajKalendar = @"Daj kalendár";
        
        public const string UkonciPlatnostKalendara = @"Ukonči platnosť kalendára";
        
        public const string AktualizujKalendar = @"Aktualizuj kalendár";
        
        public const string ZapisNedostupnost = @"Zapíš nedostupnost";
        
        public const string ZrusNedostupnost = @"Zruš nedostupnost";
        
        public const string DajNedostupnost = @"Daj nedostupnost";
        
        public const string VytvorObjednavku = @"Vytvor objednávku";
        
        public const string PotvrdTerminObjednavky = @"Potvrď termín objednávky";
        
        public const string ZmenTerminObjednavky = @"Zmeň termín objednávky";
        
        public const string UzatvorObjednavku = @"Uzatvor objednávku";
        
        public const string VyhladajObjednavkyVCase = @"Vyhľadaj objednávky v čase";
        
        public const string ZapisZiadostNaVysetrenieCovid19 = @"Zapíš žiadosť na vyšetrenie COVID-19";
        
        public const string AktualizujZiadostNaVysetrenieCovid19 = @"Aktualizuj žiadosť na vyšetrenie COVID-19";
        
        public const string StornujZiadostNaVysetrenieCovid19 = @"Stornuj žiadosť na vyšetrenie COVID-19";
        
        public const string DajVysledokVysetreniaCovid19 = @"Daj výsledok vyšetrenia COVID-19";
        
        public const string VyhladajCovidCertifikaty = @"Vyhľadaj COVID certifikáty";
        
        public const string DajCovidCertifikat = @"Daj COVID certifikát";
        
        public const string ZapisPotvrdenieDocasnejPraceneschopnosti = @"Zapíš potvrdenie DPN";
        
        public const string StornujPotvrdenieDocasnejPraceneschopnosti = @"Stornuj potvrdenie DPN";
        
        public const string DajPotvrdenieDocasnejPraceneschopnosti = @"Daj potvrdenie DPN";
        
        public const string VyhladajPotvrdenieDocasnejPraceneschopnosti = @"Vyhľadaj potvrdenie DPN";
        
        public const string VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnosti = @"Vyhľadaj históriu potvrdenia DPN";
        
        public const string VyhladajPoisteniaSocialnejPoistovne = @"Vyhľadaj poistenia sociálnej poisťovne";
    }

    /// <summary>
    /// Numeric identifiers of codelists and registers. The members run from 1 to 167 without gaps,
    /// and each has an explicit value, so moving lines changes no number, while editing a value
    /// does.
    /// </summary>
    public enum JruzType
    {
        /// <summary>
        /// An unassigned JruzType field holds 0 and so reads as Unspecified, which keeps "nothing
        /// chosen" apart from every real codelist.
        /// </summary>
        Unspecified = 0,
        
        StavKategorizacie = 1,
        
        StavRegistracie = 2,
        
        PovolenieViacnasobnejPreskripcie = 3,
        
        SkupinaOmamnychAPsychotropnychLatok = 4,
        
        LiekovaForma = 5,
        
        TypLiekovehoUpozornenia = 6,
        
        ZoznamZdravotnickejTechniky = 7,
        
        ZoznamDiagnoz = 8,
        
        ZoznamZdravotnychVykonov = 9,
        
        FunkciaZdravotnickehoPracovnika = 10,
        
        TypKontaktnejOsoby = 11,
        
        OkolnostiMeraniaKrvnehoTlaku = 12,
        
        DovodUkonceniaADocasnehoPozastaveniaRegistracie = 13,
        
        CharakterOckovania = 14,
        
        ZdravotnickaOdbornost = 15,
        
        DruhOckovani = 16,
        
        TypOckovania = 17,
        
        DruhOdbornejCinnosti = 18,
        
        DruhZariadeniaVZdravotnictve = 19,
        
        OdborneZameranieVZariadeni = 20,
        
        ZdravotnickePovolanie = 21,
        
        OrganPrislusnyNaVydanieRozhodnutiaVZdravotnictve = 22,
        
        PravnaFormaOrganizacie = 23,
        
        SamospravnyKraj = 24,
        
        LokalnaStatistickaUzemnaJednotka1Okres = 25,
        
        LokalnaStatistickaUzemnaJednotka2Obec = 26,
        
        KrajinaOsn = 27,
        
        LaboratornePolozky = 28,
        
        Identifikator = 29,
        
        PribuzenskyStav = 30,
        
        Pohlavie = 31,
        
        RodinnyStav = 32,
        
        ExistencnyStav = 33,
        
        DruhyNeziaducichReakcii = 34,
        
        TitulZaMenom = 35,
        
        TypZainteresovanejOsoby = 36,
        
        TypyKrvnychSkupin = 37,
        
        TypPlatitelaZdravotnehoPoistenia = 38,
        
        DovodUkonceniaZdravotnehoPoistenia = 39,
        
        DruhAdresy = 40,
        
        TypTelefonnehoCisla = 41,
        
        TypZdravotnehoPoistenia = 42,
        
        AnatomickoTerapeutickoChemickyKlasifikacnySystem = 43,
        
        TitulPredMenom = 44,
        
        MeracieJednotkyPreZdravotnickuInformatiku = 45,
        
        SposobPodania = 46,
        
        SposobUhradyZaDietetickePotraviny = 47,
        
        SposobUhradyZaZdravotnickePomocky = 48,
        
        TypVzorkyAleboBiologickehoMaterialu = 49,
        
        ViazanostNaLekarskyPredpis = 50,
        
        ZasahoveUzemieAmbulancieZachrannejZdravotnejSluzby = 51,
        
        SkupinyLimitovDietetickychPotravin = 52,
        
        SposobUhradyZaLiek = 53,
        
        IndikacnaSkupina = 54,
        
        SkratkyVyrobcovDietetickychPotravin = 55,
        
        TypyDoplnujucichInformacii = 56,
        
        AnatomickeMiesta = 57,
        
        DovodNevykonaniaOckovania = 58,
        
        FazyMenstruacnehoCyklu = 59,
        
        KategoriaVysledkuLaboratornehoVysetrenia = 60,
        
        TypPlatitelaZaLaboratorneVysetrenie = 61,
        
        ReakciePoOckovani = 62,
        
        SpsobOdberuLaboratornejVzorky = 63,
        
        TransportneObalyLaboratornejVzorky = 64,
        
        UrgentnostVysetrenia = 65,
        
        SkratkyDrzitelovRozhodnutiaORegistraciiLiekuSkratkyVyrobcov = 66,
        
        SkratkyVyrobcovZdravotnickychPomocok = 67,
        
        DruhZdravotnickychPomocokAImplantatov = 68,
        
        MetodyMeraniaKrvnehoTlaku = 69,
        
        AplikacnaFormaDietetickejPotraviny = 70,
        
        KodZriadovatelaPoskytovatelaZdravotnejStarostlivostiAInejOrganizacieVZdravotnictve = 71,
        
        Psc = 72,
        
        PravnyVztahZdravotnickehoPracovnika = 73,
        
        TypIndikatoraKvality = 74,
        
        OblastiIndikatoraKvality = 75,
        
        NespravnySposobZivotospravyZivotnyStyl = 76,
        
        Alergeny = 77,
        
        PrejavNeziaducichReakcii = 78,
        
        ZoznamKomponentov = 79,
        
        OriginalitaLieku = 80,
        
        SposobUrceniaDatumuPorodu = 81,
        
        ZakladnaJednotkaPreZdravotnickuInformatiku = 82,
        
        TypJednotkyPreZdravotnickuInformatiku = 83,
        
        PredponaPreZdravotnickuInformatiku = 84,
        
        KonverziaJednotkyPreZdravotnickuInformatiku = 85,
        
        SkupinyLiekovejFormy = 86,
        
        FarmaceutickaSurovina = 87,
        
        TypDoplnujucehoUdajaKontraindikacie = 88,
        
        HodnotenieInterakcie = 89,
        
        HodnotenieKontraindikacie = 90,
        
        KvalitaZdroja = 91,
        
        JednotkaMeny = 92,
        
        /// <summary>
        /// Shares its name with the Api enum TypDavkovania further down, but is only a codelist
        /// number here, unrelated to that enum's members or values.
        /// </summary>
        TypDavkovania = 93,
        
        TypDoplnujucehoUdajaInterakcie = 94,
        
        TypLiekovejAlergie = 95,
        
        ZavaznostVarovaniaInterakcie = 96,
        
        MernaJednotkaZdravotnickejPomocky = 97,
        
        TriedaZdravotnickejPomocky = 98,
        
        TypIdentifikacnehoPredmetu = 99,
        
        PravnyZakladOdbornejSposobilostiZdravotnickehoPracovnika = 100,
        
        TypOdboruOdbornejSposobilostiZdravotnickehoPracovnika = 101,
        
        TypStarostlivostiPriVykoneZdravotnickehoPovolania = 102,
        
        ZaradenieDoEvidencnehoPoctu = 103,
        
        TitulPredMenomZdravotnickehoPracovnika = 104,
        
        TitulZaMenomZdravotnickehoPracovnika = 105,
        
        ProfesijnyTitulZdravotnickehoPracovnika = 106,
        
        DruhLicencieZdravotnickehoPracovnika = 107,
        
        DovodUkonceniaAPozastaveniaPlatnostiLicencie = 108,
        
        ZavaznostKontraindikacie = 109,
        
        SpecifikaciaOdbornehoZastupcuPoskytovatelaZdravotnejStarostlivosti = 110,
        
        TypZakonnehoZastupcu = 111,
        
        Indikacia = 112,
        
        EkonomickaCinnost = 113,
        
        InstitucionalneSubsektoryEsu2010 = 114,
        
        DruhVlastnictva = 115,
        
        OrganyUstrednejStatnejSpravy = 116,
        
        ObmedzenieSposobilostiNaPravneUkony = 117,
        
        Mikroorganizmus = 118,
        
        DostupnostLiekuVSr = 119,
        
        DostupnostLiekuVLekarni = 120,
        
        SposobPlatby = 121,
        
        SposobDorucenia = 122,
        
        PlanovanaZdravotnaStarostlivostPodlaCakaciehoZoznamu = 123,
        
        TypKlinickehoUdaja = 124,
        
        SesterskeDiagnozy = 125,
        
        ModalitaZobrazovaciehoVysetrenia = 126,
        
        DovodPristupuKZdravotnejDokumentacii = 127,
        
        DovodPravocnejNeschopnosti = 128,
        
        ObjednanieDovodUkoncenia = 129,
        
        ObjednanieVysetrenie = 130,
        
        EhrSystem = 131,
        
        ZdravotnickaPomocka = 132,
        
        Dietetikum = 133,
        
        Liek = 134,
        
        ZdravotnaPoistovna = 135,
        
        ZdravotnaPoistovnaPobocka = 136,
        
        OdbornyUtvarPoskytovatelaZdravotnejStarostlivosti = 137,
        
        PoskytovatelZdravotnejStarostlivosti = 138,
        
        SocialnePoistenie = 139,
        
        ZdravotnickyPracovnik = 140,
        
        PrijimatelZdravotnejStarostlivosti = 141,
        
        PrijimatelZdravotnejStarostlivostiEzko = 142,
        
        RodneCisloPrijimatelaZdravotnejStarostlivosti = 143,
        
        ReakciaNaOckovanie = 144,
        
        ZaznamOOckovani = 145,
        
        MedikacnyZaznam = 146,
        
        ZaznamOOdbornomVysetreni = 147,
        
        LekarskaPrepustaciaSprava = 148,
        
        ZaznamOZobrazovacomVysetreni = 149,
        
        VymennyListok = 150,
        
        RestrikcnyZaznam = 151,
        
        PacientskySumar = 152,
        
        PsKontaktneUdaje = 153,
        
        PsSocialnaAnamnezaAbuzus = 154,
        
        PsChirurgickyVykon = 155,
        
        PsKrvnaSkupina = 156,
        
        PsKrvnyTlak = 157,
        
        PsNeziaducaReakcia = 158,
        
        PsPorodnickaAnamneza = 159,
        
        PsTerapeutickeOdporucanie = 160,
        
        PsTerapeutickyPlan = 161,
        
        PsVitalneHodnoty = 162,
        
        PsZdravotnickaPomocka = 163,
        
        PsZdravotneObmedzenie = 164,
        
        PsZdravotnyProblem = 165,
        
        PotvrdeniePracovnejNeschopnosti = 166,
        
        /// <summary>
        /// Highest value in the run; the next free number is 168.
        /// </summary>
        IdentifikacneCisloPoistenca = 167,
    }

    /// <summary>
    /// Numeric request kinds, grouped mostly by hundreds: the 100s for identifiers and health
    /// worker messages, the 200s for examination records, exchange slips and vaccinations, the 300s
    /// for medication records, the 400s for the patient summary, the 500s for calendars,
    /// unavailability and orders, 600 for consent, the 700s for COVID certificates and the 800s for
    /// DPN confirmations and the social insurance search. No member is 0, so default(RequestType)
    /// is an unnamed value and Enum.IsDefined returns false for it.
    /// </summary>
    public enum RequestType
    {
        DajJruzIdentifikator = 100,
        
        DajOupzs = 101,
        
        DajZp = 102,
        
        DajZPr = 103,
        
        DajRodneCisloPrZs = 104,
        
        DajZdravotnuPoistovnuPrZs = 105,
        
        /// <summary>
        /// A second run inside the 100s starts at 110, so 106 to 109 are unused.
        /// </summary>
        DajSpravyPreZdravotnickehoPracovnika = 110,
        
        ZapisPrecitanieSpravy = 111,
        
        DajZaznamOVysetreni = 200,
        
        VyhladajZaznamyOVysetreniach = 201,
        
        VyhladajZaznamyOVysetreniPredZiadatela = 202,
        
        ZapisZaznamOVysetreni = 203,
        
        NastavRestrikciuZaznamu = 204,
        
        VyhladajMojeRestrikcieZaznamov = 205,
        
        PrevezmiVymennyListok = 206,
        
        StornujZaznamOVysetreni = 207,
        
        /// <summary>
        /// Vaccination kinds start at 210, after the examination record run from 200 to 207.
        /// </summary>
        VyhladajOckovaniaPacienta = 210,
        
        VyhladajPlanovaneOckovaniaPacienta = 211,
        
        ZapisOckovanie = 212,
        
        ZapisReakcieNaOckovanie = 213,
        
        StornujOckovaciZaznam = 214,
        
        StornujReakciuNaOckovanie = 215,
        
        VyhladajMedikacneZaznamy = 300,
        
        ZapisMedikacnyZaznam = 301,
        
        StornujMedikacnyZaznam = 302,
        
        ZneplatniMedikacnyZaznam = 303,
        
        ZapisOdmietnutiaMedikacie = 304,
        
        /// <summary>
        /// Within the patient summary, reads use 400 to 402, writes the 410s and removals 420 and
        /// 421.
        /// </summary>
        DajPacientskySumarEds = 400,
        
        DajPacientskySumar = 401,
        
        DajPacientskySumarKontaktneUdaje = 402,
        
        ZapisPacientskehoSumaruKontaktneUdaje = 410,
        
        ZapisPacientskehoSumaruVarovania = 411,
        
        ZapisPacientskehoSumaruPorodnickaAnamneza = 412,
        
        ZapisPacientskehoSumaruSocialnaAnamneza = 413,
        
        ZapisPacientskehoSumaruVysetrenia = 414,
        
        ZapisPacientskehoSumaruZdravotneProblemy = 45,
        
        ZapisPacientskehoSumaruOsobnaAnamneza = 416,
        
        ZrusKontaktneUdajePacientskehoSumaru = 420,
        
        ZrusZapisZPacientskehoSumaru = 421,
        
        /// <summary>
        /// The 500s are numbered in alphabetical order of their names, from AktualizujKalendar at
        /// 500 to ZrusNedostupnost at 512, so a number says nothing about when a calendar or order
        /// request happens.
        /// </summary>
        AktualizujKalendar = 500,
        
        DajKalendar = 501,
        
        DajNedostupnost = 502,
        
        PotvrdTerminObjednavky = 503,
        
        UkonciPlatnostKalendara = 504,
        
        UzatvorObjednavku = 505,
        
        VyhladajObjednavkyVCase = 506,
        
        VytvorObjednavku = 507,
        
        ZapisKalendar = 508,
        
        ZapisNedostupnost = 509,
        
        ZapisRegistraciuOupzs = 510,
        
        ZmenTerminObjednavky = 511,
        
        ZrusNedostupnost = 512,
        
        ZapisSuhlasOsobyPrePzs = 600,
        
        VyhladajCovidCertifikaty = 700,
        
        DajCovidCertifikat = 701,
        
        /// <summary>
        /// DPN kinds: 800 writes, 801 cancels, 802 gets, 803 searches and 804 reads history; 805 is
        /// in the same hundred but is the social insurance search.
        /// </summary>
        ZapisPotvrdenieDocasnejPraceneschopnosti = 800,
        
        StornujPotvrdenieDocasnejPraceneschopnosti = 801,
        
        DajPotvrdenieDocasnejPraceneschopnosti = 802,
        
        VyhladajPotvrdenieDocasnejPraceneschopnosti = 803,
        
        VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnosti = 804,
        
        VyhladajPoisteniaSocialnejPoistovne = 805,
    }

    /// <summary>
    /// Only one version exists, at 1; a field left at its default holds 0, which matches no member.
    /// </summary>
    public enum RootCertificateVersion
    {
        R1 = 1,
    }

    /// <summary>
    /// Vpn is 0, so a SecurityType that was never set reads as Vpn rather than as unset.
    /// </summary>
    public enum SecurityType
    {
        Vpn = 0,
        
        Ssl = 1,
    }

    /// <summary>
    /// Consent kinds numbered 1 to 10 without gaps; 0 is not a member, so an unset value differs
    /// from every real kind.
    /// </summary>
    public enum TypSuhlasu
    {
        KontaktneIceUdaje = 1,
        
        OsobnyUcetPoistenca = 2,
        
        PoznamkyPacienta = 3,
        
        VolnopredajneLieky = 4,
        
        MedikacnaHistoria = 5,
        
        LekarskePredpisyPoukazy = 6,
        
        PacientskySumar = 7,
        
        Ockovania = 8,
        
        LaboratorneZiadankyVysledky = 9,
        
        VysetreniaLekarskeSpravy = 10,
    }

    /// <summary>
    /// Identifier kinds 0 to 5; the default 0 is RodneCisloPrijimatelaZdravotnejStarostlivosti, so
    /// an unset field reads as that kind.
    /// </summary>
    public enum TypZadanehoIdentifikatora
    {
        RodneCisloPrijimatelaZdravotnejStarostlivosti = 0,
        
        IdentifikacneCisloPrijimatelaZdravotnejStarostlivosti = 1,
        
        KodZdravotnickehoPracovnika = 2,
        
        IcoPoskytovatelaZdravotnejStarostlivosti = 3,
        
        OdbornyUtvarPoskytovatelaZdravotnejStarostlivosti = 4,
        
        KodZdravotnejPoistovne = 5,
    }

    /// <summary>
    /// Numbered differently from the Api enum TypLekarskehoVysetrenia: here 1 is
    /// OdporucanieNaVysetrenie and 3 is ZaznamOZobrazovacomVysetreni, while there 1 is
    /// ZobrazovacieVysetrenie. A numeric cast maps TypLekarskehoVysetrenia.ZobrazovacieVysetrenie
    /// (1) to OdporucanieNaVysetrenie here, and only 0 and 2 line up, so converting between the two
    /// needs a mapping by name or an explicit switch.
    /// </summary>
    public enum TypZaznamuOVysetreni
    {
        ZaznamOOdbornomVysetreni = 0,
        
        OdporucanieNaVysetrenie = 1,
        
        LekarskaPrepustaciaSprava = 2,
        
        ZaznamOZobrazovacomVysetreni = 3,
    }
}

namespace SelroLor.EHealth.Api
{
    /// <summary>
    /// Starts at 1, so an unset AlergenTyp holds 0 and matches neither kind.
    /// </summary>
    public enum AlergenTyp
    {
        Latka = 1,
        Liecivo = 2,
    }

    /// <summary>
    /// Only one sort attribute exists, at 0, so the default value already selects it.
    /// </summary>
    public enum AtributRadeniaKontaktnychOsob
    {
        DatumVytvorenia = 0,
    }

    /// <summary>
    /// Same shape as the contact person sort enum: one member at 0, which the default already
    /// selects.
    /// </summary>
    public enum AtributRadeniaZdravotnickychPracovnikov
    {
        DatumVytvorenia = 0,
    }

    /// <summary>
    /// Five sensitivity levels from 1 to 5, each with a Description whose leading digit equals its
    /// number, so text and value stay in step only if both are edited together. The aliases below
    /// reuse 5 and 3, so for those values ToString and Enum.GetName may return any of the names
    /// that share it, and only the five primary members carry a Description.
    /// </summary>
    public enum Citlivost
    {
        [Description(@"1 - Dostupné údaje")]
        DostupneUdaje = 1,
        
        [Description(@"2 - Menej citlivé údaje")]
        MenejCitliveUdaje = 2,
        
        [Description(@"3 - Štandardné údaje")]
        StandardneUdaje = 3,
        
        [Description(@"4 - Citlivé údaje")]
        CitliveUdaje = 4,
        
        [Description(@"5 - Veľmi citlivé údaje")]
        VelmiCitliveUdaje = 5,

        // Names the record builders use for the two levels they choose between: the first of
        // each pair (sensitive specialisations) is "very sensitive", the second "standard".
        _5 = VelmiCitliveUdaje,
        /// <summary>
        /// For example, Citlivost.Neverejny, Citlivost.STANDARDNA and Citlivost.StandardneUdaje are
        /// equal, since all are 3; a switch cannot list two of them as separate cases, because they
        /// are duplicate case labels.
        /// </summary>
        _3 = StandardneUdaje,
        UPLNY_PRISTUP = VelmiCitliveUdaje,
        STANDARDNA = StandardneUdaje,
        Verejny = VelmiCitliveUdaje,
        Neverejny = StandardneUdaje,
        Citliva = VelmiCitliveUdaje,
        Necitliva = StandardneUdaje,
        Velmiciastocne = VelmiCitliveUdaje,
        Neciastocne = StandardneUdaje,
        Vysoka = VelmiCitliveUdaje,
        Nizka = StandardneUdaje,
        /// <summary>
        /// Enum.Parse of the text "je" gives the same value, 5, as "VelmiCitliveUdaje", and
        /// "nie_je" gives 3.
        /// </summary>
        je = VelmiCitliveUdaje,
        nie_je = StandardneUdaje,
    }

    /// <summary>
    /// Monday is 0 here, while System.DayOfWeek puts Sunday at 0 and Monday at 1. A plain cast
    /// shifts the day: DayOfWeek.Monday (1) becomes Utorok and DayOfWeek.Sunday (0) becomes
    /// Pondelok. Taking (d + 6) % 7 of the DayOfWeek number lines them up: Sunday 0 becomes 6
    /// (Nedela) and Monday 1 becomes 0 (Pondelok).
    /// </summary>
    public enum DenVTyzdni
    {
        Pondelok = 0,
        
        Utorok = 1,
        
        Streda = 2,
        
        Stvrtok = 3,
        
        Piatok = 4,
        
        Sobota = 5,
        
        Nedela = 6,
    }

    /// <summary>
    /// The values are codes 24, 25, 27, 98 and 99, not a sequence, so they cannot serve as array
    /// indexes; 0 or any other cast number is not a named member, which Enum.IsDefined can check.
    /// </summary>
    public enum HealthInsuranceCompany
    {
        Dovera = 24,
        
        Vszp = 25,
        
        Union = 27,
        
        EuPoistenec = 98,
        
        Cudzinec = 99,
    }

    /// <summary>
    /// Starts at 1; an unset PopisTyp holds 0, which is neither plain text nor HTML.
    /// </summary>
    public enum PopisTyp
    {
        PlainText = 1,
        
        Html = 2,
    }

    /// <summary>
    /// InformaciaOdPacienta is 0, so an unset origin reads as information from the patient.
    /// </summary>
    public enum PovodMedikacnehoZaznamu
    {
        InformaciaOdPacienta = 0,
        
        NaZakladeLekarskehoPredpisu = 1,
        
        PodanieLekarom = 2,
    }

    /// <summary>
    /// With StringEnumConverter the JSON holds text, and the EnumMember values set that text, so Fq
    /// is written as "FQ" and Hq as "HQ". Renaming a member leaves the JSON unchanged, but changing
    /// a Value changes what is written and what is read back.
    /// </summary>
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum QuarantineType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"FQ")]
        Fq = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = @"HQ")]
        Hq = 1,
    }

    /// <summary>
    /// Created is 0, so a new RequestState starts as Created; the numbers rise in the order of the
    /// names, but nothing here makes a request pass through them in that sequence.
    /// </summary>
    public enum RequestState
    {
        Created = 0,
        
        Queued = 1,
        
        Sending = 2,
        
        Responded = 3,
        
        Cancelled = 4,
    }

    /// <summary>
    /// Serialized by StringEnumConverter with no EnumMember attributes, so the member names "M",
    /// "F" and "X" are the JSON text, and renaming a member changes the JSON; the numbers 0 to 2
    /// matter only where the value is used as an integer.
    /// </summary>
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum Sex
    {
        M = 0,
        
        F = 1,
        
        X = 2,
    }

    /// <summary>
    /// Nova is 0, so an order status that was never set reads as new.
    /// </summary>
    public enum StavObjednavky
    {
        Nova = 0,
        
        Potvrdena = 1,
        
        Realizovana = 2,
        
        Zrusena = 3,
        
        PacientSaNedostavil = 4,
    }

    /// <summary>
    /// Vsetky is 0, so an unset read state reads as Vsetky rather than Neprecitane.
    /// </summary>
    public enum StavPrecitania
    {
        Vsetky = 0,
        
        Precitane = 1,
        
        Neprecitane = 2,
    }

    /// <summary>
    /// Draft is 0, so a record status that was never set reads as Draft, not Platny.
    /// </summary>
    public enum StavZaznamu
    {
        Draft = 0,
        
        Platny = 1,
        
        Zneplatneny = 2,
        
        Stornovany = 3,
    }

    /// <summary>
    /// Five triage colours numbered 1 to 5; 0 is not a member, so an unset value matches no colour.
    /// </summary>
    public enum Triage
    {
        Red = 1,
        
        Orange = 2,
        
        Yellow = 3,
        
        Green = 4,
        
        Black = 5,
    }

    /// <summary>
    /// Nedefinovana is 3, not 0, so an address type that was never set reads as PoBox instead of
    /// undefined.
    /// </summary>
    public enum TypAdresy
    {
        PoBox = 0,
        
        Fyzicka = 1,
        
        Vojenska = 2,
        
        Nedefinovana = 3,
    }

    /// <summary>
    /// OtvaracieHodiny is 0 and so is the default for an unset interval type.
    /// </summary>
    public enum TypCasovehoIntervalu
    {
        OtvaracieHodiny = 0,
        
        OrdinacneHodiny = 1,
        
        DoplnkoveOrdinacneHodiny = 2,
    }

    /// <summary>
    /// Ockovanie is 0, so an unset certificate type reads as a vaccination certificate.
    /// </summary>
    public enum TypCertifikatu
    {
        Ockovanie = 0,
        
        TestCovid = 1,
        
        PrekonaneOchorenie = 2,
    }

    /// <summary>
    /// A separate type from the JruzType member with the same name; here the five members are
    /// dosing kinds numbered 0 to 4, with PodlaPotreby as the default.
    /// </summary>
    public enum TypDavkovania
    {
        PodlaPotreby = 0,
        
        JednorazovePodanie = 1,
        
        CasovyRozostup = 2,
        
        Intervaly = 3,
        
        PrestavkaVDavkovani = 4,
    }

    /// <summary>
    /// Interakcia is 0 and is the default for an unset value; the six kinds run from 0 to 5 without
    /// gaps.
    /// </summary>
    public enum TypInformacieZnalostnehoSystemu
    {
        Interakcia = 0,
        
        Kontraindikacia = 1,
        
        Upozornenie = 2,
        
        Alergia = 3,
        
        Davkovanie = 4,
        
        PreskripcneObmedzenie = 5,
    }

    /// <summary>
    /// Vuc is 0, so an unset calendar type reads as Vuc.
    /// </summary>
    public enum TypKalendara
    {
        Vuc = 0,
        
        Pzs = 1,
    }

    /// <summary>
    /// TelefonneCislo is 0, so an unset contact type reads as a phone number.
    /// </summary>
    public enum TypKontaktu
    {
        TelefonneCislo = 0,
        
        Email = 1,
    }

    /// <summary>
    /// Shares names with the examination record kinds near the top, but only 0 and 2 have the same
    /// numbers there; 1 here is imaging.
    /// </summary>
    public enum TypLekarskehoVysetrenia
    {
        OdborneVysetrenie = 0,
        
        ZobrazovacieVysetrenie = 1,
        
        LekarskaPrepustaciaSprava = 2,
    }

    /// <summary>
    /// Not a flags enum: VymennyListokVysledok is its own value 2, while VymennyListok | Vysledok
    /// would be 0 | 1 = 1, which is Vysledok. HasFlag(VymennyListok) is true for every value, since
    /// VymennyListok is 0, so test these with equality.
    /// </summary>
    public enum TypOdpovedeOdporucanehoVysetrenia
    {
        VymennyListok = 0,
        
        Vysledok = 1,
        
        VymennyListokVysledok = 2,
    }

    /// <summary>
    /// Summary kinds numbered 0 to 6 without gaps, with LiekovaAnamneza as the default of an unset
    /// value.
    /// </summary>
    public enum TypPacientskehoSumaru
    {
        LiekovaAnamneza = 0,
        
        OsobnaAnamneza = 1,
        
        PorodnickaAnamneza = 2,
        
        SocialnaAnamnezaAbuzus = 3,
        
        NeziaducaReakciaVarovanie = 4,
        
        VysledokVysetrenia = 5,
        
        ZaznamZdravotnehoProblemu = 6,
    }
}
