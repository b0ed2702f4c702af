namespace SelroLor.EHealth.Xsd.Objednania {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1")]
    public partial class KolidujucaObjednavka {
        
        private string kodChybyField;
        
        private string popisChybyField;
        
        private StavObjednavky novyStavField;
        
        private int idObjednavkyField;
        
        private string externeIdField;
        
        public string KodChyby {
            get {
                return this.kodChybyField;
            }
            set {
                this.kodChybyField = value;
            }
        }
        
        public string PopisChyby {
            get {
                return this.popisChybyField;
            }
            set {
                this.popisChybyField = value;
            }
        }
        
        public StavObjednavky NovyStav {
            get {
                return this.novyStavField;
            }
            set {
                this.novyStavField = value;
            }
        }
        
        public int IdObjednavky {
            get {
                return this.idObjednavkyField;
            }
            set {
                this.idObjednavkyField = value;
            }
        }
        
        public string ExterneId {
            get {
                return this.externeIdField;
            }
            set {
                this.externeIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1")]
    public partial class Kalendar {
        
        private bool potvrditObjednavkuAutomatickyField;
        
        private int idKalendaraField;
        
        private string externeIdField;
        
        private II idOUPZSField;
        
        private TypKalendara typKalendaraField;
        
        private string nazovField;
        
        private System.Nullable<System.DateTime> platnostKalendaraOdField;
        
        private bool platnostKalendaraOdFieldSpecified;
        
        private System.Nullable<System.DateTime> platnostKalendaraDoField;
        
        private bool platnostKalendaraDoFieldSpecified;
        
        private string poplatokField;
        
        private bool jePotrebnyVymennyListokField;
        
        private string poznamkaField;
        
        private CasovyInterval[] zoznamCasovychIntervalovField;
        
        private II idZmenilField;
        
        private System.DateTime zmeneneField;
        
        private string zmenilField;
        
        public bool PotvrditObjednavkuAutomaticky {
            get {
                return this.potvrditObjednavkuAutomatickyField;
            }
            set {
                this.potvrditObjednavkuAutomatickyField = value;
            }
        }
        
        public int IdKalendara {
            get {
                return this.idKalendaraField;
            }
            set {
                this.idKalendaraField = value;
            }
        }
        
        public string ExterneId {
            get {
                return this.externeIdField;
            }
            set {
                this.externeIdField = value;
            }
        }
        
        public II IdOUPZS {
            get {
                return this.idOUPZSField;
            }
            set {
                this.idOUPZSField = value;
            }
        }
        
        public TypKalendara TypKalendara {
            get {
                return this.typKalendaraField;
            }
            set {
                this.typKalendaraField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> PlatnostKalendaraOd {
            get {
                return this.platnostKalendaraOdField;
            }
            set {
                this.platnostKalendaraOdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PlatnostKalendaraOdSpecified {
            get {
                return this.platnostKalendaraOdFieldSpecified;
            }
            set {
                this.platnostKalendaraOdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> PlatnostKalendaraDo {
            get {
                return this.platnostKalendaraDoField;
            }
            set {
                this.platnostKalendaraDoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PlatnostKalendaraDoSpecified {
            get {
                return this.platnostKalendaraDoFieldSpecified;
            }
            set {
                this.platnostKalendaraDoFieldSpecified = value;
            }
        }
        
        public string Poplatok {
            get {
                return this.poplatokField;
            }
            set {
                this.poplatokField = value;
            }
        }
        
        public bool JePotrebnyVymennyListok {
            get {
                return this.jePotrebnyVymennyListokField;
            }
            set {
                this.jePotrebnyVymennyListokField = value;
            }
        }
        
        public string Poznamka {
            get {
                return this.poznamkaField;
            }
            set {
                this.poznamkaField = value;
            }
        }
        
        public CasovyInterval[] ZoznamCasovychIntervalov {
            get {
                return this.zoznamCasovychIntervalovField;
            }
            set {
                this.zoznamCasovychIntervalovField = value;
            }
        }
        
        public II IdZmenil {
            get {
                return this.idZmenilField;
            }
            set {
                this.idZmenilField = value;
            }
        }
        
        public System.DateTime Zmenene {
            get {
                return this.zmeneneField;
            }
            set {
                this.zmeneneField = value;
            }
        }
        
        public string Zmenil {
            get {
                return this.zmenilField;
            }
            set {
                this.zmenilField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1", IsNullable=false)]
    public partial class DajNedostupnostRequest : BaseRequestUna {
        
        private System.Nullable<System.DateTime> datumOdField;
        
        private bool datumOdFieldSpecified;
        
        private System.Nullable<System.DateTime> datumDoField;
        
        private bool datumDoFieldSpecified;
        
        private System.Nullable<int> idNedostupnostiField;
        
        private bool idNedostupnostiFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> DatumOd {
            get {
                return this.datumOdField;
            }
            set {
                this.datumOdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumOdSpecified {
            get {
                return this.datumOdFieldSpecified;
            }
            set {
                this.datumOdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> DatumDo {
            get {
                return this.datumDoField;
            }
            set {
                this.datumDoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumDoSpecified {
            get {
                return this.datumDoFieldSpecified;
            }
            set {
                this.datumDoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> IdNedostupnosti {
            get {
                return this.idNedostupnostiField;
            }
            set {
                this.idNedostupnostiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdNedostupnostiSpecified {
            get {
                return this.idNedostupnostiFieldSpecified;
            }
            set {
                this.idNedostupnostiFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZrusNedostupnostRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZapisNedostupnostRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DajNedostupnostRequest))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1")]
    public partial class BaseRequestUna {
        
        private II idOUPZSField;
        
        private II idZPrField;
        
        public II IdOUPZS {
            get {
                return this.idOUPZSField;
            }
            set {
                this.idOUPZSField = value;
            }
        }
        
        public II IdZPr {
            get {
                return this.idZPrField;
            }
            set {
                this.idZPrField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1", IsNullable=false)]
    public partial class ZapisNedostupnostRequest : BaseRequestUna {
        
        private bool zrusitObjednavkyField;
        
        private Nedostupnost[] nedostupnostiField;
        
        private IIEhrSystem ehr_systemField;
        
        public bool ZrusitObjednavky {
            get {
                return this.zrusitObjednavkyField;
            }
            set {
                this.zrusitObjednavkyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public Nedostupnost[] Nedostupnosti {
            get {
                return this.nedostupnostiField;
            }
            set {
                this.nedostupnostiField = value;
            }
        }
        
        public IIEhrSystem ehr_system {
            get {
                return this.ehr_systemField;
            }
            set {
                this.ehr_systemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1")]
    public partial class Nedostupnost {
        
        private System.DateTime datumCasOdField;
        
        private System.DateTime datumCasDoField;
        
        private System.Nullable<int> idNedostupnostiField;
        
        private bool idNedostupnostiFieldSpecified;
        
        private System.Nullable<int> idKalendaraField;
        
        private bool idKalendaraFieldSpecified;
        
        private string poznamkaField;
        
        private CV typNedostupnostiField;
        
        private II zastupujeOuPZSField;
        
        private string externeIdField;
        
        public System.DateTime DatumCasOd {
            get {
                return this.datumCasOdField;
            }
            set {
                this.datumCasOdField = value;
            }
        }
        
        public System.DateTime DatumCasDo {
            get {
                return this.datumCasDoField;
            }
            set {
                this.datumCasDoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> IdNedostupnosti {
            get {
                return this.idNedostupnostiField;
            }
            set {
                this.idNedostupnostiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdNedostupnostiSpecified {
            get {
                return this.idNedostupnostiFieldSpecified;
            }
            set {
                this.idNedostupnostiFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> IdKalendara {
            get {
                return this.idKalendaraField;
            }
            set {
                this.idKalendaraField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdKalendaraSpecified {
            get {
                return this.idKalendaraFieldSpecified;
            }
            set {
                this.idKalendaraFieldSpecified = value;
            }
        }
        
        public string Poznamka {
            get {
                return this.poznamkaField;
            }
            set {
                this.poznamkaField = value;
            }
        }
        
        public CV TypNedostupnosti {
            get {
                return this.typNedostupnostiField;
            }
            set {
                this.typNedostupnostiField = value;
            }
        }
        
        public II ZastupujeOuPZS {
            get {
                return this.zastupujeOuPZSField;
            }
            set {
                this.zastupujeOuPZSField = value;
            }
        }
        
        public string ExterneId {
            get {
                return this.externeIdField;
            }
            set {
                this.externeIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1")]
    public partial class NovyStavObjednavky {
        
        private string kodChybyField;
        
        private string popisChybyField;
        
        private System.Nullable<StavObjednavky> novyStavField;
        
        private bool novyStavFieldSpecified;
        
        private int idObjednavkyField;
        
        private System.Nullable<System.DateTime> novyTerminVysetreniaField;
        
        private bool novyTerminVysetreniaFieldSpecified;
        
        private string externeIdField;
        
        public string KodChyby {
            get {
                return this.kodChybyField;
            }
            set {
                this.kodChybyField = value;
            }
        }
        
        public string PopisChyby {
            get {
                return this.popisChybyField;
            }
            set {
                this.popisChybyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<StavObjednavky> NovyStav {
            get {
                return this.novyStavField;
            }
            set {
                this.novyStavField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NovyStavSpecified {
            get {
                return this.novyStavFieldSpecified;
            }
            set {
                this.novyStavFieldSpecified = value;
            }
        }
        
        public int IdObjednavky {
            get {
                return this.idObjednavkyField;
            }
            set {
                this.idObjednavkyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> NovyTerminVysetrenia {
            get {
                return this.novyTerminVysetreniaField;
            }
            set {
                this.novyTerminVysetreniaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NovyTerminVysetreniaSpecified {
            get {
                return this.novyTerminVysetreniaFieldSpecified;
            }
            set {
                this.novyTerminVysetreniaFieldSpecified = value;
            }
        }
        
        public string ExterneId {
            get {
                return this.externeIdField;
            }
            set {
                this.externeIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://eHealth.gov.sk/SDS/v2")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/SDS/v2", IsNullable=false)]
    public partial class SDSEnvelope {
        
        private string randomDataField;
        
        private string idPrzsField;
        
        private System.Xml.XmlElement dataField;
        
        public string RandomData {
            get {
                return this.randomDataField;
            }
            set {
                this.randomDataField = value;
            }
        }
        
        public string IdPrzs {
            get {
                return this.idPrzsField;
            }
            set {
                this.idPrzsField = value;
            }
        }
        
        public System.Xml.XmlElement Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1", IsNullable=false)]
    public partial class UkonciPlatnostKalendaraResponse {
        
        private int idKalendaraField;
        
        private string externeIdField;
        
        private KolidujucaObjednavka[] zoznamKolidujucichObjednavokField;
        
        public int IdKalendara {
            get {
                return this.idKalendaraField;
            }
            set {
                this.idKalendaraField = value;
            }
        }
        
        public string ExterneId {
            get {
                return this.externeIdField;
            }
            set {
                this.externeIdField = value;
            }
        }
        
        public KolidujucaObjednavka[] ZoznamKolidujucichObjednavok {
            get {
                return this.zoznamKolidujucichObjednavokField;
            }
            set {
                this.zoznamKolidujucichObjednavokField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1", IsNullable=false)]
    public partial class VyhladajObjednavkyVCaseResponse {
        
        private byte[] pacientiDataField;
        
        private Objednavka[] zoznamObjednavokField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] PacientiData {
            get {
                return this.pacientiDataField;
            }
            set {
                this.pacientiDataField = value;
            }
        }
        
        public Objednavka[] ZoznamObjednavok {
            get {
                return this.zoznamObjednavokField;
            }
            set {
                this.zoznamObjednavokField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1")]
    public partial class Objednavka {
        
        private string cisloObjednavkyField;
        
        private System.Nullable<System.DateTime> datumPotvrdeniaField;
        
        private bool datumPotvrdeniaFieldSpecified;
        
        private int idObjednavkyField;
        
        private System.Nullable<int> idKalendaraField;
        
        private bool idKalendaraFieldSpecified;
        
        private CV dovodZruseniaField;
        
        private II idPrZSField;
        
        private II idOUPZSField;
        
        private II idPotvrdilField;
        
        private StavObjednavky stavObjednavkyField;
        
        private CV druhVysetreniaField;
        
        private II idZmenilField;
        
        private II idZrusilField;
        
        private string poznamkaField;
        
        private System.Nullable<System.DateTime> terminObjednaniaField;
        
        private bool terminObjednaniaFieldSpecified;
        
        private string vyvolavaciKodField;
        
        private System.Nullable<System.DateTime> zmeneneField;
        
        private bool zmeneneFieldSpecified;
        
        private System.Nullable<System.DateTime> zruseneField;
        
        private bool zruseneFieldSpecified;
        
        private bool zaslatUpozornenieNaBliziaciSaTerminField;
        
        private TypCasovehoIntervalu typIntervaluField;
        
        private string externeIdField;

        private string asidField;

        public string CisloObjednavky {
            get {
                return this.cisloObjednavkyField;
            }
            set {
                this.cisloObjednavkyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DatumPotvrdenia {
            get {
                return this.datumPotvrdeniaField;
            }
            set {
                this.datumPotvrdeniaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumPotvrdeniaSpecified {
            get {
                return this.datumPotvrdeniaFieldSpecified;
            }
            set {
                this.datumPotvrdeniaFieldSpecified = value;
            }
        }
        
        public int IdObjednavky {
            get {
                return this.idObjednavkyField;
            }
            set {
                this.idObjednavkyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> IdKalendara {
            get {
                return this.idKalendaraField;
            }
            set {
                this.idKalendaraField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdKalendaraSpecified {
            get {
                return this.idKalendaraFieldSpecified;
            }
            set {
                this.idKalendaraFieldSpecified = value;
            }
        }
        
        public CV DovodZrusenia {
            get {
                return this.dovodZruseniaField;
            }
            set {
                this.dovodZruseniaField = value;
            }
        }
        
        public II IdPrZS {
            get {
                return this.idPrZSField;
            }
            set {
                this.idPrZSField = value;
            }
        }
        
        public II IdOUPZS {
            get {
                return this.idOUPZSField;
            }
            set {
                this.idOUPZSField = value;
            }
        }
        
        public II IdPotvrdil {
            get {
                return this.idPotvrdilField;
            }
            set {
                this.idPotvrdilField = value;
            }
        }
        
        public StavObjednavky StavObjednavky {
            get {
                return this.stavObjednavkyField;
            }
            set {
                this.stavObjednavkyField = value;
            }
        }
        
        public CV DruhVysetrenia {
            get {
                return this.druhVysetreniaField;
            }
            set {
                this.druhVysetreniaField = value;
            }
        }
        
        public II IdZmenil {
            get {
                return this.idZmenilField;
            }
            set {
                this.idZmenilField = value;
            }
        }
        
        public II IdZrusil {
            get {
                return this.idZrusilField;
            }
            set {
                this.idZrusilField = value;
            }
        }
        
        public string Poznamka {
            get {
                return this.poznamkaField;
            }
            set {
                this.poznamkaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> TerminObjednania {
            get {
                return this.terminObjednaniaField;
            }
            set {
                this.terminObjednaniaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TerminObjednaniaSpecified {
            get {
                return this.terminObjednaniaFieldSpecified;
            }
            set {
                this.terminObjednaniaFieldSpecified = value;
            }
        }
        
        public string VyvolavaciKod {
            get {
                return this.vyvolavaciKodField;
            }
            set {
                this.vyvolavaciKodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Zmenene {
            get {
                return this.zmeneneField;
            }
            set {
                this.zmeneneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZmeneneSpecified {
            get {
                return this.zmeneneFieldSpecified;
            }
            set {
                this.zmeneneFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Zrusene {
            get {
                return this.zruseneField;
            }
            set {
                this.zruseneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZruseneSpecified {
            get {
                return this.zruseneFieldSpecified;
            }
            set {
                this.zruseneFieldSpecified = value;
            }
        }
        
        public bool ZaslatUpozornenieNaBliziaciSaTermin {
            get {
                return this.zaslatUpozornenieNaBliziaciSaTerminField;
            }
            set {
                this.zaslatUpozornenieNaBliziaciSaTerminField = value;
            }
        }
        
        public TypCasovehoIntervalu TypIntervalu {
            get {
                return this.typIntervaluField;
            }
            set {
                this.typIntervaluField = value;
            }
        }
        
        public string ExterneId {
            get {
                return this.externeIdField;
            }
            set {
                this.externeIdField = value;
            }
        }

        public string Asid {
            get {
                return this.asidField;
            }
            set {
                this.asidField = value;
            }
        }
    }
}
