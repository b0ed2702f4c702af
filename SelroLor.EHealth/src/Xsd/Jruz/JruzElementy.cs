namespace SelroLor.EHealth.Xsd.Jruz {
    using SelroLor.EHealth.Xsd.SocialnePoistenie;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class ZastupcaPZS {
        
        private IdZPr[] idZastupcaPZSField;

        private string[] menoField;

        private string[] priezviskoField;

        private System.DateTime datumNarodeniaField;

        private bool datumNarodeniaFieldSpecified;

        private string adresaField;

        private string[] registracneCisloVKomoreField;

        private string[] kodKomoryField;

        private IdOUPZS[] idOUPZSField;

        private IdZariadeniePZS[] idZariadeniePZSField;

        private Platnost platnostField;

        private IdPolozkaCiselnikaPovolaniaZPr povolanieField;

        private IdPolozkaCiselnikaZdravotnickaOdbornost studijnyOdborField;

        private IdPolozkaCiselnikaZdravotnickaOdbornost[] specializacia_CertPracCinnostField;

        private Platnost pozastavenieCinnostiField;

        private IdPolozkaCiselnikaSpecifikaciaZastupcu specifikaciaZastupcuField;
        
        [System.Xml.Serialization.XmlElementAttribute("IdZastupcaPZS")]
        public IdZPr[] IdZastupcaPZS {
            get {
                return this.idZastupcaPZSField;
            }
            set {
                this.idZastupcaPZSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Meno")]
        public string[] Meno {
            get {
                return this.menoField;
            }
            set {
                this.menoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Priezvisko")]
        public string[] Priezvisko {
            get {
                return this.priezviskoField;
            }
            set {
                this.priezviskoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumNarodenia {
            get {
                return this.datumNarodeniaField;
            }
            set {
                this.datumNarodeniaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumNarodeniaSpecified {
            get {
                return this.datumNarodeniaFieldSpecified;
            }
            set {
                this.datumNarodeniaFieldSpecified = value;
            }
        }
        
        public string Adresa {
            get {
                return this.adresaField;
            }
            set {
                this.adresaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RegistracneCisloVKomore")]
        public string[] RegistracneCisloVKomore {
            get {
                return this.registracneCisloVKomoreField;
            }
            set {
                this.registracneCisloVKomoreField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("KodKomory")]
        public string[] KodKomory {
            get {
                return this.kodKomoryField;
            }
            set {
                this.kodKomoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("IdOUPZS")]
        public IdOUPZS[] IdOUPZS {
            get {
                return this.idOUPZSField;
            }
            set {
                this.idOUPZSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("IdZariadeniePZS")]
        public IdZariadeniePZS[] IdZariadeniePZS {
            get {
                return this.idZariadeniePZSField;
            }
            set {
                this.idZariadeniePZSField = value;
            }
        }
        
        public Platnost Platnost {
            get {
                return this.platnostField;
            }
            set {
                this.platnostField = value;
            }
        }
        
        public IdPolozkaCiselnikaPovolaniaZPr Povolanie {
            get {
                return this.povolanieField;
            }
            set {
                this.povolanieField = value;
            }
        }
        
        public IdPolozkaCiselnikaZdravotnickaOdbornost StudijnyOdbor {
            get {
                return this.studijnyOdborField;
            }
            set {
                this.studijnyOdborField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Specializacia_CertPracCinnost")]
        public IdPolozkaCiselnikaZdravotnickaOdbornost[] Specializacia_CertPracCinnost {
            get {
                return this.specializacia_CertPracCinnostField;
            }
            set {
                this.specializacia_CertPracCinnostField = value;
            }
        }
        
        public Platnost PozastavenieCinnosti {
            get {
                return this.pozastavenieCinnostiField;
            }
            set {
                this.pozastavenieCinnostiField = value;
            }
        }
        
        public IdPolozkaCiselnikaSpecifikaciaZastupcu SpecifikaciaZastupcu {
            get {
                return this.specifikaciaZastupcuField;
            }
            set {
                this.specifikaciaZastupcuField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class DietetickaPotravina {
        
        private string doplnokNazvuField;

        private bool glutenFreeField;

        private IdDietetickaPotravina idDietetickaPotravinaField;

        private string kodField;

        private string nazovField;

        private Mnozstvo dlzkaPlatnostiReceptuField;

        private IdPolozkaCiselnikaVyrobcaDP vyrobcaField;

        private KategorizacneUdajeDP[] kategorizacneUdajeField;

        private IdPodskupinaDietetickejPotraviny idPodskupinaDietetickejPotravinyField;

        private IdPolozkaCiselnikaAplikacnaFormaDP aplikacnaFormaField;

        private UradneUrcenaCena[] uradneUrcenaCenaField;
        
        public string DoplnokNazvu {
            get {
                return this.doplnokNazvuField;
            }
            set {
                this.doplnokNazvuField = value;
            }
        }
        
        public bool GlutenFree {
            get {
                return this.glutenFreeField;
            }
            set {
                this.glutenFreeField = value;
            }
        }
        
        public IdDietetickaPotravina IdDietetickaPotravina {
            get {
                return this.idDietetickaPotravinaField;
            }
            set {
                this.idDietetickaPotravinaField = value;
            }
        }
        
        public string Kod {
            get {
                return this.kodField;
            }
            set {
                this.kodField = value;
            }
        }
        
        public string Nazov {
            get {
                return this.nazovField;
            }
            set {
                this.nazovField = value;
            }
        }
        
        public Mnozstvo DlzkaPlatnostiReceptu {
            get {
                return this.dlzkaPlatnostiReceptuField;
            }
            set {
                this.dlzkaPlatnostiReceptuField = value;
            }
        }
        
        public IdPolozkaCiselnikaVyrobcaDP Vyrobca {
            get {
                return this.vyrobcaField;
            }
            set {
                this.vyrobcaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("KategorizacneUdaje")]
        public KategorizacneUdajeDP[] KategorizacneUdaje {
            get {
                return this.kategorizacneUdajeField;
            }
            set {
                this.kategorizacneUdajeField = value;
            }
        }
        
        public IdPodskupinaDietetickejPotraviny IdPodskupinaDietetickejPotraviny {
            get {
                return this.idPodskupinaDietetickejPotravinyField;
            }
            set {
                this.idPodskupinaDietetickejPotravinyField = value;
            }
        }
        
        public IdPolozkaCiselnikaAplikacnaFormaDP AplikacnaForma {
            get {
                return this.aplikacnaFormaField;
            }
            set {
                this.aplikacnaFormaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UradneUrcenaCena")]
        public UradneUrcenaCena[] UradneUrcenaCena {
            get {
                return this.uradneUrcenaCenaField;
            }
            set {
                this.uradneUrcenaCenaField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class KategorizacneUdajeDP {
        
        private Cena cenaReferencnejDavkyField;

        private decimal doplatokPercentoField;

        private Cena doplatokPoistencaField;

        private decimal dphField;

        private Cena konecnaCenaField;

        private Cena maxCenaVyrobcaField;

        private decimal pocetReferencnychDavokField;

        private Cena uhradaZPField;

        private decimal uhradaZPPercField;

        private bool suhlasZdravotnejPoistovneField;

        private MnozstvoveLimityDP[] mnozstvoveLimityField;

        private IdPolozkaCiselnikaZdravotnickaOdbornost[] preskripcneObmedzenieField;

        private IdPolozkaCiselnikaSposobUhradyDP sposobUhradyField;

        private IndikacneObmedzeniaDP[] indikacneObmedzeniaField;

        private Platnost platnostField;
        
        public Cena CenaReferencnejDavky {
            get {
                return this.cenaReferencnejDavkyField;
            }
            set {
                this.cenaReferencnejDavkyField = value;
            }
        }
        
        public decimal DoplatokPercento {
            get {
                return this.doplatokPercentoField;
            }
            set {
                this.doplatokPercentoField = value;
            }
        }
        
        public Cena DoplatokPoistenca {
            get {
                return this.doplatokPoistencaField;
            }
            set {
                this.doplatokPoistencaField = value;
            }
        }
        
        public decimal Dph {
            get {
                return this.dphField;
            }
            set {
                this.dphField = value;
            }
        }
        
        public Cena KonecnaCena {
            get {
                return this.konecnaCenaField;
            }
            set {
                this.konecnaCenaField = value;
            }
        }
        
        public Cena MaxCenaVyrobca {
            get {
                return this.maxCenaVyrobcaField;
            }
            set {
                this.maxCenaVyrobcaField = value;
            }
        }
        
        public decimal PocetReferencnychDavok {
            get {
                return this.pocetReferencnychDavokField;
            }
            set {
                this.pocetReferencnychDavokField = value;
            }
        }
        
        public Cena UhradaZP {
            get {
                return this.uhradaZPField;
            }
            set {
                this.uhradaZPField = value;
            }
        }
        
        public decimal UhradaZPPerc {
            get {
                return this.uhradaZPPercField;
            }
            set {
                this.uhradaZPPercField = value;
            }
        }
        
        public bool SuhlasZdravotnejPoistovne {
            get {
                return this.suhlasZdravotnejPoistovneField;
            }
            set {
                this.suhlasZdravotnejPoistovneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MnozstvoveLimity")]
        public MnozstvoveLimityDP[] MnozstvoveLimity {
            get {
                return this.mnozstvoveLimityField;
            }
            set {
                this.mnozstvoveLimityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PreskripcneObmedzenie")]
        public IdPolozkaCiselnikaZdravotnickaOdbornost[] PreskripcneObmedzenie {
            get {
                return this.preskripcneObmedzenieField;
            }
            set {
                this.preskripcneObmedzenieField = value;
            }
        }
        
        public IdPolozkaCiselnikaSposobUhradyDP SposobUhrady {
            get {
                return this.sposobUhradyField;
            }
            set {
                this.sposobUhradyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("IndikacneObmedzenia")]
        public IndikacneObmedzeniaDP[] IndikacneObmedzenia {
            get {
                return this.indikacneObmedzeniaField;
            }
            set {
                this.indikacneObmedzeniaField = value;
            }
        }
        
        public Platnost Platnost {
            get {
                return this.platnostField;
            }
            set {
                this.platnostField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class MnozstvoveLimityDP {
        
        private int vekOdField;

        private bool vekOdFieldSpecified;

        private int vekDoField;

        private bool vekDoFieldSpecified;

        private Mnozstvo pocetJednotiekObdobiaField;

        private IdPolozkaCiselnikaSkupinyLimitovDP skupinaLimituField;

        private Mnozstvo limitHodnotaDoField;
        
        public int VekOd {
            get {
                return this.vekOdField;
            }
            set {
                this.vekOdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VekOdSpecified {
            get {
                return this.vekOdFieldSpecified;
            }
            set {
                this.vekOdFieldSpecified = value;
            }
        }
        
        public int VekDo {
            get {
                return this.vekDoField;
            }
            set {
                this.vekDoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VekDoSpecified {
            get {
                return this.vekDoFieldSpecified;
            }
            set {
                this.vekDoFieldSpecified = value;
            }
        }
        
        public Mnozstvo PocetJednotiekObdobia {
            get {
                return this.pocetJednotiekObdobiaField;
            }
            set {
                this.pocetJednotiekObdobiaField = value;
            }
        }
        
        public IdPolozkaCiselnikaSkupinyLimitovDP SkupinaLimitu {
            get {
                return this.skupinaLimituField;
            }
            set {
                this.skupinaLimituField = value;
            }
        }
        
        public Mnozstvo LimitHodnotaDo {
            get {
                return this.limitHodnotaDoField;
            }
            set {
                this.limitHodnotaDoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class PodskupinaDP {
        
        private IdPodskupinaDietetickejPotraviny idPodskupinaDietetickejPotravinyField;

        private string kodField;

        private string nazovField;

        private string doplnokNazvuField;

        private Cena cenaReferencnejDavkyField;

        private string popisReferencnejDavkyField;

        private string poradoveCisloPodskupinyField;

        private bool suhlasZdravotnejPoistovneField;

        private IndikacneObmedzeniaDP[] indikacneObmedzenieField;

        private IdDietetickaPotravina[] idDietetickaPotravinaField;

        private Mnozstvo jednotkovaReferencnaDavkaField;

        private IdPolozkaCiselnikaAplikacnaFormaDP aplikacnaFormaField;

        private IdPolozkaCiselnikaZdravotnickaOdbornost[] preskripcneObmedzenieDPField;

        private MnozstvoveLimityDP[] mnozstvoveLimityDPField;
        
        public IdPodskupinaDietetickejPotraviny IdPodskupinaDietetickejPotraviny {
            get {
                return this.idPodskupinaDietetickejPotravinyField;
            }
            set {
                this.idPodskupinaDietetickejPotravinyField = value;
            }
        }
        
        public string Kod {
            get {
                return this.kodField;
            }
            set {
                this.kodField = value;
            }
        }
        
        public string Nazov {
            get {
                return this.nazovField;
            }
            set {
                this.nazovField = value;
            }
        }
        
        public string DoplnokNazvu {
            get {
                return this.doplnokNazvuField;
            }
            set {
                this.doplnokNazvuField = value;
            }
        }
        
        public Cena CenaReferencnejDavky {
            get {
                return this.cenaReferencnejDavkyField;
            }
            set {
                this.cenaReferencnejDavkyField = value;
            }
        }
        
        public string PopisReferencnejDavky {
            get {
                return this.popisReferencnejDavkyField;
            }
            set {
                this.popisReferencnejDavkyField = value;
            }
        }
        
        public string PoradoveCisloPodskupiny {
            get {
                return this.poradoveCisloPodskupinyField;
            }
            set {
                this.poradoveCisloPodskupinyField = value;
            }
        }
        
        public bool SuhlasZdravotnejPoistovne {
            get {
                return this.suhlasZdravotnejPoistovneField;
            }
            set {
                this.suhlasZdravotnejPoistovneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("IndikacneObmedzenie")]
        public IndikacneObmedzeniaDP[] IndikacneObmedzenie {
            get {
                return this.indikacneObmedzenieField;
            }
            set {
                this.indikacneObmedzenieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("IdDietetickaPotravina")]
        public IdDietetickaPotravina[] IdDietetickaPotravina {
            get {
                return this.idDietetickaPotravinaField;
            }
            set {
                this.idDietetickaPotravinaField = value;
            }
        }
        
        public Mnozstvo JednotkovaReferencnaDavka {
            get {
                return this.jednotkovaReferencnaDavkaField;
            }
            set {
                this.jednotkovaReferencnaDavkaField = value;
            }
        }
        
        public IdPolozkaCiselnikaAplikacnaFormaDP AplikacnaForma {
            get {
                return this.aplikacnaFormaField;
            }
            set {
                this.aplikacnaFormaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PreskripcneObmedzenieDP")]
        public IdPolozkaCiselnikaZdravotnickaOdbornost[] PreskripcneObmedzenieDP {
            get {
                return this.preskripcneObmedzenieDPField;
            }
            set {
                this.preskripcneObmedzenieDPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MnozstvoveLimityDP")]
        public MnozstvoveLimityDP[] MnozstvoveLimityDP {
            get {
                return this.mnozstvoveLimityDPField;
            }
            set {
                this.mnozstvoveLimityDPField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class KategorizacneUdajeDP_v2 {
        
        private Cena_v2 cenaReferencnejDavkyField;

        private decimal doplatokPercentoField;

        private Cena_v2 doplatokPoistencaField;

        private decimal dphField;

        private Cena_v2 konecnaCenaField;

        private Cena_v2 maxCenaVyrobcaField;

        private decimal pocetReferencnychDavokField;

        private bool pocetReferencnychDavokFieldSpecified;

        private Cena_v2 uhradaZPField;

        private decimal uhradaZPPercField;

        private bool suhlasZdravotnejPoistovneField;

        private MnozstvoveLimityDP[] mnozstvoveLimityField;

        private IndikacneObmedzeniaDP[] indikacneObmedzeniaField;

        private IdPolozkaCiselnikaZdravotnickaOdbornost[] preskripcneObmedzenieField;

        private IdPolozkaCiselnikaSposobUhradyDP sposobUhradyField;

        private Platnost platnostField;

        private IdPodskupinaDietetickejPotraviny idPodskupinaDietetickejPotravinyField;
        
        public Cena_v2 CenaReferencnejDavky {
            get {
                return this.cenaReferencnejDavkyField;
            }
            set {
                this.cenaReferencnejDavkyField = value;
            }
        }
        
        public decimal DoplatokPercento {
            get {
                return this.doplatokPercentoField;
            }
            set {
                this.doplatokPercentoField = value;
            }
        }
        
        public Cena_v2 DoplatokPoistenca {
            get {
                return this.doplatokPoistencaField;
            }
            set {
                this.doplatokPoistencaField = value;
            }
        }
        
        public decimal Dph {
            get {
                return this.dphField;
            }
            set {
                this.dphField = value;
            }
        }
        
        public Cena_v2 KonecnaCena {
            get {
                return this.konecnaCenaField;
            }
            set {
                this.konecnaCenaField = value;
            }
        }
        
        public Cena_v2 MaxCenaVyrobca {
            get {
                return this.maxCenaVyrobcaField;
            }
            set {
                this.maxCenaVyrobcaField = value;
            }
        }
        
        public decimal PocetReferencnychDavok {
            get {
                return this.pocetReferencnychDavokField;
            }
            set {
                this.pocetReferencnychDavokField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PocetReferencnychDavokSpecified {
            get {
                return this.pocetReferencnychDavokFieldSpecified;
            }
            set {
                this.pocetReferencnychDavokFieldSpecified = value;
            }
        }
        
        public Cena_v2 UhradaZP {
            get {
                return this.uhradaZPField;
            }
            set {
                this.uhradaZPField = value;
            }
        }
        
        public decimal UhradaZPPerc {
            get {
                return this.uhradaZPPercField;
            }
            set {
                this.uhradaZPPercField = value;
            }
        }
        
        public bool SuhlasZdravotnejPoistovne {
            get {
                return this.suhlasZdravotnejPoistovneField;
            }
            set {
                this.suhlasZdravotnejPoistovneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MnozstvoveLimity")]
        public MnozstvoveLimityDP[] MnozstvoveLimity {
            get {
                return this.mnozstvoveLimityField;
            }
            set {
                this.mnozstvoveLimityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("IndikacneObmedzenia")]
        public IndikacneObmedzeniaDP[] IndikacneObmedzenia {
            get {
                return this.indikacneObmedzeniaField;
            }
            set {
                this.indikacneObmedzeniaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PreskripcneObmedzenie")]
        public IdPolozkaCiselnikaZdravotnickaOdbornost[] PreskripcneObmedzenie {
            get {
                return this.preskripcneObmedzenieField;
            }
            set {
                this.preskripcneObmedzenieField = value;
            }
        }
        
        public IdPolozkaCiselnikaSposobUhradyDP SposobUhrady {
            get {
                return this.sposobUhradyField;
            }
            set {
                this.sposobUhradyField = value;
            }
        }
        
        public Platnost Platnost {
            get {
                return this.platnostField;
            }
            set {
                this.platnostField = value;
            }
        }
        
        public IdPodskupinaDietetickejPotraviny IdPodskupinaDietetickejPotraviny {
            get {
                return this.idPodskupinaDietetickejPotravinyField;
            }
            set {
                this.idPodskupinaDietetickejPotravinyField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class DietetickaPotravina_v2 {
        
        private string doplnokNazvuField;

        private bool glutenFreeField;

        private IdDietetickaPotravina idDietetickaPotravinaField;

        private string kodField;

        private string nazovField;

        private KategorizacneUdajeDP_v2[] kategorizacneUdajeField;

        private Mnozstvo dlzkaPlatnostiReceptuField;

        private IdPolozkaCiselnikaVyrobcaDP vyrobcaField;

        private IdPolozkaCiselnikaAplikacnaFormaDP aplikacnaFormaField;

        private UradneUrcenaCena_v2[] uradneUrcenaCenaField;
        
        public string DoplnokNazvu {
            get {
                return this.doplnokNazvuField;
            }
            set {
                this.doplnokNazvuField = value;
            }
        }
        
        public bool GlutenFree {
            get {
                return this.glutenFreeField;
            }
            set {
                this.glutenFreeField = value;
            }
        }
        
        public IdDietetickaPotravina IdDietetickaPotravina {
            get {
                return this.idDietetickaPotravinaField;
            }
            set {
                this.idDietetickaPotravinaField = value;
            }
        }
        
        public string Kod {
            get {
                return this.kodField;
            }
            set {
                this.kodField = value;
            }
        }
        
        public string Nazov {
            get {
                return this.nazovField;
            }
            set {
                this.nazovField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("KategorizacneUdaje")]
        public KategorizacneUdajeDP_v2[] KategorizacneUdaje {
            get {
                return this.kategorizacneUdajeField;
            }
            set {
                this.kategorizacneUdajeField = value;
            }
        }
        
        public Mnozstvo DlzkaPlatnostiReceptu {
            get {
                return this.dlzkaPlatnostiReceptuField;
            }
            set {
                this.dlzkaPlatnostiReceptuField = value;
            }
        }
        
        public IdPolozkaCiselnikaVyrobcaDP Vyrobca {
            get {
                return this.vyrobcaField;
            }
            set {
                this.vyrobcaField = value;
            }
        }
        
        public IdPolozkaCiselnikaAplikacnaFormaDP AplikacnaForma {
            get {
                return this.aplikacnaFormaField;
            }
            set {
                this.aplikacnaFormaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UradneUrcenaCena")]
        public UradneUrcenaCena_v2[] UradneUrcenaCena {
            get {
                return this.uradneUrcenaCenaField;
            }
            set {
                this.uradneUrcenaCenaField = value;
            }
        }
    }
}
