namespace SelroLor.EHealth.Xsd.Jruz {
    using SelroLor.EHealth.Xsd.SocialnePoistenie;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZmluvnyVztahOUPZS_ZP_ZPr))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZdravotnePoistenie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZmluvnyVztahZPr_OUPZS_ZP))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZmluvnyLekar))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OsetrujuciLekar))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PravnyVztah))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PravnyVztahOUPZS_ZPr))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PravnyVztahZPr_Subjekt))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public class Vztah {
        
        private Platnost platnostField;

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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PravnyVztahOUPZS_ZPr))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PravnyVztahZPr_Subjekt))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public abstract class PravnyVztah : Vztah {
        
        private decimal pracovnyUvazokField;
        
        private IdPolozkaCiselnikaTypPravnehoVztahuZPr typPravnehoVztahuField;
        
        private VykonavanaPraca[] vykonavanaPracaField;
        
        private IdPolozkaCiselnikaZaradenieDoEvidPoctu zaradenieDoEvidPoctuField;

        public decimal PracovnyUvazok {
            get {
                return this.pracovnyUvazokField;
            }
            set {
                this.pracovnyUvazokField = value;
            }
        }

        public IdPolozkaCiselnikaTypPravnehoVztahuZPr TypPravnehoVztahu {
            get {
                return this.typPravnehoVztahuField;
            }
            set {
                this.typPravnehoVztahuField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("VykonavanaPraca")]
        public VykonavanaPraca[] VykonavanaPraca {
            get {
                return this.vykonavanaPracaField;
            }
            set {
                this.vykonavanaPracaField = value;
            }
        }

        public IdPolozkaCiselnikaZaradenieDoEvidPoctu ZaradenieDoEvidPoctu {
            get {
                return this.zaradenieDoEvidPoctuField;
            }
            set {
                this.zaradenieDoEvidPoctuField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public class VykonavanaPraca {
        
        private IdPolozkaCiselnikaPovolaniaZPr povolanieField;
        
        private IdPolozkaCiselnikaZdravotnickaOdbornost zdravotnickaOdbornostField;
        
        private IdOUPZS idOUPZSField;
        
        private IdPolozkaCiselnikaMunicipality miestoVykonuField;
        
        private Platnost platnostField;
        
        private IdPolozkaCiselnikaPoskytovanieZSvOdbore poskytovanieZSvOdboreField;
        
        private decimal cleneniePracovnehoUvazkuField;
        
        private bool cleneniePracovnehoUvazkuFieldSpecified;
        
        private IdPolozkaCiselnikaFunkciaZPr funkciaField;

        public IdPolozkaCiselnikaPovolaniaZPr Povolanie {
            get {
                return this.povolanieField;
            }
            set {
                this.povolanieField = value;
            }
        }

        public IdPolozkaCiselnikaZdravotnickaOdbornost ZdravotnickaOdbornost {
            get {
                return this.zdravotnickaOdbornostField;
            }
            set {
                this.zdravotnickaOdbornostField = value;
            }
        }

        public IdOUPZS IdOUPZS {
            get {
                return this.idOUPZSField;
            }
            set {
                this.idOUPZSField = value;
            }
        }

        public IdPolozkaCiselnikaMunicipality MiestoVykonu {
            get {
                return this.miestoVykonuField;
            }
            set {
                this.miestoVykonuField = value;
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

        public IdPolozkaCiselnikaPoskytovanieZSvOdbore PoskytovanieZSvOdbore {
            get {
                return this.poskytovanieZSvOdboreField;
            }
            set {
                this.poskytovanieZSvOdboreField = value;
            }
        }

        public decimal CleneniePracovnehoUvazku {
            get {
                return this.cleneniePracovnehoUvazkuField;
            }
            set {
                this.cleneniePracovnehoUvazkuField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CleneniePracovnehoUvazkuSpecified {
            get {
                return this.cleneniePracovnehoUvazkuFieldSpecified;
            }
            set {
                this.cleneniePracovnehoUvazkuFieldSpecified = value;
            }
        }

        public IdPolozkaCiselnikaFunkciaZPr Funkcia {
            get {
                return this.funkciaField;
            }
            set {
                this.funkciaField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public class ZmluvnyLekar : Vztah {
        
        private IdZPr idZPrField;
        
        private IdPolozkaCiselnikaZdravotnickaOdbornost zdravotnickaOdbornostField;
        
        private IdOUPZS idOUPZSField;

        public IdZPr IdZPr {
            get {
                return this.idZPrField;
            }
            set {
                this.idZPrField = value;
            }
        }

        public IdPolozkaCiselnikaZdravotnickaOdbornost ZdravotnickaOdbornost {
            get {
                return this.zdravotnickaOdbornostField;
            }
            set {
                this.zdravotnickaOdbornostField = value;
            }
        }

        public IdOUPZS IdOUPZS {
            get {
                return this.idOUPZSField;
            }
            set {
                this.idOUPZSField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public class ZadaneInicialy {
        
        private int indexField;
        
        private string zadaneIdField;
        
        private PersonName personNameField;

        public int Index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
            }
        }

        public string ZadaneId {
            get {
                return this.zadaneIdField;
            }
            set {
                this.zadaneIdField = value;
            }
        }

        public PersonName PersonName {
            get {
                return this.personNameField;
            }
            set {
                this.personNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public class DoplnujuciAtribut {
        
        private int idAtributuField;
        
        private string hodnotaSField;
        
        private int hodnotaIField;
        
        private bool hodnotaIFieldSpecified;
        
        private decimal hodnotaDField;
        
        private bool hodnotaDFieldSpecified;
        
        private CV referenciaField;

        public int IdAtributu {
            get {
                return this.idAtributuField;
            }
            set {
                this.idAtributuField = value;
            }
        }
        
        public string HodnotaS {
            get {
                return this.hodnotaSField;
            }
            set {
                this.hodnotaSField = value;
            }
        }
        
        public int HodnotaI {
            get {
                return this.hodnotaIField;
            }
            set {
                this.hodnotaIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HodnotaISpecified {
            get {
                return this.hodnotaIFieldSpecified;
            }
            set {
                this.hodnotaIFieldSpecified = value;
            }
        }
        
        public decimal HodnotaD {
            get {
                return this.hodnotaDField;
            }
            set {
                this.hodnotaDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HodnotaDSpecified {
            get {
                return this.hodnotaDFieldSpecified;
            }
            set {
                this.hodnotaDFieldSpecified = value;
            }
        }

        public CV Referencia {
            get {
                return this.referenciaField;
            }
            set {
                this.referenciaField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public class Entita_DoplnujuciAtribut {
        
        private int idAtributuField;
        
        private string nazovField;
        
        private int minPocetnostField;
        
        private int maxPocetnostField;
        
        private OID codingSchemeField;
        
        private string typField;

        public int IdAtributu {
            get {
                return this.idAtributuField;
            }
            set {
                this.idAtributuField = value;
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

        public int MinPocetnost {
            get {
                return this.minPocetnostField;
            }
            set {
                this.minPocetnostField = value;
            }
        }

        public int MaxPocetnost {
            get {
                return this.maxPocetnostField;
            }
            set {
                this.maxPocetnostField = value;
            }
        }

        public OID codingScheme {
            get {
                return this.codingSchemeField;
            }
            set {
                this.codingSchemeField = value;
            }
        }

        public string Typ {
            get {
                return this.typField;
            }
            set {
                this.typField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public class ZahlavieDoplnujucichAtributovEntity {
        
        private Entita_DoplnujuciAtribut[] entita_DoplnujuciAtributField;
        
        private OID codingSchemeField;
        
        private Platnost platnostField;

        [System.Xml.Serialization.XmlElementAttribute("Entita_DoplnujuciAtribut")]
        public Entita_DoplnujuciAtribut[] Entita_DoplnujuciAtribut {
            get {
                return this.entita_DoplnujuciAtributField;
            }
            set {
                this.entita_DoplnujuciAtributField = value;
            }
        }

        public OID codingScheme {
            get {
                return this.codingSchemeField;
            }
            set {
                this.codingSchemeField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public class DoplnujuceReferencneUdaje {
        
        private II iiField;
        
        private DoplnujuciAtribut[] entitaDoplnujuciAtribut_ZoznamField;
        
        private ZahlavieDoplnujucichAtributovEntity zahlavieDoplnujucichAtributovEntityField;

        public II II {
            get {
                return this.iiField;
            }
            set {
                this.iiField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public DoplnujuciAtribut[] EntitaDoplnujuciAtribut_Zoznam {
            get {
                return this.entitaDoplnujuciAtribut_ZoznamField;
            }
            set {
                this.entitaDoplnujuciAtribut_ZoznamField = value;
            }
        }

        public ZahlavieDoplnujucichAtributovEntity ZahlavieDoplnujucichAtributovEntity {
            get {
                return this.zahlavieDoplnujucichAtributovEntityField;
            }
            set {
                this.zahlavieDoplnujucichAtributovEntityField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public class IdentifikacnyPredmet {
        
        private IdIDPredmet idIDPredmetField;
        
        private bool elektronickyField;
        
        private string cisloField;
        
        private IdPolozkaCiselnikaTypIdentifikacnehoPredmetu typIdentifikacnehoPredmetuField;
        
        private Platnost platnostField;
        
        private IdPolozkaCiselnikaCountry krajinaVydaniaField;

        public IdIDPredmet IdIDPredmet {
            get {
                return this.idIDPredmetField;
            }
            set {
                this.idIDPredmetField = value;
            }
        }

        public bool Elektronicky {
            get {
                return this.elektronickyField;
            }
            set {
                this.elektronickyField = value;
            }
        }

        public string Cislo {
            get {
                return this.cisloField;
            }
            set {
                this.cisloField = value;
            }
        }

        public IdPolozkaCiselnikaTypIdentifikacnehoPredmetu TypIdentifikacnehoPredmetu {
            get {
                return this.typIdentifikacnehoPredmetuField;
            }
            set {
                this.typIdentifikacnehoPredmetuField = value;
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

        public IdPolozkaCiselnikaCountry KrajinaVydania {
            get {
                return this.krajinaVydaniaField;
            }
            set {
                this.krajinaVydaniaField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public class KodPZS : Kod {

        private string kodPZS1Field;

        private Platnost pozastaveniePlatnostiField;

        private Platnost platnostField;

        [System.Xml.Serialization.XmlElementAttribute("KodPZS")]
        public string KodPZS1 {
            get {
                return this.kodPZS1Field;
            }
            set {
                this.kodPZS1Field = value;
            }
        }

        public Platnost PozastaveniePlatnosti {
            get {
                return this.pozastaveniePlatnostiField;
            }
            set {
                this.pozastaveniePlatnostiField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public class KodZPr : Kod {

        private string kodZPr1Field;

        private IdPolozkaCiselnikaZdravotnickaOdbornost zdravotnickaOdbornostField;

        private Platnost pozastaveniePlatnostiField;

        private Platnost platnostField;

        [System.Xml.Serialization.XmlElementAttribute("KodZPr")]
        public string KodZPr1 {
            get {
                return this.kodZPr1Field;
            }
            set {
                this.kodZPr1Field = value;
            }
        }

        public IdPolozkaCiselnikaZdravotnickaOdbornost ZdravotnickaOdbornost {
            get {
                return this.zdravotnickaOdbornostField;
            }
            set {
                this.zdravotnickaOdbornostField = value;
            }
        }

        public Platnost PozastaveniePlatnosti {
            get {
                return this.pozastaveniePlatnostiField;
            }
            set {
                this.pozastaveniePlatnostiField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public class RegistraciaVKomore {

        private ID registracneCisloField;

        private Platnost pozastavenieField;

        private Platnost platnostField;

        private IdPolozkaCiselnikaKomora komoraField;

        private IdPolozkaCiselnikaPovolaniaZPr povolanieField;

        private IdPolozkaCiselnikaDovodUkonceniaAPozastavenia dovodUkonceniaRegistracieField;

        private IdPolozkaCiselnikaDovodUkonceniaAPozastavenia dovodDocasnehoPozastaveniaRegistracieField;

        public ID RegistracneCislo {
            get {
                return this.registracneCisloField;
            }
            set {
                this.registracneCisloField = value;
            }
        }

        public Platnost Pozastavenie {
            get {
                return this.pozastavenieField;
            }
            set {
                this.pozastavenieField = value;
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

        public IdPolozkaCiselnikaKomora Komora {
            get {
                return this.komoraField;
            }
            set {
                this.komoraField = value;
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

        public IdPolozkaCiselnikaDovodUkonceniaAPozastavenia DovodUkonceniaRegistracie {
            get {
                return this.dovodUkonceniaRegistracieField;
            }
            set {
                this.dovodUkonceniaRegistracieField = value;
            }
        }

        public IdPolozkaCiselnikaDovodUkonceniaAPozastavenia DovodDocasnehoPozastaveniaRegistracie {
            get {
                return this.dovodDocasnehoPozastaveniaRegistracieField;
            }
            set {
                this.dovodDocasnehoPozastaveniaRegistracieField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public class OdbornaSposobilost {
        
        private IdPolozkaCiselnikaZdravotnickaOdbornost zdravotnickaOdbornostField;
        
        private IdPolozkaCiselnikaPovolaniaZPr povolanieField;
        
        private Platnost platnostField;
        
        private IdPolozkaCiselnikaSpecifikaciaOdboru specifikaciaOdboruField;
        
        private IdPolozkaCiselnikaLegislativnyPredpis legislativnyPredpisField;

        public IdPolozkaCiselnikaZdravotnickaOdbornost ZdravotnickaOdbornost {
            get {
                return this.zdravotnickaOdbornostField;
            }
            set {
                this.zdravotnickaOdbornostField = value;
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

        public Platnost Platnost {
            get {
                return this.platnostField;
            }
            set {
                this.platnostField = value;
            }
        }

        public IdPolozkaCiselnikaSpecifikaciaOdboru SpecifikaciaOdboru {
            get {
                return this.specifikaciaOdboruField;
            }
            set {
                this.specifikaciaOdboruField = value;
            }
        }

        public IdPolozkaCiselnikaLegislativnyPredpis LegislativnyPredpis {
            get {
                return this.legislativnyPredpisField;
            }
            set {
                this.legislativnyPredpisField = value;
            }
        }
    }
}
