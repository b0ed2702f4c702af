namespace SelroLor.EHealth.Xsd.Objednania {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1")]
    public class UzatvorenaObjednavka {
        
        private CV dovodUzavretiaField;
        
        private StavObjednavky novyStavField;
        
        private int idObjednavkyField;
        
        private string externeIdField;
        
        public CV DovodUzavretia {
            get {
                return this.dovodUzavretiaField;
            }
            set {
                this.dovodUzavretiaField = value;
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
    public class NaplanovanaObjednavka {
        
        private System.DateTime terminVysetreniaField;
        
        private int idObjednavkyField;
        
        private string externeIdField;
        
        private System.Nullable<int> idKalendaraField;
        
        private bool idKalendaraFieldSpecified;
        
        public System.DateTime TerminVysetrenia {
            get {
                return this.terminVysetreniaField;
            }
            set {
                this.terminVysetreniaField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CasovyIntervalPreVytvorenie))]
    public class CasovyInterval {
        
        private System.Nullable<int> idKalendaraField;
        
        private bool idKalendaraFieldSpecified;
        
        private System.Nullable<int> idIntervaluField;
        
        private bool idIntervaluFieldSpecified;
        
        private DenVTyzdni denVTyzdniField;
        
        private TypCasovehoIntervalu typIntervaluField;
        
        private int dlzkaCasovehoSlotuField;
        
        private int maxObjednavokNaCasovySlotField;
        
        private string poznamkaField;
        
        private CV[] druhVysetreniaField;
        
        private string casOdField;
        
        private string casDoField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> IdIntervalu {
            get {
                return this.idIntervaluField;
            }
            set {
                this.idIntervaluField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdIntervaluSpecified {
            get {
                return this.idIntervaluFieldSpecified;
            }
            set {
                this.idIntervaluFieldSpecified = value;
            }
        }
        
        public DenVTyzdni DenVTyzdni {
            get {
                return this.denVTyzdniField;
            }
            set {
                this.denVTyzdniField = value;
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
        
        public int DlzkaCasovehoSlotu {
            get {
                return this.dlzkaCasovehoSlotuField;
            }
            set {
                this.dlzkaCasovehoSlotuField = value;
            }
        }
        
        public int MaxObjednavokNaCasovySlot {
            get {
                return this.maxObjednavokNaCasovySlotField;
            }
            set {
                this.maxObjednavokNaCasovySlotField = value;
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
        
        public CV[] DruhVysetrenia {
            get {
                return this.druhVysetreniaField;
            }
            set {
                this.druhVysetreniaField = value;
            }
        }
        
        public string CasOd {
            get {
                return this.casOdField;
            }
            set {
                this.casOdField = value;
            }
        }
        
        public string CasDo {
            get {
                return this.casDoField;
            }
            set {
                this.casDoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZmenTerminObjednavkyRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZapisKalendarRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VytvorObjednavkuRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VyhladajObjednavkyVCaseRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UzatvorObjednavkuRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UkonciPlatnostKalendaraRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PotvrdTerminObjednavkyRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DajKalendarRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AktualizujKalendarRequest))]
    public class BaseRequest {
        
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
    public class ZmenTerminObjednavkyRequest : BaseRequest {
        
        private NaplanovanaObjednavka[] naplanovaneObjednavkyField;
        
        private System.Nullable<System.DateTime> zmeneneDnaField;
        
        private bool zmeneneDnaFieldSpecified;
        
        private CV dovodZmenyField;
        
        public NaplanovanaObjednavka[] NaplanovaneObjednavky {
            get {
                return this.naplanovaneObjednavkyField;
            }
            set {
                this.naplanovaneObjednavkyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> ZmeneneDna {
            get {
                return this.zmeneneDnaField;
            }
            set {
                this.zmeneneDnaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZmeneneDnaSpecified {
            get {
                return this.zmeneneDnaFieldSpecified;
            }
            set {
                this.zmeneneDnaFieldSpecified = value;
            }
        }
        
        public CV DovodZmeny {
            get {
                return this.dovodZmenyField;
            }
            set {
                this.dovodZmenyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1", IsNullable=false)]
    public class ZapisKalendarRequest : BaseRequest {
        
        private System.DateTime platnostKalendaraOdField;
        
        private System.Nullable<System.DateTime> platnostKalendaraDoField;
        
        private bool platnostKalendaraDoFieldSpecified;
        
        private bool potvrditObjednavkuAutomatickyField;
        
        private string poplatokField;
        
        private bool jePotrebnyVymennyListokField;
        
        private CasovyIntervalPreVytvorenie[] zoznamVytvaranychIntervalovField;
        
        private string nazovField;
        
        private string poznamkaField;
        
        private string externeIdField;
        
        private IIEhrSystem ehr_systemField;
        
        public System.DateTime PlatnostKalendaraOd {
            get {
                return this.platnostKalendaraOdField;
            }
            set {
                this.platnostKalendaraOdField = value;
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
        
        public bool PotvrditObjednavkuAutomaticky {
            get {
                return this.potvrditObjednavkuAutomatickyField;
            }
            set {
                this.potvrditObjednavkuAutomatickyField = value;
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
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public CasovyIntervalPreVytvorenie[] ZoznamVytvaranychIntervalov {
            get {
                return this.zoznamVytvaranychIntervalovField;
            }
            set {
                this.zoznamVytvaranychIntervalovField = value;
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
        
        public string Poznamka {
            get {
                return this.poznamkaField;
            }
            set {
                this.poznamkaField = value;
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
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1", IsNullable=false)]
    public class VytvorObjednavkuRequest : BaseRequest {
        
        private NovaObjednavka[] noveObjednavkyField;
        
        private System.Nullable<System.DateTime> datumVytvoreniaField;
        
        private bool datumVytvoreniaFieldSpecified;
        
        private IIEhrSystem ehr_systemField;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public NovaObjednavka[] NoveObjednavky {
            get {
                return this.noveObjednavkyField;
            }
            set {
                this.noveObjednavkyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DatumVytvorenia {
            get {
                return this.datumVytvoreniaField;
            }
            set {
                this.datumVytvoreniaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumVytvoreniaSpecified {
            get {
                return this.datumVytvoreniaFieldSpecified;
            }
            set {
                this.datumVytvoreniaFieldSpecified = value;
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
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1", IsNullable=false)]
    public class VyhladajObjednavkyVCaseRequest : BaseRequest {
        
        private System.Nullable<int> idKalendaraField;
        
        private bool idKalendaraFieldSpecified;
        
        private System.Nullable<System.DateTime> datumObjednavkyOdField;
        
        private bool datumObjednavkyOdFieldSpecified;
        
        private System.Nullable<System.DateTime> datumObjednavkyDoField;
        
        private bool datumObjednavkyDoFieldSpecified;
        
        private StavObjednavky[] stavObjednavkyField;
        
        private TypCasovehoIntervalu[] typObjednavkyField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DatumObjednavkyOd {
            get {
                return this.datumObjednavkyOdField;
            }
            set {
                this.datumObjednavkyOdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumObjednavkyOdSpecified {
            get {
                return this.datumObjednavkyOdFieldSpecified;
            }
            set {
                this.datumObjednavkyOdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DatumObjednavkyDo {
            get {
                return this.datumObjednavkyDoField;
            }
            set {
                this.datumObjednavkyDoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumObjednavkyDoSpecified {
            get {
                return this.datumObjednavkyDoFieldSpecified;
            }
            set {
                this.datumObjednavkyDoFieldSpecified = value;
            }
        }
        
        public StavObjednavky[] StavObjednavky {
            get {
                return this.stavObjednavkyField;
            }
            set {
                this.stavObjednavkyField = value;
            }
        }
        
        public TypCasovehoIntervalu[] TypObjednavky {
            get {
                return this.typObjednavkyField;
            }
            set {
                this.typObjednavkyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1", IsNullable=false)]
    public class UzatvorObjednavkuRequest : BaseRequest {
        
        private UzatvorenaObjednavka[] zoznamObjednavokField;
        
        private System.Nullable<System.DateTime> uzavreteDnaField;
        
        private bool uzavreteDnaFieldSpecified;
        
        public UzatvorenaObjednavka[] ZoznamObjednavok {
            get {
                return this.zoznamObjednavokField;
            }
            set {
                this.zoznamObjednavokField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> UzavreteDna {
            get {
                return this.uzavreteDnaField;
            }
            set {
                this.uzavreteDnaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UzavreteDnaSpecified {
            get {
                return this.uzavreteDnaFieldSpecified;
            }
            set {
                this.uzavreteDnaFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1", IsNullable=false)]
    public class UkonciPlatnostKalendaraRequest : BaseRequest {
        
        private bool zrusitObjednavkyField;
        
        private CV dovodZruseniaObjednavokField;
        
        private int idKalendaraNaUkoncenieField;
        
        private System.Nullable<System.DateTime> platnostKalendaraDoField;
        
        private bool platnostKalendaraDoFieldSpecified;
        
        public bool ZrusitObjednavky {
            get {
                return this.zrusitObjednavkyField;
            }
            set {
                this.zrusitObjednavkyField = value;
            }
        }
        
        public CV DovodZruseniaObjednavok {
            get {
                return this.dovodZruseniaObjednavokField;
            }
            set {
                this.dovodZruseniaObjednavokField = value;
            }
        }
        
        public int IdKalendaraNaUkoncenie {
            get {
                return this.idKalendaraNaUkoncenieField;
            }
            set {
                this.idKalendaraNaUkoncenieField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1", IsNullable=false)]
    public class PotvrdTerminObjednavkyRequest : BaseRequest {
        
        private NaplanovanaObjednavka[] naplanovaneObjednavkyField;
        
        private System.Nullable<System.DateTime> datumPotvrdeniaField;
        
        private bool datumPotvrdeniaFieldSpecified;
        
        public NaplanovanaObjednavka[] NaplanovaneObjednavky {
            get {
                return this.naplanovaneObjednavkyField;
            }
            set {
                this.naplanovaneObjednavkyField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1", IsNullable=false)]
    public class DajKalendarRequest : BaseRequest {
        
        private System.Nullable<int> idKalendaraField;
        
        private bool idKalendaraFieldSpecified;
        
        private System.Nullable<System.DateTime> datumPlatnostiField;
        
        private bool datumPlatnostiFieldSpecified;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DatumPlatnosti {
            get {
                return this.datumPlatnostiField;
            }
            set {
                this.datumPlatnostiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumPlatnostiSpecified {
            get {
                return this.datumPlatnostiFieldSpecified;
            }
            set {
                this.datumPlatnostiFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1", IsNullable=false)]
    public class AktualizujKalendarResponse {
        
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
}
