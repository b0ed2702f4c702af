namespace SelroLor.EHealth.Xsd.Jruz {
    using SelroLor.EHealth.Xsd.SocialnePoistenie;
    using System.Xml.Serialization;
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
public class Davkovanie {
    
    private bool dojcenieField;
    
    private bool dojcenieFieldSpecified;
    
    private string dosledokField;
    
    private IdDavkovanie idDavkovanieField;
    
    private string odporucanyPostupField;
    
    private string popisField;
    
    private string poznamkyField;
    
    private string zdrojField;
    
    private Komponent komponentField;
    
    private Mnozstvo dennaDavkaMaxField;
    
    private Mnozstvo rozostupMinField;
    
    private Mnozstvo dennaDavkaMinField;
    
    private Mnozstvo jednorazDavkaMinField;
    
    private Mnozstvo graviditaOdField;
    
    private Mnozstvo graviditaDoField;
    
    private Mnozstvo hmotnostDoField;
    
    private Mnozstvo hmotnostOdField;
    
    private Mnozstvo jednorazDavkaMaxKGField;
    
    private Mnozstvo jednorazDavkaMinKGField;
    
    private Mnozstvo jednorazDavkaMaxField;
    
    private IdPolozkaCiselnikaKvalitaZdroja kvalitaZdrojaField;
    
    private IdPolozkaCiselnikaTypDavkovania typDavkovaniaField;
    
    private IdPolozkaCiselnikaDiagnoza diagnozaField;
    
    private Mnozstvo vekOdField;
    
    private Mnozstvo vekDoField;
    
    private IdPolozkaCiselnikaIndikacie indikaciaField;
    
    private IdLiek idLiekField;
    
    private Mnozstvo dennaDavkaMinKGField;
    
    private Mnozstvo dennaDavkaMaxKGField;
    
    private Mnozstvo davkaLiecbaMinField;
    
    private Mnozstvo davkaLiecbaMaxField;
    
    private Mnozstvo davkaLiecbaMinKGField;
    
    private Mnozstvo davkaLiecbaMaxKGField;
    
    private Mnozstvo rozostupMaxField;
    
    private Mnozstvo dlzkaLiecbyMinField;
    
    private Mnozstvo dlzkaLiecbyMaxField;
    
    private IdPolozkaCiselnikaSex pohlavieField;
    
    private string nFRIDField;
    
    /// <remarks/>
    public bool Dojcenie {
        get {
            return this.dojcenieField;
        }
        set {
            this.dojcenieField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool DojcenieSpecified {
        get {
            return this.dojcenieFieldSpecified;
        }
        set {
            this.dojcenieFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public string Dosledok {
        get {
            return this.dosledokField;
        }
        set {
            this.dosledokField = value;
        }
    }
    
    /// <remarks/>
    public IdDavkovanie IdDavkovanie {
        get {
            return this.idDavkovanieField;
        }
        set {
            this.idDavkovanieField = value;
        }
    }
    
    /// <remarks/>
    public string OdporucanyPostup {
        get {
            return this.odporucanyPostupField;
        }
        set {
            this.odporucanyPostupField = value;
        }
    }
    
    /// <remarks/>
    public string Popis {
        get {
            return this.popisField;
        }
        set {
            this.popisField = value;
        }
    }
    
    /// <remarks/>
    public string Poznamky {
        get {
            return this.poznamkyField;
        }
        set {
            this.poznamkyField = value;
        }
    }
    
    /// <remarks/>
    public string Zdroj {
        get {
            return this.zdrojField;
        }
        set {
            this.zdrojField = value;
        }
    }
    
    /// <remarks/>
    public Komponent Komponent {
        get {
            return this.komponentField;
        }
        set {
            this.komponentField = value;
        }
    }
    
    /// <remarks/>
    public Mnozstvo DennaDavkaMax {
        get {
            return this.dennaDavkaMaxField;
        }
        set {
            this.dennaDavkaMaxField = value;
        }
    }
    
    /// <remarks/>
    public Mnozstvo RozostupMin {
        get {
            return this.rozostupMinField;
        }
        set {
            this.rozostupMinField = value;
        }
    }
    
    /// <remarks/>
    public Mnozstvo DennaDavkaMin {
        get {
            return this.dennaDavkaMinField;
        }
        set {
            this.dennaDavkaMinField = value;
        }
    }
    
    /// <remarks/>
    public Mnozstvo JednorazDavkaMin {
        get {
            return this.jednorazDavkaMinField;
        }
        set {
            this.jednorazDavkaMinField = value;
        }
    }
    
    /// <remarks/>
    public Mnozstvo GraviditaOd {
        get {
            return this.graviditaOdField;
        }
        set {
            this.graviditaOdField = value;
        }
    }
    
    /// <remarks/>
    public Mnozstvo GraviditaDo {
        get {
            return this.graviditaDoField;
        }
        set {
            this.graviditaDoField = value;
        }
    }
    
    /// <remarks/>
    public Mnozstvo HmotnostDo {
        get {
            return this.hmotnostDoField;
        }
        set {
            this.hmotnostDoField = value;
        }
    }
    
    /// <remarks/>
    public Mnozstvo HmotnostOd {
        get {
            return this.hmotnostOdField;
        }
        set {
            this.hmotnostOdField = value;
        }
    }
    
    /// <remarks/>
    public Mnozstvo JednorazDavkaMaxKG {
        get {
            return this.jednorazDavkaMaxKGField;
        }
        set {
            this.jednorazDavkaMaxKGField = value;
        }
    }
    
    /// <remarks/>
    public Mnozstvo JednorazDavkaMinKG {
        get {
            return this.jednorazDavkaMinKGField;
        }
        set {
            this.jednorazDavkaMinKGField = value;
        }
    }
    
    /// <remarks/>
    public Mnozstvo JednorazDavkaMax {
        get {
            return this.jednorazDavkaMaxField;
        }
        set {
            this.jednorazDavkaMaxField = value;
        }
    }
    
    /// <remarks/>
    public IdPolozkaCiselnikaKvalitaZdroja KvalitaZdroja {
        get {
            return this.kvalitaZdrojaField;
        }
        set {
            this.kvalitaZdrojaField = value;
        }
    }
    
    /// <remarks/>
    public IdPolozkaCiselnikaTypDavkovania TypDavkovania {
        get {
            return this.typDavkovaniaField;
        }
        set {
            this.typDavkovaniaField = value;
        }
    }
    
    /// <remarks/>
    public IdPolozkaCiselnikaDiagnoza Diagnoza {
        get {
            return this.diagnozaField;
        }
        set {
            this.diagnozaField = value;
        }
    }
    
    /// <remarks/>
    public Mnozstvo VekOd {
        get {
            return this.vekOdField;
        }
        set {
            this.vekOdField = value;
        }
    }
    
    /// <remarks/>
    public Mnozstvo VekDo {
        get {
            return this.vekDoField;
        }
        set {
            this.vekDoField = value;
        }
    }
    
    /// <remarks/>
    public IdPolozkaCiselnikaIndikacie Indikacia {
        get {
            return this.indikaciaField;
        }
        set {
            this.indikaciaField = value;
        }
    }
    
    /// <remarks/>
    public IdLiek IdLiek {
        get {
            return this.idLiekField;
        }
        set {
            this.idLiekField = value;
        }
    }
    
    /// <remarks/>
    public Mnozstvo DennaDavkaMinKG {
        get {
            return this.dennaDavkaMinKGField;
        }
        set {
            this.dennaDavkaMinKGField = value;
        }
    }
    
    /// <remarks/>
    public Mnozstvo DennaDavkaMaxKG {
        get {
            return this.dennaDavkaMaxKGField;
        }
        set {
            this.dennaDavkaMaxKGField = value;
        }
    }
    
    /// <remarks/>
    public Mnozstvo DavkaLiecbaMin {
        get {
            return this.davkaLiecbaMinField;
        }
        set {
            this.davkaLiecbaMinField = value;
        }
    }
    
    /// <remarks/>
    public Mnozstvo DavkaLiecbaMax {
        get {
            return this.davkaLiecbaMaxField;
        }
        set {
            this.davkaLiecbaMaxField = value;
        }
    }
    
    /// <remarks/>
    public Mnozstvo DavkaLiecbaMinKG {
        get {
            return this.davkaLiecbaMinKGField;
        }
        set {
            this.davkaLiecbaMinKGField = value;
        }
    }
    
    /// <remarks/>
    public Mnozstvo DavkaLiecbaMaxKG {
        get {
            return this.davkaLiecbaMaxKGField;
        }
        set {
            this.davkaLiecbaMaxKGField = value;
        }
    }
    
    /// <remarks/>
    public Mnozstvo RozostupMax {
        get {
            return this.rozostupMaxField;
        }
        set {
            this.rozostupMaxField = value;
        }
    }
    
    /// <remarks/>
    public Mnozstvo DlzkaLiecbyMin {
        get {
            return this.dlzkaLiecbyMinField;
        }
        set {
            this.dlzkaLiecbyMinField = value;
        }
    }
    
    /// <remarks/>
    public Mnozstvo DlzkaLiecbyMax {
        get {
            return this.dlzkaLiecbyMaxField;
        }
        set {
            this.dlzkaLiecbyMaxField = value;
        }
    }
    
    /// <remarks/>
    public IdPolozkaCiselnikaSex Pohlavie {
        get {
            return this.pohlavieField;
        }
        set {
            this.pohlavieField = value;
        }
    }
    
    /// <remarks/>
    public string NFRID {
        get {
            return this.nFRIDField;
        }
        set {
            this.nFRIDField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
public class Magistraliter {
    
    private IdMagistraliter idMagistraliterField;
    
    private string nazovSkField;
    
    private string nazovMedzinarodnyField;
    
    private string popisField;
    
    private string definiciaField;
    
    private string pripravaField;
    
    private string vlastnostiField;
    
    private string skuskyTotoznostiField;
    
    private string skuskyNaKvalituField;
    
    private string stanovenieObsahuField;
    
    private string uchovanieField;
    
    private bool dlhodobyPredpisMagistraliterField;
    
    private Mnozstvo casPouzitelnostiField;
    
    private ZlozkaPripravku[] zlozkaField;
    
    /// <remarks/>
    public IdMagistraliter IdMagistraliter {
        get {
            return this.idMagistraliterField;
        }
        set {
            this.idMagistraliterField = value;
        }
    }
    
    /// <remarks/>
    public string NazovSk {
        get {
            return this.nazovSkField;
        }
        set {
            this.nazovSkField = value;
        }
    }
    
    /// <remarks/>
    public string NazovMedzinarodny {
        get {
            return this.nazovMedzinarodnyField;
        }
        set {
            this.nazovMedzinarodnyField = value;
        }
    }
    
    /// <remarks/>
    public string Popis {
        get {
            return this.popisField;
        }
        set {
            this.popisField = value;
        }
    }
    
    /// <remarks/>
    public string Definicia {
        get {
            return this.definiciaField;
        }
        set {
            this.definiciaField = value;
        }
    }
    
    /// <remarks/>
    public string Priprava {
        get {
            return this.pripravaField;
        }
        set {
            this.pripravaField = value;
        }
    }
    
    /// <remarks/>
    public string Vlastnosti {
        get {
            return this.vlastnostiField;
        }
        set {
            this.vlastnostiField = value;
        }
    }
    
    /// <remarks/>
    public string SkuskyTotoznosti {
        get {
            return this.skuskyTotoznostiField;
        }
        set {
            this.skuskyTotoznostiField = value;
        }
    }
    
    /// <remarks/>
    public string SkuskyNaKvalitu {
        get {
            return this.skuskyNaKvalituField;
        }
        set {
            this.skuskyNaKvalituField = value;
        }
    }
    
    /// <remarks/>
    public string StanovenieObsahu {
        get {
            return this.stanovenieObsahuField;
        }
        set {
            this.stanovenieObsahuField = value;
        }
    }
    
    /// <remarks/>
    public string Uchovanie {
        get {
            return this.uchovanieField;
        }
        set {
            this.uchovanieField = value;
        }
    }
    
    /// <remarks/>
    public bool DlhodobyPredpisMagistraliter {
        get {
            return this.dlhodobyPredpisMagistraliterField;
        }
        set {
            this.dlhodobyPredpisMagistraliterField = value;
        }
    }
    
    /// <remarks/>
    public Mnozstvo CasPouzitelnosti {
        get {
            return this.casPouzitelnostiField;
        }
        set {
            this.casPouzitelnostiField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Zlozka")]
    public ZlozkaPripravku[] Zlozka {
        get {
            return this.zlozkaField;
        }
        set {
            this.zlozkaField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
public class ZlozkaPripravku {
    
    private IdPolozkaCiselnikaFarmaceutickaSurovina farmaceutickaSurovinaField;
    
    private Mnozstvo mnozstvoField;
    
    /// <remarks/>
    public IdPolozkaCiselnikaFarmaceutickaSurovina FarmaceutickaSurovina {
        get {
            return this.farmaceutickaSurovinaField;
        }
        set {
            this.farmaceutickaSurovinaField = value;
        }
    }
    
    /// <remarks/>
    public Mnozstvo Mnozstvo {
        get {
            return this.mnozstvoField;
        }
        set {
            this.mnozstvoField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
public class MagistraliterZoznam {
    
    private Magistraliter[] magistraliterField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Magistraliter")]
    public Magistraliter[] Magistraliter {
        get {
            return this.magistraliterField;
        }
        set {
            this.magistraliterField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
public class Liek_v2 {
    
    private bool antibiotikaChemoterapeutikaField;
    
    private string doplnokNazvuField;
    
    private bool generickaPreskripciaField;
    
    private string gTINField;
    
    private IdLiek idLiekField;
    
    private string nazovField;
    
    private bool ockovaciaLatkaField;
    
    private LiekoveUpozornenie[] liekoveUpozornenieField;
    
    private Liecivo[] liecivoField;
    
    private Mnozstvo velkostBaleniaField;
    
    private IdPolozkaCiselnikaATC aTCField;
    
    private Mnozstvo jednotkovaDavkaField;
    
    private KategorizacneUdajeLieku_v2[] kategorizacneUdajeLiekuField;
    
    private UradneUrcenaCena_v2[] uradneUrcenaCenaField;
    
    private IdPolozkaCiselnikaINN[] pomocnaLatkaField;
    
    private IdPolozkaCiselnikaViazanostNaLP viazanostNaLPField;
    
    private IdPolozkaCiselnikaCestaPodania cestaPodaniaField;
    
    private IdPolozkaCiselnikaOmamnePsychotropneLatky oPLField;
    
    private RegistracneUdajeLieku_v2 registracneUdajeLiekuField;
    
    private IdPolozkaCiselnikaPovolenieViacnasobnejPreskripcie povolenieViacnasobnejPreskripcieField;
    
    private IdPolozkaCiselnikaIndikacnaSkupina indikacnaSkupinaField;
    
    private IdPolozkaCiselnikaOriginalita originalitaLiekuField;
    
    private IdPolozkaCiselnikaLiekovaForma liekovaFormaField;
    
    private Mnozstvo dlzkaPlatnostiReceptuField;
    
    private IdPolozkaCiselnikaDostupnostLiekuVSR dostupnostLiekuVSRField;
    
    /// <remarks/>
    public bool AntibiotikaChemoterapeutika {
        get {
            return this.antibiotikaChemoterapeutikaField;
        }
        set {
            this.antibiotikaChemoterapeutikaField = value;
        }
    }
    
    /// <remarks/>
    public string DoplnokNazvu {
        get {
            return this.doplnokNazvuField;
        }
        set {
            this.doplnokNazvuField = value;
        }
    }
    
    /// <remarks/>
    public bool GenerickaPreskripcia {
        get {
            return this.generickaPreskripciaField;
        }
        set {
            this.generickaPreskripciaField = value;
        }
    }
    
    /// <remarks/>
    public string GTIN {
        get {
            return this.gTINField;
        }
        set {
            this.gTINField = value;
        }
    }
    
    /// <remarks/>
    public IdLiek IdLiek {
        get {
            return this.idLiekField;
        }
        set {
            this.idLiekField = value;
        }
    }
    
    /// <remarks/>
    public string Nazov {
        get {
            return this.nazovField;
        }
        set {
            this.nazovField = value;
        }
    }
    
    /// <remarks/>
    public bool OckovaciaLatka {
        get {
            return this.ockovaciaLatkaField;
        }
        set {
            this.ockovaciaLatkaField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("LiekoveUpozornenie")]
    public LiekoveUpozornenie[] LiekoveUpozornenie {
        get {
            return this.liekoveUpozornenieField;
        }
        set {
            this.liekoveUpozornenieField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Liecivo")]
    public Liecivo[] Liecivo {
        get {
            return this.liecivoField;
        }
        set {
            this.liecivoField = value;
        }
    }
    
    /// <remarks/>
    public Mnozstvo VelkostBalenia {
        get {
            return this.velkostBaleniaField;
        }
        set {
            this.velkostBaleniaField = value;
        }
    }
    
    /// <remarks/>
    public IdPolozkaCiselnikaATC ATC {
        get {
            return this.aTCField;
        }
        set {
            this.aTCField = value;
        }
    }
    
    /// <remarks/>
    public Mnozstvo JednotkovaDavka {
        get {
            return this.jednotkovaDavkaField;
        }
        set {
            this.jednotkovaDavkaField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("KategorizacneUdajeLieku")]
    public KategorizacneUdajeLieku_v2[] KategorizacneUdajeLieku {
        get {
            return this.kategorizacneUdajeLiekuField;
        }
        set {
            this.kategorizacneUdajeLiekuField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("UradneUrcenaCena")]
    public UradneUrcenaCena_v2[] UradneUrcenaCena {
        get {
            return this.uradneUrcenaCenaField;
        }
        set {
            this.uradneUrcenaCenaField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("PomocnaLatka")]
    public IdPolozkaCiselnikaINN[] PomocnaLatka {
        get {
            return this.pomocnaLatkaField;
        }
        set {
            this.pomocnaLatkaField = value;
        }
    }
    
    /// <remarks/>
    public IdPolozkaCiselnikaViazanostNaLP ViazanostNaLP {
        get {
            return this.viazanostNaLPField;
        }
        set {
            this.viazanostNaLPField = value;
        }
    }
    
    /// <remarks/>
    public IdPolozkaCiselnikaCestaPodania CestaPodania {
        get {
            return this.cestaPodaniaField;
        }
        set {
            this.cestaPodaniaField = value;
        }
    }
    
    /// <remarks/>
    public IdPolozkaCiselnikaOmamnePsychotropneLatky OPL {
        get {
            return this.oPLField;
        }
        set {
            this.oPLField = value;
        }
    }
    
    /// <remarks/>
    public RegistracneUdajeLieku_v2 RegistracneUdajeLieku {
        get {
            return this.registracneUdajeLiekuField;
        }
        set {
            this.registracneUdajeLiekuField = value;
        }
    }
    
    /// <remarks/>
    public IdPolozkaCiselnikaPovolenieViacnasobnejPreskripcie PovolenieViacnasobnejPreskripcie {
        get {
            return this.povolenieViacnasobnejPreskripcieField;
        }
        set {
            this.povolenieViacnasobnejPreskripcieField = value;
        }
    }
    
    /// <remarks/>
    public IdPolozkaCiselnikaIndikacnaSkupina IndikacnaSkupina {
        get {
            return this.indikacnaSkupinaField;
        }
        set {
            this.indikacnaSkupinaField = value;
        }
    }
    
    /// <remarks/>
    public IdPolozkaCiselnikaOriginalita OriginalitaLieku {
        get {
            return this.originalitaLiekuField;
        }
        set {
            this.originalitaLiekuField = value;
        }
    }
    
    /// <remarks/>
    public IdPolozkaCiselnikaLiekovaForma LiekovaForma {
        get {
            return this.liekovaFormaField;
        }
        set {
            this.liekovaFormaField = value;
        }
    }
    
    /// <remarks/>
    public Mnozstvo DlzkaPlatnostiReceptu {
        get {
            return this.dlzkaPlatnostiReceptuField;
        }
        set {
            this.dlzkaPlatnostiReceptuField = value;
        }
    }
    
    /// <remarks/>
    public IdPolozkaCiselnikaDostupnostLiekuVSR DostupnostLiekuVSR {
        get {
            return this.dostupnostLiekuVSRField;
        }
        set {
            this.dostupnostLiekuVSRField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
public class KategorizacneUdajeLieku_v2 {
    
    private Cena_v2 cenaLekarenField;
    
    private decimal doplatokPoistencaPercField;
    
    private string indikacneObmedzenieLiekuField;
    
    private Cena_v2 maxCenaVyrobcaField;
    
    private Cena_v2 maxDoplatokPoistencaField;
    
    private Cena_v2 maxUhradaZPField;
    
    private bool uhradaZPNaSuhlasRLField;
    
    private decimal pocetSDLField;
    
    private Platnost platnostField;
    
    private IdReferencnaSkupina idReferencnaSkupinaField;
    
    private IdPolozkaCiselnikaSposobUhradyLieku sposobUhradyLiekuField;
    
    private IdPolozkaCiselnikaStavKategorizacie stavKategorizacieField;
    
    private IdPolozkaCiselnikaZdravotnickaOdbornost[] preskripcneObmedzenieField;
    
    /// <remarks/>
    public Cena_v2 CenaLekaren {
        get {
            return this.cenaLekarenField;
        }
        set {
            this.cenaLekarenField = value;
        }
    }
    
    /// <remarks/>
    public decimal DoplatokPoistencaPerc {
        get {
            return this.doplatokPoistencaPercField;
        }
        set {
            this.doplatokPoistencaPercField = value;
        }
    }
    
    /// <remarks/>
    public string IndikacneObmedzenieLieku {
        get {
            return this.indikacneObmedzenieLiekuField;
        }
        set {
            this.indikacneObmedzenieLiekuField = value;
        }
    }
    
    /// <remarks/>
    public Cena_v2 MaxCenaVyrobca {
        get {
            return this.maxCenaVyrobcaField;
        }
        set {
            this.maxCenaVyrobcaField = value;
        }
    }
    
    /// <remarks/>
    public Cena_v2 MaxDoplatokPoistenca {
        get {
            return this.maxDoplatokPoistencaField;
        }
        set {
            this.maxDoplatokPoistencaField = value;
        }
    }
    
    /// <remarks/>
    public Cena_v2 MaxUhradaZP {
        get {
            return this.maxUhradaZPField;
        }
        set {
            this.maxUhradaZPField = value;
        }
    }
    
    /// <remarks/>
    public bool UhradaZPNaSuhlasRL {
        get {
            return this.uhradaZPNaSuhlasRLField;
        }
        set {
            this.uhradaZPNaSuhlasRLField = value;
        }
    }
    
    /// <remarks/>
    public decimal PocetSDL {
        get {
            return this.pocetSDLField;
        }
        set {
            this.pocetSDLField = value;
        }
    }
    
    /// <remarks/>
    public Platnost Platnost {
        get {
            return this.platnostField;
        }
        set {
            this.platnostField = value;
        }
    }
    
    /// <remarks/>
    public IdReferencnaSkupina IdReferencnaSkupina {
        get {
            return this.idReferencnaSkupinaField;
        }
        set {
            this.idReferencnaSkupinaField = value;
        }
    }
    
    /// <remarks/>
    public IdPolozkaCiselnikaSposobUhradyLieku SposobUhradyLieku {
        get {
            return this.sposobUhradyLiekuField;
        }
        set {
            this.sposobUhradyLiekuField = value;
        }
    }
    
    /// <remarks/>
    public IdPolozkaCiselnikaStavKategorizacie StavKategorizacie {
        get {
            return this.stavKategorizacieField;
        }
        set {
            this.stavKategorizacieField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("PreskripcneObmedzenie")]
    public IdPolozkaCiselnikaZdravotnickaOdbornost[] PreskripcneObmedzenie {
        get {
            return this.preskripcneObmedzenieField;
        }
        set {
            this.preskripcneObmedzenieField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
public class RegistracneUdajeLieku_v2 {
    
    private string kodSuklField;
    
    private string registracneCisloField;
    
    private System.DateTime datumPrvejRegistracieField;
    
    private System.DateTime datumPredlzeniaField;
    
    private bool datumPredlzeniaFieldSpecified;
    
    private string opisObaluField;
    
    private string pilField;
    
    private string spcField;
    
    private DatumUvedeniaNaTrh datumUvedeniaNaTrhField;
    
    private Platnost platnostField;
    
    private IdPolozkaCiselnikaVyrobcaLieku vyrobcaLiekuField;
    
    private IdPolozkaCiselnikaStavRegistracie stavRegistracieField;
    
    /// <remarks/>
    public string KodSukl {
        get {
            return this.kodSuklField;
        }
        set {
            this.kodSuklField = value;
        }
    }
    
    /// <remarks/>
    public string RegistracneCislo {
        get {
            return this.registracneCisloField;
        }
        set {
            this.registracneCisloField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime DatumPrvejRegistracie {
        get {
            return this.datumPrvejRegistracieField;
        }
        set {
            this.datumPrvejRegistracieField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime DatumPredlzenia {
        get {
            return this.datumPredlzeniaField;
        }
        set {
            this.datumPredlzeniaField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool DatumPredlzeniaSpecified {
        get {
            return this.datumPredlzeniaFieldSpecified;
        }
        set {
            this.datumPredlzeniaFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public string OpisObalu {
        get {
            return this.opisObaluField;
        }
        set {
            this.opisObaluField = value;
        }
    }
    
    /// <remarks/>
    public string Pil {
        get {
            return this.pilField;
        }
        set {
            this.pilField = value;
        }
    }
    
    /// <remarks/>
    public string Spc {
        get {
            return this.spcField;
        }
        set {
            this.spcField = value;
        }
    }
    
    /// <remarks/>
    public DatumUvedeniaNaTrh DatumUvedeniaNaTrh {
        get {
            return this.datumUvedeniaNaTrhField;
        }
        set {
            this.datumUvedeniaNaTrhField = value;
        }
    }
    
    /// <remarks/>
    public Platnost Platnost {
        get {
            return this.platnostField;
        }
        set {
            this.platnostField = value;
        }
    }
    
    /// <remarks/>
    public IdPolozkaCiselnikaVyrobcaLieku VyrobcaLieku {
        get {
            return this.vyrobcaLiekuField;
        }
        set {
            this.vyrobcaLiekuField = value;
        }
    }
    
    /// <remarks/>
    public IdPolozkaCiselnikaStavRegistracie StavRegistracie {
        get {
            return this.stavRegistracieField;
        }
        set {
            this.stavRegistracieField = value;
        }
    }
}
}
