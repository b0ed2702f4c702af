/*
 * Maps OID strings for JRUZ codings, registries and record types to JruzType enum values and back
 * again. Public string constants name each OID. Two static dictionaries pair those constants with
 * enum members, and GetOidFromJruzType and GetJruzTypeFromOid read only from those dictionaries.
 * The enum-to-OID lookup logs and throws EhException when a member has no entry. The OID-to-enum
 * lookup instead returns JruzType.Unspecified for blank or unknown input. All static state is set
 * once by field initializers and never written afterwards by this code, so callers need no setup
 * call or call order.
 */
using NLog;
using System.Collections.Generic;

namespace SelroLor.EHealth
{
    /// <summary>
    /// Several constants share one value, such as OidZp and OidZdravotnaPoistovna, or OidPzs and
    /// OidPoskytovatelZdravotnejStarostlivosti. Each dictionary keys on just one name of each such
    /// pair. OidCiselnikyBase is the prefix of the .100.10 codings but appears in neither
    /// dictionary, so looking it up yields JruzType.Unspecified. Because these members are const,
    /// the compiler copies their values into every caller. A changed value reaches other assemblies
    /// only when they are rebuilt.
    /// </summary>
    public static class OidConstants
    {
        #region Privates
        /// <summary>
        /// Static initializers run in textual order, so this logger exists before either dictionary
        /// is built. It is used only on the failure path of GetOidFromJruzType.
        /// GetCurrentClassLogger names the logger after this class, so NLog rules filtering on that
        /// name control whether the error line is written.
        /// </summary>
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        #endregion Privates

        #region Constants
        /// <summary>
        /// Paired with JruzType.Unspecified in both dictionaries. That pairing makes
        /// GetOidFromJruzType(JruzType.Unspecified) return this constant rather than reaching the
        /// error path.
        /// </summary>
        public const string OidUnspecified = "";

        /// <summary>
        /// EHR(Electronic Health Record Systém
        /// </summary>
        public const string OidEhrSystem = "1.3.158.00165387.100.30.20";

        /// <summary>
        /// Base OID for Taxonomy Codings in JRUZ
        /// </summary>
        public const string OidCiselnikyBase = "1.3.158.00165387.100.10";

        /// <summary>
        /// Stav kategorizácie
        /// </summary>
        public const string OidStavKategorizacie = "1.3.158.00165387.100.10.3";

        /// <summary>
        /// Stav registrácie
        /// </summary>
        public const string OidStavRegistracie = "1.3.158.00165387.100.10.4";

        /// <summary>
        /// Povolenie viacnásobnej preskripcie
        /// </summary>
        public const string OidPovolenieViacnasobnejPreskripcie = "1.3.158.00165387.100.10.9";

        /// <summary>
        /// Skupina omamných a psychotropných látok
        /// </summary>
        public const string OidSkupinaOmamnychAPsychotropnychLatok = "1.3.158.00165387.100.10.10";

        /// <summary>
        /// Liekova forma
        /// </summary>
        public const string OidLiekovaForma = "1.3.158.00165387.100.10.13";

        /// <summary>
        /// TypLiekovehoUpozornenia
        /// </summary>
        public const string OidTypLiekovehoUpozornenia = "1.3.158.00165387.100.10.22";

        /// <summary>
        /// Zoznam zdravotníckej techniky, ktorá sa používa pri výkone medicínskeho výkonu
        /// </summary>
        public const string OidZoznamZdravotnickejTechniky = "1.3.158.00165387.100.10.24";

        /// <summary>
        /// Zoznam diagnóz
        /// </summary>
        public const string OidZoznamDiagnoz = "1.3.158.00165387.100.10.25";

        /// <summary>
        /// Zoznam zdravotných výkonov
        /// </summary>
        public const string OidZoznamZdravotnychVykonov = "1.3.158.00165387.100.10.26";

        /// <summary>
        /// FunkciaZdravotnickehoPracovnika
        /// </summary>
        public const string OidFunkciaZdravotnickehoPracovnika = "1.3.158.00165387.100.10.27";

        /// <summary>
        /// Typ kontaktnej osoby
        /// </summary>
        public const string OidTypKontaktnejOsoby = "1.3.158.00165387.100.10.29";

        /// <summary>
        /// OkolnostiMeraniaKrvnehoTlaku
        /// </summary>
        public const string OidOkolnostiMeraniaKrvnehoTlaku = "1.3.158.00165387.100.10.30";

        /// <summary>
        /// Dôvod ukončenia a docasného pozastavenia registrácie
        /// </summary>
        public const string OidDovodUkonceniaADocasnehoPozastaveniaRegistracie = "1.3.158.00165387.100.10.31";

        /// <summary>
        /// Charakter očkovania
        /// </summary>
        public const string OidCharakterOckovania = "1.3.158.00165387.100.10.32";

        /// <summary>
        /// ZdravotnickaOdbornost
        /// </summary>
        public const string OidZdravotnickaOdbornost = "1.3.158.00165387.100.10.34";

        /// <summary>
        /// Druh očkovania
        /// </summary>
        public const string OidDruhOckovani = "1.3.158.00165387.100.10.35";

        /// <summary>
        /// Typ očkovania
        /// </summary>
        public const string OidTypOckovania = "1.3.158.00165387.100.10.36";

        /// <summary>
        /// DruhOdbornejCinnosti
        /// </summary>
        public const string OidDruhOdbornejCinnosti = "1.3.158.00165387.100.10.37";

        /// <summary>
        /// DruhZariadeniaVZdravotnictve
        /// </summary>
        public const string OidDruhZariadeniaVZdravotnictve = "1.3.158.00165387.100.10.38";

        /// <summary>
        /// OdborneZameranieVZariadeni
        /// </summary>
        public const string OidOdborneZameranieVZariadeni = "1.3.158.00165387.100.10.39";

        /// <summary>
        /// ZdravotnickePovolanie
        /// </summary>
        public const string OidZdravotnickePovolanie = "1.3.158.00165387.100.10.40";

        /// <summary>
        /// OrganPrislusnyNaVydanieRozhodnutiaVZdravotnictve
        /// </summary>
        public const string OidOrganPrislusnyNaVydanieRozhodnutiaVZdravotnictve = "1.3.158.00165387.100.10.41";

        /// <summary>
        /// PravnaFormaOrganizacie
        /// </summary>
        public const string OidPravnaFormaOrganizacie = "1.3.158.00165387.100.10.42";

        /// <summary>
        /// SamospravnyKraj
        /// </summary>
        public const string OidSamospravnyKraj = "1.3.158.00165387.100.10.43";

        /// <summary>
        /// LokalnaStatistickaUzemnaJednotka1Okres
        /// </summary>
        public const string OidLokalnaStatistickaUzemnaJednotka1Okres = "1.3.158.00165387.100.10.44";

        /// <summary>
        /// LokalnaStatistickaUzemnaJednotka2Obec
        /// </summary>
        public const string OidLokalnaStatistickaUzemnaJednotka2Obec = "1.3.158.00165387.100.10.45";

        /// <summary>
        /// KrajinaOsn
        /// </summary>
        public const string OidKrajinaOsn = "1.3.158.00165387.100.10.51";

        /// <summary>
        /// LaboratornePolozky
        /// </summary>
        public const string OidLaboratornePolozky = "1.3.158.00165387.100.10.52";

        /// <summary>
        /// Identifikator
        /// </summary>
        public const string OidIdentifikator = "1.3.158.00165387.100.10.53";

        /// <summary>
        /// PribuzenskyStav
        /// </summary>
        public const string OidPribuzenskyStav = "1.3.158.00165387.100.10.54";

        /// <summary>
        /// Pohlavie
        /// </summary>
        public const string OidPohlavie = "1.3.158.00165387.100.10.55";

        /// <summary>
        /// RodinnyStav
        /// </summary>
        public const string OidRodinnyStav = "1.3.158.00165387.100.10.56";

        /// <summary>
        /// ExistencnyStav
        /// </summary>
        public const string OidExistencnyStav = "1.3.158.00165387.100.10.57";

        /// <summary>
        /// DruhyNeziaducichReakcii
        /// </summary>
        public const string OidDruhyNeziaducichReakcii = "1.3.158.00165387.100.10.58";

        /// <summary>
        /// TitulZaMenom
        /// </summary>
        public const string OidTitulZaMenom = "1.3.158.00165387.100.10.59";

        /// <summary>
        /// TypZainteresovanejOsoby
        /// </summary>
        public const string OidTypZainteresovanejOsoby = "1.3.158.00165387.100.10.63";

        /// <summary>
        /// TypyKrvnychSkupin
        /// </summary>
        public const string OidTypyKrvnychSkupin = "1.3.158.00165387.100.10.66";

        /// <summary>
        /// TypPlatitelaZdravotnehoPoistenia
        /// </summary>
        public const string OidTypPlatitelaZdravotnehoPoistenia = "1.3.158.00165387.100.10.67";

        /// <summary>
        /// DovodUkonceniaZdravotnehoPoistenia
        /// </summary>
        public const string OidDovodUkonceniaZdravotnehoPoistenia = "1.3.158.00165387.100.10.68";

        /// <summary>
        /// DruhAdresy
        /// </summary>
        public const string OidDruhAdresy = "1.3.158.00165387.100.10.75";

        /// <summary>
        /// TypTelefonnehoCisla
        /// </summary>
        public const string OidTypTelefonnehoCisla = "1.3.158.00165387.100.10.76";

        /// <summary>
        /// TypZdravotnehoPoistenia
        /// </summary>
        public const string OidTypZdravotnehoPoistenia = "1.3.158.00165387.100.10.77";

        /// <summary>
        /// AnatomickoTerapeutickoChemickyKlasifikacnySystem
        /// </summary>
        public const string OidAnatomickoTerapeutickoChemickyKlasifikacnySystem = "1.3.158.00165387.100.10.83";

        /// <summary>
        /// TitulPredMenom
        /// </summary>
        public const string OidTitulPredMenom = "1.3.158.00165387.100.10.86";

        /// <summary>
        /// MeracieJednotkyPreZdravotnickuInformatiku
        /// </summary>
        public const string OidMeracieJednotkyPreZdravotnickuInformatiku = "1.3.158.00165387.100.10.87";

        /// <summary>
        /// SposobPodania
        /// </summary>
        public const string OidSposobPodania = "1.3.158.00165387.100.10.90";

        /// <summary>
        /// SposobUhradyZaDietetickePotraviny
        /// </summary>
        public const string OidSposobUhradyZaDietetickePotraviny = "1.3.158.00165387.100.10.91";

        /// <summary>
        /// SposobUhradyZaZdravotnickePomocky
        /// </summary>
        public const string OidSposobUhradyZaZdravotnickePomocky = "1.3.158.00165387.100.10.92";

        /// <summary>
        /// TypVzorkyAleboBiologickehoMaterialu
        /// </summary>
        public const string OidTypVzorkyAleboBiologickehoMaterialu = "1.3.158.00165387.100.10.93";

        /// <summary>
        /// ViazanostNaLekarskyPredpis
        /// </summary>
        public const string OidViazanostNaLekarskyPredpis = "1.3.158.00165387.100.10.94";

        /// <summary>
        /// ZasahoveUzemieAmbulancieZachrannejZdravotnejSluzby
        /// </summary>
        public const string OidZasahoveUzemieAmbulancieZachrannejZdravotnejSluzby = "1.3.158.00165387.100.10.95";

        /// <summary>
        /// SkupinyLimitovDietetickychPotravin
        /// </summary>
        public const string OidSkupinyLimitovDietetickychPotravin = "1.3.158.00165387.100.10.96";

        /// <summary>
        /// SposobUhradyZaLiek
        /// </summary>
        public const string OidSposobUhradyZaLiek = "1.3.158.00165387.100.10.104";

        /// <summary>
        /// IndikacnaSkupina
        /// </summary>
        public const string OidIndikacnaSkupina = "1.3.158.00165387.100.10.105";

        /// <summary>
        /// SkratkyVyrobcovDietetickychPotravin
        /// </summary>
        public const string OidSkratkyVyrobcovDietetickychPotravin = "1.3.158.00165387.100.10.112";

        /// <summary>
        /// TypyDoplnujucichInformacii
        /// </summary>
        public const string OidTypyDoplnujucichInformacii = "1.3.158.00165387.100.10.114";

        /// <summary>
        /// AnatomickeMiesta
        /// </summary>
        public const string OidAnatomickeMiesta = "1.3.158.00165387.100.10.115";

        /// <summary>
        /// DovodNevykonaniaOckovania
        /// </summary>
        public const string OidDovodNevykonaniaOckovania = "1.3.158.00165387.100.10.116";

        /// <summary>
        /// FazyMenstruacnehoCyklu
        /// </summary>
        public const string OidFazyMenstruacnehoCyklu = "1.3.158.00165387.100.10.117";

        /// <summary>
        /// KategoriaVysledkuLaboratornehoVysetrenia
        /// </summary>
        public const string OidKategoriaVysledkuLaboratornehoVysetrenia = "1.3.158.00165387.100.10.118";

        /// <summary>
        /// TypPlatitelaZaLaboratorneVysetrenie
        /// </summary>
        public const string OidTypPlatitelaZaLaboratorneVysetrenie = "1.3.158.00165387.100.10.119";

        /// <summary>
        /// ReakciePoOckovani
        /// </summary>
        public const string OidReakciePoOckovani = "1.3.158.00165387.100.10.120";

        /// <summary>
        /// SposobOdberuLaboratornejVzorky
        /// </summary>
        public const string OidSposobOdberuLaboratornejVzorky = "1.3.158.00165387.100.10.121";

        /// <summary>
        /// TransportneObalyLaboratornejVzorky
        /// </summary>
        public const string OidTransportneObalyLaboratornejVzorky = "1.3.158.00165387.100.10.122";

        /// <summary>
        /// UrgentnostVysetrenia
        /// </summary>
        public const string OidUrgentnostVysetrenia = "1.3.158.00165387.100.10.123";

        /// <summary>
        /// SkratkyDrzitelovRozhodnutiaORegistraciiLiekuSkratkyVyrobcov
        /// </summary>
        public const string OidSkratkyDrzitelovRozhodnutiaORegistraciiLiekuSkratkyVyrobcov = "1.3.158.00165387.100.10.124";

        /// <summary>
        /// SkratkyVyrobcovZdravotnickychPomocok
        /// </summary>
        public const string OidSkratkyVyrobcovZdravotnickychPomocok = "1.3.158.00165387.100.10.125";

        /// <summary>
        /// DruhZdravotnickychPomocokAImplantatov
        /// </summary>
        public const string OidDruhZdravotnickychPomocokAImplantatov = "1.3.158.00165387.100.10.126";

        /// <summary>
        /// MetodyMeraniaKrvnehoTlaku
        /// </summary>
        public const string OidMetodyMeraniaKrvnehoTlaku = "1.3.158.00165387.100.10.132";

        /// <summary>
        /// AplikacnaFormaDietetickejPotraviny
        /// </summary>
        public const string OidAplikacnaFormaDietetickejPotraviny = "1.3.158.00165387.100.10.145";

        /// <summary>
        /// KodZriadovatelaPoskytovatelaZdravotnejStarostlivostiAInejOrganizacieVZdravotnictve
        /// </summary>
        public const string OidKodZriadovatelaPoskytovatelaZdravotnejStarostlivostiAInejOrganizacieVZdravotnictve = "1.3.158.00165387.100.10.149";

        /// <summary>
        /// PSC
        /// </summary>
        public const string OidPsc = "1.3.158.00165387.100.10.150";

        /// <summary>
        /// PravnyVztahZdravotnickehoPracovnika
        /// </summary>
        public const string OidPravnyVztahZdravotnickehoPracovnika = "1.3.158.00165387.100.10.151";

        /// <summary>
        /// TypIndikatoraKvality
        /// </summary>
        public const string OidTypIndikatoraKvality = "1.3.158.00165387.100.10.155";

        /// <summary>
        /// OblastiIndikatoraKvality
        /// </summary>
        public const string OidOblastiIndikatoraKvality = "1.3.158.00165387.100.10.156";

        /// <summary>
        /// NespravnySposobZivotospravyZivotnyStyl
        /// </summary>
        public const string OidNespravnySposobZivotospravyZivotnyStyl = "1.3.158.00165387.100.10.157";

        /// <summary>
        /// Alergeny
        /// </summary>
        public const string OidAlergeny = "1.3.158.00165387.100.10.158";

        /// <summary>
        /// PrejavNeziaducichReakcii
        /// </summary>
        public const string OidPrejavNeziaducichReakcii = "1.3.158.00165387.100.10.159";

        /// <summary>
        /// ZoznamKomponentov
        /// </summary>
        public const string OidZoznamKomponentov = "1.3.158.00165387.100.10.161";

        /// <summary>
        /// OriginalitaLieku
        /// </summary>
        public const string OidOriginalitaLieku = "1.3.158.00165387.100.10.164";

        /// <summary>
        /// SposobUrceniaDatumuPorodu
        /// </summary>
        public const string OidSposobUrceniaDatumuPorodu = "1.3.158.00165387.100.10.171";

        /// <summary>
        /// ZakladnaJednotkaPreZdravotnickuInformatiku
        /// </summary>
        public const string OidZakladnaJednotkaPreZdravotnickuInformatiku = "1.3.158.00165387.100.10.188";

        /// <summary>
        /// TypJednotkyPreZdravotnickuInformatiku
        /// </summary>
        public const string OidTypJednotkyPreZdravotnickuInformatiku = "1.3.158.00165387.100.10.189";

        /// <summary>
        /// PredponaPreZdravotnickuInformatiku
        /// </summary>
        public const string OidPredponaPreZdravotnickuInformatiku = "1.3.158.00165387.100.10.190";

        /// <summary>
        /// KonverziaJednotkyPreZdravotnickuInformatiku
        /// </summary>
        public const string OidKonverziaJednotkyPreZdravotnickuInformatiku = "1.3.158.00165387.100.10.191";

        /// <summary>
        /// SkupinyLiekovejFormy
        /// </summary>
        public const string OidSkupinyLiekovejFormy = "1.3.158.00165387.100.10.197";

        /// <summary>
        /// FarmaceutickaSurovina
        /// </summary>
        public const string OidFarmaceutickaSurovina = "1.3.158.00165387.100.10.198";

        /// <summary>
        /// TypDoplnujucehoUdajaKontraindikacie
        /// </summary>
        public const string OidTypDoplnujucehoUdajaKontraindikacie = "1.3.158.00165387.100.10.201";

        /// <summary>
        /// HodnotenieInterakcie
        /// </summary>
        public const string OidHodnotenieInterakcie = "1.3.158.00165387.100.10.202";

        /// <summary>
        /// HodnotenieKontraindikacie
        /// </summary>
        public const string OidHodnotenieKontraindikacie = "1.3.158.00165387.100.10.203";

        /// <summary>
        /// KvalitaZdroja
        /// </summary>
        public const string OidKvalitaZdroja = "1.3.158.00165387.100.10.204";

        /// <summary>
        /// JednotkaMeny
        /// </summary>
        public const string OidJednotkaMeny = "1.3.158.00165387.100.10.205";

        /// <summary>
        /// TypDavkovania
        /// </summary>
        public const string OidTypDavkovania = "1.3.158.00165387.100.10.206";

        /// <summary>
        /// TypDoplnujucehoUdajaInterakcie
        /// </summary>
        public const string OidTypDoplnujucehoUdajaInterakcie = "1.3.158.00165387.100.10.207";

        /// <summary>
        /// TypLiekovejAlergie
        /// </summary>
        public const string OidTypLiekovejAlergie = "1.3.158.00165387.100.10.208";

        /// <summary>
        /// ZavaznostVarovaniaInterakcie
        /// </summary>
        public const string OidZavaznostVarovaniaInterakcie = "1.3.158.00165387.100.10.209";

        /// <summary>
        /// MernaJednotkaZdravotnickejPomocky
        /// </summary>
        public const string OidMernaJednotkaZdravotnickejPomocky = "1.3.158.00165387.100.10.211";

        /// <summary>
        /// TriedaZdravotnickejPomocky
        /// </summary>
        public const string OidTriedaZdravotnickejPomocky = "1.3.158.00165387.100.10.212";

        /// <summary>
        /// TypIdentifikacnehoPredmetu
        /// </summary>
        public const string OidTypIdentifikacnehoPredmetu = "1.3.158.00165387.100.10.213";

        /// <summary>
        /// PravnyZakladOdbornejSposobilostiZdravotnickehoPracovnika
        /// </summary>
        public const string OidPravnyZakladOdbornejSposobilostiZdravotnickehoPracovnika = "1.3.158.00165387.100.10.222";

        /// <summary>
        /// TypOdboruOdbornejSposobilostiZdravotnickehoPracovnika
        /// </summary>
        public const string OidTypOdboruOdbornejSposobilostiZdravotnickehoPracovnika = "1.3.158.00165387.100.10.223";

        /// <summary>
        /// TypStarostlivostiPriVykoneZdravotnickehoPovolania
        /// </summary>
        public const string OidTypStarostlivostiPriVykoneZdravotnickehoPovolania = "1.3.158.00165387.100.10.225";

        /// <summary>
        /// ZaradenieDoEvidencnehoPoctu
        /// </summary>
        public const string OidZaradenieDoEvidencnehoPoctu = "1.3.158.00165387.100.10.226";

        /// <summary>
        /// TitulPredMenomZdravotnickehoPracovnika
        /// </summary>
        public const string OidTitulPredMenomZdravotnickehoPracovnika = "1.3.158.00165387.100.10.228";

        /// <summary>
        /// TitulZaMenomZdravotnickehoPracovnika
        /// </summary>
        public const string OidTitulZaMenomZdravotnickehoPracovnika = "1.3.158.00165387.100.10.229";

        /// <summary>
        /// ProfesijnyTitulZdravotnickehoPracovnika
        /// </summary>
        public const string OidProfesijnyTitulZdravotnickehoPracovnika = "1.3.158.00165387.100.10.230";

        /// <summary>
        /// DruhLicencieZdravotnickehoPracovnika
        /// </summary>
        public const string OidDruhLicencieZdravotnickehoPracovnika = "1.3.158.00165387.100.10.231";

        /// <summary>
        /// DovodUkonceniaAPozastaveniaPlatnostiLicencie
        /// </summary>
        public const string OidDovodUkonceniaAPozastaveniaPlatnostiLicencie = "1.3.158.00165387.100.10.232";

        /// <summary>
        /// ZavaznostKontraindikacie
        /// </summary>
        public const string OidZavaznostKontraindikacie = "1.3.158.00165387.100.10.233";

        /// <summary>
        /// SpecifikaciaOdbornehoZastupcuPoskytovatelaZdravotnejStarostlivosti
        /// </summary>
        public const string OidSpecifikaciaOdbornehoZastupcuPoskytovatelaZdravotnejStarostlivosti = "1.3.158.00165387.100.10.235";

        /// <summary>
        /// TypZakonnehoZastupcu
        /// </summary>
        public const string OidTypZakonnehoZastupcu = "1.3.158.00165387.100.10.236";

        /// <summary>
        /// Indikacia
        /// </summary>
        public const string OidIndikacia = "1.3.158.00165387.100.10.237";

        /// <summary>
        /// EkonomickaCinnost
        /// </summary>
        public const string OidEkonomickaCinnost = "1.3.158.00165387.100.10.239";

        /// <summary>
        /// InstitucionalneSubsektoryEsu2010
        /// </summary>
        public const string OidInstitucionalneSubsektoryEsu2010 = "1.3.158.00165387.100.10.240";

        /// <summary>
        /// DruhVlastnictva
        /// </summary>
        public const string OidDruhVlastnictva = "1.3.158.00165387.100.10.241";

        /// <summary>
        /// OrganyUstrednejStatnejSpravy
        /// </summary>
        public const string OidOrganyUstrednejStatnejSpravy = "1.3.158.00165387.100.10.242";

        /// <summary>
        /// ObmedzenieSposobilostiNaPravneUkony
        /// </summary>
        public const string OidObmedzenieSposobilostiNaPravneUkony = "1.3.158.00165387.100.10.243";

        /// <summary>
        /// Mikroorganizmus
        /// </summary>
        public const string OidMikroorganizmus = "1.3.158.00165387.100.10.248";

        /// <summary>
        /// DostupnostLiekuVSr
        /// </summary>
        public const string OidDostupnostLiekuVSr = "1.3.158.00165387.100.10.249";

        /// <summary>
        /// DostupnostLiekuVLekarni
        /// </summary>
        public const string OidDostupnostLiekuVLekarni = "1.3.158.00165387.100.10.250";

        /// <summary>
        /// SposobPlatby
        /// </summary>
        public const string OidSposobPlatby = "1.3.158.00165387.100.10.251";

        /// <summary>
        /// SposobDorucenia
        /// </summary>
        public const string OidSposobDorucenia = "1.3.158.00165387.100.10.252";

        /// <summary>
        /// PlanovanaZdravotnaStarostlivostPodlaCakaciehoZoznamu
        /// </summary>
        public const string OidPlanovanaZdravotnaStarostlivostPodlaCakaciehoZoznamu = "1.3.158.00165387.100.10.253";

        /// <summary>
        /// TypKlinickehoUdaja
        /// </summary>
        public const string OidTypKlinickehoUdaja = "1.3.158.00165387.100.10.254";

        /// <summary>
        /// SesterskeDiagnozy
        /// </summary>
        public const string OidSesterskeDiagnozy = "1.3.158.00165387.100.10.255";

        /// <summary>
        /// ModalitaZobrazovaciehoVysetrenia
        /// </summary>
        public const string OidModalitaZobrazovaciehoVysetrenia = "1.3.158.00165387.100.10.256";

        /// <summary>
        /// DovodPristupuKZdravotnejDokumentacii
        /// </summary>
        public const string OidDovodPristupuKZdravotnejDokumentacii = "1.3.158.00165387.100.10.257";

        /// <summary>
        /// DovodPravocnejNeschopnosti
        /// </summary>
        public const string OidDovodPravocnejNeschopnosti = "1.3.158.00165387.100.10.265";

        /// <summary>
        /// ObjednanieDovodUkoncenia
        /// </summary>
        public const string OidObjednanieDovodUkoncenia = "1.3.158.00165387.100.10.323";

        /// <summary>
        /// ObjednanieVysetrenie
        /// </summary>
        public const string OidObjednanieVysetrenie = "1.3.158.00165387.100.10.324";

        /// <summary>
        /// Pacientský sumár
        /// </summary>
        public const string OidPacientskySumar = "1.3.158.00165387.100.50.40";

        /// <summary>
        /// Kontaktne udaje
        /// </summary>
        public const string OidPsKontaktneUdaje = "1.3.158.00165387.100.50.200";

        /// <summary>
        /// Sociálna anamnéza, abúzus
        /// </summary>
        public const string OidPsSocialnaAnamnezaAbuzus = "1.3.158.00165387.100.50.40.10";

        /// <summary>
        /// Chirurgický výkon
        /// </summary>
        public const string OidPsChirurgickyVykon = "1.3.158.00165387.100.50.40.20";

        /// <summary>
        /// Krvná skupina
        /// </summary>
        public const string OidPsKrvnaSkupina = "1.3.158.00165387.100.50.40.30";

        /// <summary>
        /// Krvný tlak
        /// </summary>
        public const string OidPsKrvnyTlak = "1.3.158.00165387.100.50.40.40";

        /// <summary>
        /// Nežiaduca reakcia
        /// </summary>
        public const string OidPsNeziaducaReakcia = "1.3.158.00165387.100.50.40.50";

        /// <summary>
        /// Pôrodnícka anamnéza
        /// </summary>
        public const string OidPsPorodnickaAnamneza = "1.3.158.00165387.100.50.40.60";

        /// <summary>
        /// Terapeutické odporúčanie
        /// </summary>
        public const string OidPsTerapeutickeOdporucanie = "1.3.158.00165387.100.50.40.70";

        /// <summary>
        /// Terapeutický plán
        /// </summary>
        public const string OidPsTerapeutickyPlan = "1.3.158.00165387.100.50.40.80";

        /// <summary>
        /// Vitálne hodnoty
        /// </summary>
        public const string OidPsVitalneHodnoty = "1.3.158.00165387.100.50.40.90";

        /// <summary>
        /// Zdravotnícka pomôcka
        /// </summary>
        public const string OidPsZdravotnickaPomocka = "1.3.158.00165387.100.50.40.100";

        /// <summary>
        /// Zdravotné obmedzenie
        /// </summary>
        public const string OidPsZdravotneObmedzenie = "1.3.158.00165387.100.50.40.110";

        /// <summary>
        /// Zdravotný problém
        /// </summary>
        public const string OidPsZdravotnyProblem = "1.3.158.00165387.100.50.40.120";

        /// <summary>
        /// Reakcia na očkovanie
        /// </summary>
        public const string OidReakciaNaOckovanie = "1.3.158.00165387.100.60.30";

        /// <summary>
        /// Záznam o očkovaní
        /// </summary>
        public const string OidZaznamOOckovani = "1.3.158.00165387.100.60.50";

        /// <summary>
        /// Záznam o zobrazovacom vyšetrení
        /// </summary>
        public const string OidZaznamOZobrazovacomVysetreni = "1.3.158.00165387.100.60.80";

        /// <summary>
        /// Záznam o odbornom vyšetrení
        /// </summary>
        public const string OidZaznamOOdbornomVysetreni = "1.3.158.00165387.100.60.90";

        /// <summary>
        /// Lekárska prepúšťacia správa
        /// </summary>
        public const string OidLekarskaPrepustaciaSprava = "1.3.158.00165387.100.60.100";

        /// <summary>
        /// Výmenný lístok
        /// </summary>
        public const string OidVymennyListok = "1.3.158.00165387.100.60.110";

        /// <summary>
        /// Restrikčný záznam
        /// </summary>
        public const string OidRestrikcnyZaznam = "1.3.158.00165387.100.60.200";

        /// <summary>
        /// Zdravotnícka pomôcka
        /// </summary>
        public const string OidZdravotnickaPomocka = "1.3.158.00165387.100.40.10";

        /// <summary>
        /// Dietetikum
        /// </summary>
        public const string OidDietetikum = "1.3.158.00165387.100.40.30";

        /// <summary>
        /// Liek
        /// </summary>
        public const string OidLiek = "1.3.158.00165387.100.40.50";

        /// <summary>
        /// Zdravotná poisťovňa
        /// </summary>
        public const string OidZp = "1.3.158.00165387.100.40.60";

        /// <summary>
        /// Zdravotná poisťovňa
        /// </summary>
        public const string OidZdravotnaPoistovna = "1.3.158.00165387.100.40.60";

        /// <summary>
        /// Pobočka zdravotnej poisťovne
        /// </summary>
        public const string OidZpPobocka = "1.3.158.00165387.100.40.65";

        /// <summary>
        /// Has the same value as OidZpPobocka and no summary of its own. Both dictionaries use this
        /// name, not the short one. Equal string literals compare equal, so
        /// GetJruzTypeFromOid(OidZpPobocka) still returns JruzType.ZdravotnaPoistovnaPobocka.
        /// Listing both names as keys in JruzTypeFromOid would make Dictionary.Add throw
        /// ArgumentException during static initialization. That would surface as
        /// TypeInitializationException on first use of any static field or method of this class.
        /// </summary>
        public const string OidZdravotnaPoistovnaPobocka = "1.3.158.00165387.100.40.65";

        /// <summary>
        /// Odborný útvar poskytovateľa zdravotnej starostlivosti
        /// </summary>
        public const string OidOupzs = "1.3.158.00165387.100.40.70";

        /// <summary>
        /// Odborný útvar
        /// </summary>
        public const string OidOdbornyUtvarPoskytovatelaZdravotnejStarostlivosti = "1.3.158.00165387.100.40.70";

        /// <summary>
        /// Poskytovateľ zdravotnej starostlivosti
        /// </summary>
        public const string OidPzs = "1.3.158.00165387.100.40.80";

        /// <summary>
        /// Poskytovateľ zdravotnej starostlivosti
        /// </summary>
        public const string OidPoskytovatelZdravotnejStarostlivosti = "1.3.158.00165387.100.40.80";

        /// <summary>
        /// Sociálne poistenie
        /// </summary>
        public const string OidSocialnePoistenie = "1.3.158.00165387.100.40.85";

        /// <summary>
        /// Zdravotnícky pracovník
        /// </summary>
        public const string OidZPr = "1.3.158.00165387.100.40.90";

        /// <summary>
        /// Zdravotnícky pracovník
        /// </summary>
        public const string OidZdravotnickyPracovnik = "1.3.158.00165387.100.40.90";

        /// <summary>
        /// Prijímateľ zdravotnej starostlivosti
        /// </summary>
        public const string OidPrZs = "1.3.158.00165387.100.40.100";

        /// <summary>
        /// Prijimatel zdravotnej starostlivosti
        /// </summary>
        public const string OidPrijimatelZdravotnejStarostlivosti = "1.3.158.00165387.100.40.100";

        /// <summary>
        /// Prijímateľ zdravotnej starostlivosti (EZKO)
        /// </summary>
        public const string OidPrZsEzko = "1.3.158.00165387.100.40.100_E2";

        /// <summary>
        /// Prijímateľ zdravotnej starostlivosti (EZKO)
        /// </summary>
        public const string OidPrijimatelZdravotnejStarostlivostiEzko = "1.3.158.00165387.100.40.100_E2";

        /// <summary>
        /// Rodné číslo prijímateľa zdravotnej starostlivosti
        /// </summary>
        public const string OidRcPrZs = "1.3.158.00165387.100.40.110";

        /// <summary>
        /// Rodné číslo prijimatela zdravotnej starostlivosti
        /// </summary>
        public const string OidRodneCisloPrijimatelaZdravotnejStarostlivosti = "1.3.158.00165387.100.40.110";

        /// <summary>
        /// Identifikačné číslo poistenca
        /// </summary>
        public const string OidIdentifikacneCisloPoistenca = "FO.ID.IdPoistencaZP";

        /// <summary>
        /// Medikačný záznam
        /// </summary>
        public const string OidMedikacnyZaznam = "1.3.158.00165387.100.70.10";

        /// <summary>
        /// Potvrdenie dočasnej práceneschopnosti
        /// </summary>
        public const string OidPotvrdenieDocasnejPraceneschopnosti = "1.3.158.00165387.100.40.400";
        #endregion Constants

        /// <summary>
        /// Returns the OID stored for the given member in OidFromJruzType. For example,
        /// JruzType.LiekovaForma gives OidLiekovaForma ("1.3.158.00165387.100.10.13"), and
        /// JruzType.Unspecified gives OidUnspecified. A member with no entry, or an integer cast to
        /// JruzType that names no member, never returns a value. It takes the logged EhException
        /// path, so callers converting arbitrary enum values must be ready for that exception.
        /// </summary>
        public static string GetOidFromJruzType(JruzType jruzType)
        {
            // The membership test comes first so that a missing key reaches the logged, coded
            // EhException below. Without it, the indexer would throw a bare KeyNotFoundException
            // instead.
            if (OidFromJruzType.ContainsKey(jruzType))
            {
                // This second lookup cannot miss. Nothing in this code writes to the dictionary
                // after initialization, so a key found by ContainsKey is still present.
                return OidFromJruzType[jruzType];
            }
            else
            {
                // The enum's ToString text is passed along with the code "EHC-10401" to build the
                // error. For a defined member this is the member name. For an undefined value such
                // as (JruzType)9999, it is the number itself, here "9999".
                var err = EhErrorManager.GetErrorFromCode("EHC-10401", jruzType.ToString());
                // Logging happens before the throw, so the message is written even if a caller
                // catches and discards the exception. The null-conditional call skips logging,
                // without failing, when Logger is null.
                Logger?.Error(err.Message);
                // Wraps the built error in EhException and passes false as the second argument.
                // Callers receive this exception, not a dictionary exception, for any unmapped
                // member.
                throw new EhException(err, false);
            }
        }

        /// <summary>
        /// Never throws for any string argument, including null. It returns the mapped member, or
        /// JruzType.Unspecified when the input is blank or not a key. Matching is exact.
        /// "1.3.158.00165387.100.10.13" gives JruzType.LiekovaForma. The same text with a trailing
        /// space passes the blank check but fails the lookup and gives Unspecified. An alias works
        /// through its shared value: OidPzs gives JruzType.PoskytovatelZdravotnejStarostlivosti.
        /// </summary>
        public static JruzType GetJruzTypeFromOid(string oid)
        {
            // The && short-circuits, so null, empty or whitespace-only input never reaches
            // ContainsKey. ContainsKey would throw ArgumentNullException for a null key. Input
            // that is not blank but has surrounding spaces is not trimmed here.
            if (!string.IsNullOrWhiteSpace(oid) && JruzTypeFromOid.ContainsKey(oid))
            {
                // A second lookup on a dictionary that nothing here changes, so the key found
                // above is still present. Aliased constants resolve here to the one member stored
                // under their shared value.
                return JruzTypeFromOid[oid];
            }
            else
            {
                // Blank input and unknown OIDs both land here with the same result and no logging.
                // A caller cannot tell them apart by the return value, unlike the enum-to-OID
                // direction, which logs and throws.
                return JruzType.Unspecified;
            }
        }

        /// <summary>
        /// Built by a collection initializer, which calls Add once per entry. Any duplicate OID
        /// string throws during static initialization, which is why only one name of each aliased
        /// pair appears. Keys use the default string comparer, which is ordinal and case-sensitive,
        /// so lookups must match the constant text exactly. That includes the non-dotted
        /// OidIdentifikacneCisloPoistenca value and the "_E2" suffix on the EZKO entry. Entry order
        /// has no effect on lookups. A new OID needs a constant, an entry here and a matching entry
        /// in OidFromJruzType.
        /// </summary>
        public static readonly IReadOnlyDictionary<string, JruzType> JruzTypeFromOid = new Dictionary<string, JruzType>()
        {
        { OidUnspecified, JruzType.Unspecified },
        { OidDovodPravocnejNeschopnosti, JruzType.DovodPravocnejNeschopnosti },
        { OidStavKategorizacie, JruzType.StavKategorizacie },
        { OidStavRegistracie, JruzType.StavRegistracie },
        { OidPovolenieViacnasobnejPreskripcie, JruzType.PovolenieViacnasobnejPreskripcie },
        { OidSkupinaOmamnychAPsychotropnychLatok, JruzType.SkupinaOmamnychAPsychotropnychLatok },
        { OidLiekovaForma, JruzType.LiekovaForma },
        { OidTypLiekovehoUpozornenia, JruzType.TypLiekovehoUpozornenia },
        { OidZoznamZdravotnickejTechniky, JruzType.ZoznamZdravotnickejTechniky },
        { OidZoznamDiagnoz, JruzType.ZoznamDiagnoz },
        { OidZoznamZdravotnychVykonov, JruzType.ZoznamZdravotnychVykonov },
        { OidFunkciaZdravotnickehoPracovnika, JruzType.FunkciaZdravotnickehoPracovnika },
        { OidTypKontaktnejOsoby, JruzType.TypKontaktnejOsoby },
        { OidOkolnostiMeraniaKrvnehoTlaku, JruzType.OkolnostiMeraniaKrvnehoTlaku },
        { OidDovodUkonceniaADocasnehoPozastaveniaRegistracie, JruzType.DovodUkonceniaADocasnehoPozastaveniaRegistracie },
        { OidCharakterOckovania, JruzType.CharakterOckovania },
        { OidZdravotnickaOdbornost, JruzType.ZdravotnickaOdbornost },
        { OidDruhOckovani, JruzType.DruhOckovani },
        { OidTypOckovania, JruzType.TypOckovania },
        { OidDruhOdbornejCinnosti, JruzType.DruhOdbornejCinnosti },
        { OidDruhZariadeniaVZdravotnictve, JruzType.DruhZariadeniaVZdravotnictve },
        { OidOdborneZameranieVZariadeni, JruzType.OdborneZameranieVZariadeni },
        { OidZdravotnickePovolanie, JruzType.ZdravotnickePovolanie },
        { OidOrganPrislusnyNaVydanieRozhodnutiaVZdravotnictve, JruzType.OrganPrislusnyNaVydanieRozhodnutiaVZdravotnictve },
        { OidPravnaFormaOrganizacie, JruzType.PravnaFormaOrganizacie },
        { OidSamospravnyKraj, JruzType.SamospravnyKraj },
        { OidLokalnaStatistickaUzemnaJednotka1Okres, JruzType.LokalnaStatistickaUzemnaJednotka1Okres },
        { OidLokalnaStatistickaUzemnaJednotka2Obec, JruzType.LokalnaStatistickaUzemnaJednotka2Obec },
        { OidKrajinaOsn, JruzType.KrajinaOsn },
        { OidLaboratornePolozky, JruzType.LaboratornePolozky },
        { OidIdentifikator, JruzType.Identifikator },
        { OidPribuzenskyStav, JruzType.PribuzenskyStav },
        { OidPohlavie, JruzType.Pohlavie },
        { OidRodinnyStav, JruzType.RodinnyStav },
        { OidExistencnyStav, JruzType.ExistencnyStav },
        { OidDruhyNeziaducichReakcii, JruzType.DruhyNeziaducichReakcii },
        { OidTitulZaMenom, JruzType.TitulZaMenom },
        { OidTypZainteresovanejOsoby, JruzType.TypZainteresovanejOsoby },
        { OidTypyKrvnychSkupin, JruzType.TypyKrvnychSkupin },
        { OidTypPlatitelaZdravotnehoPoistenia, JruzType.TypPlatitelaZdravotnehoPoistenia },
        { OidDovodUkonceniaZdravotnehoPoistenia, JruzType.DovodUkonceniaZdravotnehoPoistenia },
        { OidDruhAdresy, JruzType.DruhAdresy },
        { OidTypTelefonnehoCisla, JruzType.TypTelefonnehoCisla },
        { OidTypZdravotnehoPoistenia, JruzType.TypZdravotnehoPoistenia },
        { OidAnatomickoTerapeutickoChemickyKlasifikacnySystem, JruzType.AnatomickoTerapeutickoChemickyKlasifikacnySystem },
        { OidTitulPredMenom, JruzType.TitulPredMenom },
        { OidMeracieJednotkyPreZdravotnickuInformatiku, JruzType.MeracieJednotkyPreZdravotnickuInformatiku },
        { OidSposobPodania, JruzType.SposobPodania },
        { OidSposobUhradyZaDietetickePotraviny, JruzType.SposobUhradyZaDietetickePotraviny },
        { OidSposobUhradyZaZdravotnickePomocky, JruzType.SposobUhradyZaZdravotnickePomocky },
        { OidTypVzorkyAleboBiologickehoMaterialu, JruzType.TypVzorkyAleboBiologickehoMaterialu },
        { OidViazanostNaLekarskyPredpis, JruzType.ViazanostNaLekarskyPredpis },
        { OidZasahoveUzemieAmbulancieZachrannejZdravotnejSluzby, JruzType.ZasahoveUzemieAmbulancieZachrannejZdravotnejSluzby },
        { OidSkupinyLimitovDietetickychPotravin, JruzType.SkupinyLimitovDietetickychPotravin },
        { OidSposobUhradyZaLiek, JruzType.SposobUhradyZaLiek },
        { OidIndikacnaSkupina, JruzType.IndikacnaSkupina },
        { OidSkratkyVyrobcovDietetickychPotravin, JruzType.SkratkyVyrobcovDietetickychPotravin },
        { OidTypyDoplnujucichInformacii, JruzType.TypyDoplnujucichInformacii },
        { OidAnatomickeMiesta, JruzType.AnatomickeMiesta },
        { OidDovodNevykonaniaOckovania, JruzType.DovodNevykonaniaOckovania },
        { OidFazyMenstruacnehoCyklu, JruzType.FazyMenstruacnehoCyklu },
        { OidKategoriaVysledkuLaboratornehoVysetrenia, JruzType.KategoriaVysledkuLaboratornehoVysetrenia },
        { OidTypPlatitelaZaLaboratorneVysetrenie, JruzType.TypPlatitelaZaLaboratorneVysetrenie },
        { OidReakciePoOckovani, JruzType.ReakciePoOckovani },
        { OidSposobOdberuLaboratornejVzorky, JruzType.SpsobOdberuLaboratornejVzorky },
        { OidTransportneObalyLaboratornejVzorky, JruzType.TransportneObalyLaboratornejVzorky },
        { OidUrgentnostVysetrenia, JruzType.UrgentnostVysetrenia },
        { OidSkratkyDrzitelovRozhodnutiaORegistraciiLiekuSkratkyVyrobcov, JruzType.SkratkyDrzitelovRozhodnutiaORegistraciiLiekuSkratkyVyrobcov },
        { OidSkratkyVyrobcovZdravotnickychPomocok, JruzType.SkratkyVyrobcovZdravotnickychPomocok },
        { OidDruhZdravotnickychPomocokAImplantatov, JruzType.DruhZdravotnickychPomocokAImplantatov },
        { OidMetodyMeraniaKrvnehoTlaku, JruzType.MetodyMeraniaKrvnehoTlaku },
        { OidAplikacnaFormaDietetickejPotraviny, JruzType.AplikacnaFormaDietetickejPotraviny },
        { OidKodZriadovatelaPoskytovatelaZdravotnejStarostlivostiAInejOrganizacieVZdravotnictve, JruzType.KodZriadovatelaPoskytovatelaZdravotnejStarostlivostiAInejOrganizacieVZdravotnictve },
        { OidPsc, JruzType.Psc },
        { OidPravnyVztahZdravotnickehoPracovnika, JruzType.PravnyVztahZdravotnickehoPracovnika },
        { OidTypIndikatoraKvality, JruzType.TypIndikatoraKvality },
        { OidOblastiIndikatoraKvality, JruzType.OblastiIndikatoraKvality },
        { OidNespravnySposobZivotospravyZivotnyStyl, JruzType.NespravnySposobZivotospravyZivotnyStyl },
        { OidAlergeny, JruzType.Alergeny },
        { OidPrejavNeziaducichReakcii, JruzType.PrejavNeziaducichReakcii },
        { OidZoznamKomponentov, JruzType.ZoznamKomponentov },
        { OidOriginalitaLieku, JruzType.OriginalitaLieku },
        { OidSposobUrceniaDatumuPorodu, JruzType.SposobUrceniaDatumuPorodu },
        { OidZakladnaJednotkaPreZdravotnickuInformatiku, JruzType.ZakladnaJednotkaPreZdravotnickuInformatiku },
        { OidTypJednotkyPreZdravotnickuInformatiku, JruzType.TypJednotkyPreZdravotnickuInformatiku },
        { OidPredponaPreZdravotnickuInformatiku, JruzType.PredponaPreZdravotnickuInformatiku },
        { OidKonverziaJednotkyPreZdravotnickuInformatiku, JruzType.KonverziaJednotkyPreZdravotnickuInformatiku },
        { OidSkupinyLiekovejFormy, JruzType.SkupinyLiekovejFormy },
        { OidFarmaceutickaSurovina, JruzType.FarmaceutickaSurovina },
        { OidTypDoplnujucehoUdajaKontraindikacie, JruzType.TypDoplnujucehoUdajaKontraindikacie },
        { OidHodnotenieInterakcie, JruzType.HodnotenieInterakcie },
        { OidHodnotenieKontraindikacie, JruzType.HodnotenieKontraindikacie },
        { OidKvalitaZdroja, JruzType.KvalitaZdroja },
        { OidJednotkaMeny, JruzType.JednotkaMeny },
        { OidTypDavkovania, JruzType.TypDavkovania },
        { OidTypDoplnujucehoUdajaInterakcie, JruzType.TypDoplnujucehoUdajaInterakcie },
        { OidTypLiekovejAlergie, JruzType.TypLiekovejAlergie },
        { OidZavaznostVarovaniaInterakcie, JruzType.ZavaznostVarovaniaInterakcie },
        { OidMernaJednotkaZdravotnickejPomocky, JruzType.MernaJednotkaZdravotnickejPomocky },
        { OidTriedaZdravotnickejPomocky, JruzType.TriedaZdravotnickejPomocky },
        { OidTypIdentifikacnehoPredmetu, JruzType.TypIdentifikacnehoPredmetu },
        { OidPravnyZakladOdbornejSposobilostiZdravotnickehoPracovnika, JruzType.PravnyZakladOdbornejSposobilostiZdravotnickehoPracovnika },
        { OidTypOdboruOdbornejSposobilostiZdravotnickehoPracovnika, JruzType.TypOdboruOdbornejSposobilostiZdravotnickehoPracovnika },
        { OidTypStarostlivostiPriVykoneZdravotnickehoPovolania, JruzType.TypStarostlivostiPriVykoneZdravotnickehoPovolania },
        { OidZaradenieDoEvidencnehoPoctu, JruzType.ZaradenieDoEvidencnehoPoctu },
        { OidTitulPredMenomZdravotnickehoPracovnika, JruzType.TitulPredMenomZdravotnickehoPracovnika },
        { OidTitulZaMenomZdravotnickehoPracovnika, JruzType.TitulZaMenomZdravotnickehoPracovnika },
        { OidProfesijnyTitulZdravotnickehoPracovnika, JruzType.ProfesijnyTitulZdravotnickehoPracovnika },
        { OidDruhLicencieZdravotnickehoPracovnika, JruzType.DruhLicencieZdravotnickehoPracovnika },
        { OidDovodUkonceniaAPozastaveniaPlatnostiLicencie, JruzType.DovodUkonceniaAPozastaveniaPlatnostiLicencie },
        { OidZavaznostKontraindikacie, JruzType.ZavaznostKontraindikacie },
        { OidSpecifikaciaOdbornehoZastupcuPoskytovatelaZdravotnejStarostlivosti, JruzType.SpecifikaciaOdbornehoZastupcuPoskytovatelaZdravotnejStarostlivosti },
        { OidTypZakonnehoZastupcu, JruzType.TypZakonnehoZastupcu },
        { OidIndikacia, JruzType.Indikacia },
        { OidEkonomickaCinnost, JruzType.EkonomickaCinnost },
        { OidInstitucionalneSubsektoryEsu2010, JruzType.InstitucionalneSubsektoryEsu2010 },
        { OidDruhVlastnictva, JruzType.DruhVlastnictva },
        { OidOrganyUstrednejStatnejSpravy, JruzType.OrganyUstrednejStatnejSpravy },
        { OidObmedzenieSposobilostiNaPravneUkony, JruzType.ObmedzenieSposobilostiNaPravneUkony },
        { OidMikroorganizmus, JruzType.Mikroorganizmus },
        { OidDostupnostLiekuVSr, JruzType.DostupnostLiekuVSr },
        { OidDostupnostLiekuVLekarni, JruzType.DostupnostLiekuVLekarni },
        { OidSposobPlatby, JruzType.SposobPlatby },
        { OidSposobDorucenia, JruzType.SposobDorucenia },
        { OidPlanovanaZdravotnaStarostlivostPodlaCakaciehoZoznamu, JruzType.PlanovanaZdravotnaStarostlivostPodlaCakaciehoZoznamu },
        { OidTypKlinickehoUdaja, JruzType.TypKlinickehoUdaja },
        { OidSesterskeDiagnozy, JruzType.SesterskeDiagnozy },
        { OidModalitaZobrazovaciehoVysetrenia, JruzType.ModalitaZobrazovaciehoVysetrenia },
        { OidDovodPristupuKZdravotnejDokumentacii, JruzType.DovodPristupuKZdravotnejDokumentacii },
        { OidObjednanieDovodUkoncenia, JruzType.ObjednanieDovodUkoncenia },
        { OidObjednanieVysetrenie, JruzType.ObjednanieVysetrenie },
        { OidEhrSystem, JruzType.EhrSystem },
        { OidZdravotnickaPomocka, JruzType.ZdravotnickaPomocka },
        { OidDietetikum, JruzType.Dietetikum },
        { OidLiek, JruzType.Liek },
        { OidZdravotnaPoistovna, JruzType.ZdravotnaPoistovna },
        { OidZdravotnaPoistovnaPobocka, JruzType.ZdravotnaPoistovnaPobocka },
        { OidOdbornyUtvarPoskytovatelaZdravotnejStarostlivosti, JruzType.OdbornyUtvarPoskytovatelaZdravotnejStarostlivosti },
        { OidPoskytovatelZdravotnejStarostlivosti, JruzType.PoskytovatelZdravotnejStarostlivosti },
        { OidSocialnePoistenie, JruzType.SocialnePoistenie },
        { OidZdravotnickyPracovnik, JruzType.ZdravotnickyPracovnik },
        { OidPrijimatelZdravotnejStarostlivosti, JruzType.PrijimatelZdravotnejStarostlivosti },
        { OidPrijimatelZdravotnejStarostlivostiEzko, JruzType.PrijimatelZdravotnejStarostlivostiEzko },
        { OidRodneCisloPrijimatelaZdravotnejStarostlivosti, JruzType.RodneCisloPrijimatelaZdravotnejStarostlivosti },
        { OidReakciaNaOckovanie, JruzType.ReakciaNaOckovanie },
        { OidZaznamOOckovani, JruzType.ZaznamOOckovani },
        { OidMedikacnyZaznam, JruzType.MedikacnyZaznam },
        { OidZaznamOOdbornomVysetreni, JruzType.ZaznamOOdbornomVysetreni },
        { OidLekarskaPrepustaciaSprava, JruzType.LekarskaPrepustaciaSprava },
        { OidZaznamOZobrazovacomVysetreni, JruzType.ZaznamOZobrazovacomVysetreni },
        { OidVymennyListok, JruzType.VymennyListok },
        { OidRestrikcnyZaznam, JruzType.RestrikcnyZaznam },
        { OidPacientskySumar, JruzType.PacientskySumar },
        { OidPsKontaktneUdaje, JruzType.PsKontaktneUdaje },
        { OidPsSocialnaAnamnezaAbuzus, JruzType.PsSocialnaAnamnezaAbuzus },
        { OidPsChirurgickyVykon, JruzType.PsChirurgickyVykon },
        { OidPsKrvnaSkupina, JruzType.PsKrvnaSkupina },
        { OidPsKrvnyTlak, JruzType.PsKrvnyTlak },
        { OidPsNeziaducaReakcia, JruzType.PsNeziaducaReakcia },
        { OidPsPorodnickaAnamneza, JruzType.PsPorodnickaAnamneza },
        { OidPsTerapeutickeOdporucanie, JruzType.PsTerapeutickeOdporucanie },
        { OidPsTerapeutickyPlan, JruzType.PsTerapeutickyPlan },
        { OidPsVitalneHodnoty, JruzType.PsVitalneHodnoty },
        { OidPsZdravotnickaPomocka, JruzType.PsZdravotnickaPomocka },
        { OidPsZdravotneObmedzenie, JruzType.PsZdravotneObmedzenie },
        { OidPsZdravotnyProblem, JruzType.PsZdravotnyProblem },
        { OidPotvrdenieDocasnejPraceneschopnosti, JruzType.PotvrdeniePracovnejNeschopnosti },
        { OidIdentifikacneCisloPoistenca, JruzType.IdentifikacneCisloPoistenca }
        };

        /// <summary>
        /// Holds the same pairs as JruzTypeFromOid in reverse, which lets each mapped member
        /// survive a round trip. For example, JruzType.LiekovaForma gives
        /// "1.3.158.00165387.100.10.13", which maps back to JruzType.LiekovaForma.
        /// GetOidFromJruzType reads only this table, so any JruzType member left out here throws
        /// there. A repeated enum key would throw from Add during static initialization, just as a
        /// repeated string key does in the other table.
        /// </summary>
        public static readonly IReadOnlyDictionary<JruzType, string> OidFromJruzType = new Dictionary<JruzType, string>()
        {
            { JruzType.Unspecified, OidUnspecified },
            { JruzType.StavKategorizacie, OidStavKategorizacie },
            { JruzType.StavRegistracie, OidStavRegistracie },
            { JruzType.PovolenieViacnasobnejPreskripcie, OidPovolenieViacnasobnejPreskripcie },
            { JruzType.SkupinaOmamnychAPsychotropnychLatok, OidSkupinaOmamnychAPsychotropnychLatok },
            { JruzType.LiekovaForma, OidLiekovaForma },
            { JruzType.TypLiekovehoUpozornenia, OidTypLiekovehoUpozornenia },
            { JruzType.ZoznamZdravotnickejTechniky, OidZoznamZdravotnickejTechniky },
            { JruzType.ZoznamDiagnoz, OidZoznamDiagnoz },
            { JruzType.ZoznamZdravotnychVykonov, OidZoznamZdravotnychVykonov },
            { JruzType.FunkciaZdravotnickehoPracovnika, OidFunkciaZdravotnickehoPracovnika },
            { JruzType.TypKontaktnejOsoby, OidTypKontaktnejOsoby },
            { JruzType.OkolnostiMeraniaKrvnehoTlaku, OidOkolnostiMeraniaKrvnehoTlaku },
            { JruzType.DovodUkonceniaADocasnehoPozastaveniaRegistracie, OidDovodUkonceniaADocasnehoPozastaveniaRegistracie },
            { JruzType.CharakterOckovania, OidCharakterOckovania },
            { JruzType.ZdravotnickaOdbornost, OidZdravotnickaOdbornost },
            { JruzType.DruhOckovani, OidDruhOckovani },
            { JruzType.TypOckovania, OidTypOckovania },
            { JruzType.DruhOdbornejCinnosti, OidDruhOdbornejCinnosti },
            { JruzType.DruhZariadeniaVZdravotnictve, OidDruhZariadeniaVZdravotnictve },
            { JruzType.OdborneZameranieVZariadeni, OidOdborneZameranieVZariadeni },
            { JruzType.ZdravotnickePovolanie, OidZdravotnickePovolanie },
            { JruzType.OrganPrislusnyNaVydanieRozhodnutiaVZdravotnictve, OidOrganPrislusnyNaVydanieRozhodnutiaVZdravotnictve },
            { JruzType.PravnaFormaOrganizacie, OidPravnaFormaOrganizacie },
            { JruzType.SamospravnyKraj, OidSamospravnyKraj },
            { JruzType.LokalnaStatistickaUzemnaJednotka1Okres, OidLokalnaStatistickaUzemnaJednotka1Okres },
            { JruzType.LokalnaStatistickaUzemnaJednotka2Obec, OidLokalnaStatistickaUzemnaJednotka2Obec },
            { JruzType.KrajinaOsn, OidKrajinaOsn },
            { JruzType.LaboratornePolozky, OidLaboratornePolozky },
            { JruzType.Identifikator, OidIdentifikator },
            { JruzType.PribuzenskyStav, OidPribuzenskyStav },
            { JruzType.Pohlavie, OidPohlavie },
            { JruzType.RodinnyStav, OidRodinnyStav },
            { JruzType.ExistencnyStav, OidExistencnyStav },
            { JruzType.DruhyNeziaducichReakcii, OidDruhyNeziaducichReakcii },
            { JruzType.TitulZaMenom, OidTitulZaMenom },
            { JruzType.TypZainteresovanejOsoby, OidTypZainteresovanejOsoby },
            { JruzType.TypyKrvnychSkupin, OidTypyKrvnychSkupin },
            { JruzType.TypPlatitelaZdravotnehoPoistenia, OidTypPlatitelaZdravotnehoPoistenia },
            { JruzType.DovodUkonceniaZdravotnehoPoistenia, OidDovodUkonceniaZdravotnehoPoistenia },
            { JruzType.DruhAdresy, OidDruhAdresy },
            { JruzType.TypTelefonnehoCisla, OidTypTelefonnehoCisla },
            { JruzType.TypZdravotnehoPoistenia, OidTypZdravotnehoPoistenia },
            { JruzType.AnatomickoTerapeutickoChemickyKlasifikacnySystem, OidAnatomickoTerapeutickoChemickyKlasifikacnySystem },
            { JruzType.TitulPredMenom, OidTitulPredMenom },
            { JruzType.MeracieJednotkyPreZdravotnickuInformatiku, OidMeracieJednotkyPreZdravotnickuInformatiku },
            { JruzType.SposobPodania, OidSposobPodania },
            { JruzType.SposobUhradyZaDietetickePotraviny, OidSposobUhradyZaDietetickePotraviny },
            { JruzType.SposobUhradyZaZdravotnickePomocky, OidSposobUhradyZaZdravotnickePomocky },
            { JruzType.TypVzorkyAleboBiologickehoMaterialu, OidTypVzorkyAleboBiologickehoMaterialu },
            { JruzType.ViazanostNaLekarskyPredpis, OidViazanostNaLekarskyPredpis },
            { JruzType.ZasahoveUzemieAmbulancieZachrannejZdravotnejSluzby, OidZasahoveUzemieAmbulancieZachrannejZdravotnejSluzby },
            { JruzType.SkupinyLimitovDietetickychPotravin, OidSkupinyLimitovDietetickychPotravin },
            { JruzType.SposobUhradyZaLiek, OidSposobUhradyZaLiek },
            { JruzType.IndikacnaSkupina, OidIndikacnaSkupina },
            { JruzType.SkratkyVyrobcovDietetickychPotravin, OidSkratkyVyrobcovDietetickychPotravin },
            { JruzType.TypyDoplnujucichInformacii, OidTypyDoplnujucichInformacii },
            { JruzType.AnatomickeMiesta, OidAnatomickeMiesta },
            { JruzType.DovodNevykonaniaOckovania, OidDovodNevykonaniaOckovania },
            { JruzType.FazyMenstruacnehoCyklu, OidFazyMenstruacnehoCyklu },
            { JruzType.KategoriaVysledkuLaboratornehoVysetrenia, OidKategoriaVysledkuLaboratornehoVysetrenia },
            { JruzType.TypPlatitelaZaLaboratorneVysetrenie, OidTypPlatitelaZaLaboratorneVysetrenie },
            { JruzType.ReakciePoOckovani, OidReakciePoOckovani },
            { JruzType.SpsobOdberuLaboratornejVzorky, OidSposobOdberuLaboratornejVzorky },
            { JruzType.TransportneObalyLaboratornejVzorky, OidTransportneObalyLaboratornejVzorky },
            { JruzType.UrgentnostVysetrenia, OidUrgentnostVysetrenia },
            { JruzType.SkratkyDrzitelovRozhodnutiaORegistraciiLiekuSkratkyVyrobcov, OidSkratkyDrzitelovRozhodnutiaORegistraciiLiekuSkratkyVyrobcov },
            { JruzType.SkratkyVyrobcovZdravotnickychPomocok, OidSkratkyVyrobcovZdravotnickychPomocok },
            { JruzType.DruhZdravotnickychPomocokAImplantatov, OidDruhZdravotnickychPomocokAImplantatov },
            { JruzType.MetodyMeraniaKrvnehoTlaku, OidMetodyMeraniaKrvnehoTlaku },
            { JruzType.AplikacnaFormaDietetickejPotraviny, OidAplikacnaFormaDietetickejPotraviny },
            { JruzType.KodZriadovatelaPoskytovatelaZdravotnejStarostlivostiAInejOrganizacieVZdravotnictve, OidKodZriadovatelaPoskytovatelaZdravotnejStarostlivostiAInejOrganizacieVZdravotnictve },
            { JruzType.Psc, OidPsc },
            { JruzType.PravnyVztahZdravotnickehoPracovnika, OidPravnyVztahZdravotnickehoPracovnika },
            { JruzType.TypIndikatoraKvality, OidTypIndikatoraKvality },
            { JruzType.OblastiIndikatoraKvality, OidOblastiIndikatoraKvality },
            { JruzType.NespravnySposobZivotospravyZivotnyStyl, OidNespravnySposobZivotospravyZivotnyStyl },
            { JruzType.Alergeny, OidAlergeny },
            { JruzType.PrejavNeziaducichReakcii, OidPrejavNeziaducichReakcii },
            { JruzType.ZoznamKomponentov, OidZoznamKomponentov },
            { JruzType.OriginalitaLieku, OidOriginalitaLieku },
            { JruzType.SposobUrceniaDatumuPorodu, OidSposobUrceniaDatumuPorodu },
            { JruzType.ZakladnaJednotkaPreZdravotnickuInformatiku, OidZakladnaJednotkaPreZdravotnickuInformatiku },
            { JruzType.TypJednotkyPreZdravotnickuInformatiku, OidTypJednotkyPreZdravotnickuInformatiku },
            { JruzType.PredponaPreZdravotnickuInformatiku, OidPredponaPreZdravotnickuInformatiku },
            { JruzType.KonverziaJednotkyPreZdravotnickuInformatiku, OidKonverziaJednotkyPreZdravotnickuInformatiku },
            { JruzType.SkupinyLiekovejFormy, OidSkupinyLiekovejFormy },
            { JruzType.FarmaceutickaSurovina, OidFarmaceutickaSurovina },
            { JruzType.TypDoplnujucehoUdajaKontraindikacie, OidTypDoplnujucehoUdajaKontraindikacie },
            { JruzType.HodnotenieInterakcie, OidHodnotenieInterakcie },
            { JruzType.HodnotenieKontraindikacie, OidHodnotenieKontraindikacie },
            { JruzType.KvalitaZdroja, OidKvalitaZdroja },
            { JruzType.JednotkaMeny, OidJednotkaMeny },
            { JruzType.TypDavkovania, OidTypDavkovania },
            { JruzType.TypDoplnujucehoUdajaInterakcie, OidTypDoplnujucehoUdajaInterakcie },
            { JruzType.TypLiekovejAlergie, OidTypLiekovejAlergie },
            { JruzType.ZavaznostVarovaniaInterakcie, OidZavaznostVarovaniaInterakcie },
            { JruzType.MernaJednotkaZdravotnickejPomocky, OidMernaJednotkaZdravotnickejPomocky },
            { JruzType.TriedaZdravotnickejPomocky, OidTriedaZdravotnickejPomocky },
            { JruzType.TypIdentifikacnehoPredmetu, OidTypIdentifikacnehoPredmetu },
            { JruzType.PravnyZakladOdbornejSposobilostiZdravotnickehoPracovnika, OidPravnyZakladOdbornejSposobilostiZdravotnickehoPracovnika },
            { JruzType.TypOdboruOdbornejSposobilostiZdravotnickehoPracovnika, OidTypOdboruOdbornejSposobilostiZdravotnickehoPracovnika },
            { JruzType.TypStarostlivostiPriVykoneZdravotnickehoPovolania, OidTypStarostlivostiPriVykoneZdravotnickehoPovolania },
            { JruzType.ZaradenieDoEvidencnehoPoctu, OidZaradenieDoEvidencnehoPoctu },
            { JruzType.TitulPredMenomZdravotnickehoPracovnika, OidTitulPredMenomZdravotnickehoPracovnika },
            { JruzType.TitulZaMenomZdravotnickehoPracovnika, OidTitulZaMenomZdravotnickehoPracovnika },
            { JruzType.ProfesijnyTitulZdravotnickehoPracovnika, OidProfesijnyTitulZdravotnickehoPracovnika },
            { JruzType.DruhLicencieZdravotnickehoPracovnika, OidDruhLicencieZdravotnickehoPracovnika },
            { JruzType.DovodUkonceniaAPozastaveniaPlatnostiLicencie, OidDovodUkonceniaAPozastaveniaPlatnostiLicencie },
            { JruzType.ZavaznostKontraindikacie, OidZavaznostKontraindikacie },
            { JruzType.SpecifikaciaOdbornehoZastupcuPoskytovatelaZdravotnejStarostlivosti, OidSpecifikaciaOdbornehoZastupcuPoskytovatelaZdravotnejStarostlivosti },
            { JruzType.TypZakonnehoZastupcu, OidTypZakonnehoZastupcu },
            { JruzType.Indikacia, OidIndikacia },
            { JruzType.EkonomickaCinnost, OidEkonomickaCinnost },
            { JruzType.InstitucionalneSubsektoryEsu2010, OidInstitucionalneSubsektoryEsu2010 },
            { JruzType.DruhVlastnictva, OidDruhVlastnictva },
            { JruzType.OrganyUstrednejStatnejSpravy, OidOrganyUstrednejStatnejSpravy },
            { JruzType.ObmedzenieSposobilostiNaPravneUkony, OidObmedzenieSposobilostiNaPravneUkony },
            { JruzType.Mikroorganizmus, OidMikroorganizmus },
            { JruzType.DostupnostLiekuVSr, OidDostupnostLiekuVSr },
            { JruzType.DostupnostLiekuVLekarni, OidDostupnostLiekuVLekarni },
            { JruzType.SposobPlatby, OidSposobPlatby },
            { JruzType.SposobDorucenia, OidSposobDorucenia },
            { JruzType.PlanovanaZdravotnaStarostlivostPodlaCakaciehoZoznamu, OidPlanovanaZdravotnaStarostlivostPodlaCakaciehoZoznamu },
            { JruzType.TypKlinickehoUdaja, OidTypKlinickehoUdaja },
            { JruzType.SesterskeDiagnozy, OidSesterskeDiagnozy },
            { JruzType.ModalitaZobrazovaciehoVysetrenia, OidModalitaZobrazovaciehoVysetrenia },
            { JruzType.DovodPristupuKZdravotnejDokumentacii, OidDovodPristupuKZdravotnejDokumentacii },
            { JruzType.DovodPravocnejNeschopnosti, OidDovodPravocnejNeschopnosti },
            { JruzType.ObjednanieDovodUkoncenia, OidObjednanieDovodUkoncenia },
            { JruzType.ObjednanieVysetrenie, OidObjednanieVysetrenie },
            { JruzType.EhrSystem, OidEhrSystem },
            { JruzType.ZdravotnickaPomocka, OidZdravotnickaPomocka },
            { JruzType.Dietetikum, OidDietetikum },
            { JruzType.Liek, OidLiek },
            { JruzType.ZdravotnaPoistovna, OidZdravotnaPoistovna },
            { JruzType.ZdravotnaPoistovnaPobocka, OidZdravotnaPoistovnaPobocka },
            { JruzType.OdbornyUtvarPoskytovatelaZdravotnejStarostlivosti, OidOdbornyUtvarPoskytovatelaZdravotnejStarostlivosti },
            { JruzType.PoskytovatelZdravotnejStarostlivosti, OidPoskytovatelZdravotnejStarostlivosti },
            { JruzType.SocialnePoistenie, OidSocialnePoistenie },
            { JruzType.ZdravotnickyPracovnik, OidZdravotnickyPracovnik },
            { JruzType.PrijimatelZdravotnejStarostlivosti, OidPrijimatelZdravotnejStarostlivosti },
            { JruzType.PrijimatelZdravotnejStarostlivostiEzko, OidPrijimatelZdravotnejStarostlivostiEzko },
            { JruzType.RodneCisloPrijimatelaZdravotnejStarostlivosti, OidRodneCisloPrijimatelaZdravotnejStarostlivosti },
            { JruzType.ReakciaNaOckovanie, OidReakciaNaOckovanie },
            { JruzType.ZaznamOOckovani, OidZaznamOOckovani },
            { JruzType.MedikacnyZaznam, OidMedikacnyZaznam },
            { JruzType.ZaznamOOdbornomVysetreni, OidZaznamOOdbornomVysetreni },
            { JruzType.LekarskaPrepustaciaSprava, OidLekarskaPrepustaciaSprava },
            { JruzType.ZaznamOZobrazovacomVysetreni, OidZaznamOZobrazovacomVysetreni },
            { JruzType.VymennyListok, OidVymennyListok },
            { JruzType.RestrikcnyZaznam, OidRestrikcnyZaznam },
            { JruzType.PacientskySumar, OidPacientskySumar },
            { JruzType.PsKontaktneUdaje, OidPsKontaktneUdaje },
            { JruzType.PsSocialnaAnamnezaAbuzus, OidPsSocialnaAnamnezaAbuzus },
            { JruzType.PsChirurgickyVykon, OidPsChirurgickyVykon },
            { JruzType.PsKrvnaSkupina, OidPsKrvnaSkupina },
            { JruzType.PsKrvnyTlak, OidPsKrvnyTlak },
            { JruzType.PsNeziaducaReakcia, OidPsNeziaducaReakcia },
            { JruzType.PsPorodnickaAnamneza, OidPsPorodnickaAnamneza },
            { JruzType.PsTerapeutickeOdporucanie, OidPsTerapeutickeOdporucanie },
            { JruzType.PsTerapeutickyPlan, OidPsTerapeutickyPlan },
            { JruzType.PsVitalneHodnoty, OidPsVitalneHodnoty },
            { JruzType.PsZdravotnickaPomocka, OidPsZdravotnickaPomocka },
            { JruzType.PsZdravotneObmedzenie, OidPsZdravotneObmedzenie },
            { JruzType.PsZdravotnyProblem, OidPsZdravotnyProblem },
            { JruzType.PotvrdeniePracovnejNeschopnosti, OidPotvrdenieDocasnejPraceneschopnosti },
            { JruzType.IdentifikacneCisloPoistenca, OidIdentifikacneCisloPoistenca }
        };
    }
}
