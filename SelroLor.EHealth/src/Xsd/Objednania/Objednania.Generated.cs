namespace SelroLor.EHealth.Xsd.Objednania {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CD))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVFunction))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class CV : DATA_VALUE {

        private OID codingSchemeField;

        private string codingSchemeNameField;

        private string codingSchemeVersionField;

        private string codeValueField;

        private string displayNameField;

        /// <remarks/>
        public OID codingScheme {
            get {
                return this.codingSchemeField;
            }
            set {
                this.codingSchemeField = value;
            }
        }

        /// <remarks/>
        public string codingSchemeName {
            get {
                return this.codingSchemeNameField;
            }
            set {
                this.codingSchemeNameField = value;
            }
        }

        /// <remarks/>
        public string codingSchemeVersion {
            get {
                return this.codingSchemeVersionField;
            }
            set {
                this.codingSchemeVersionField = value;
            }
        }

        /// <remarks/>
        public string codeValue {
            get {
                return this.codeValueField;
            }
            set {
                this.codeValueField = value;
            }
        }

        /// <remarks/>
        public string displayName {
            get {
                return this.displayNameField;
            }
            set {
                this.displayNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DURATION))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ORD))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PQ))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RTO))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public abstract partial class QUANTITY : DATA_VALUE {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class TS : DATA_VALUE {

        private string timeField;

        /// <remarks/>
        public string time {
            get {
                return this.timeField;
            }
            set {
                this.timeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class SIMPLE_TEXT : TEXT {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class OID {

        private string oidField;

        /// <remarks/>
        public string oid {
            get {
                return this.oidField;
            }
            set {
                this.oidField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class CD : CE {

        private CR[] qualifiersField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("qualifiers")]
        public CR[] qualifiers {
            get {
                return this.qualifiersField;
            }
            set {
                this.qualifiersField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class CODED_TEXT : TEXT {

        private CD codedValueField;

        /// <remarks/>
        public CD codedValue {
            get {
                return this.codedValueField;
            }
            set {
                this.codedValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class RTO : QUANTITY {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class REAL : DATA_VALUE {

        private double valueField;

        /// <remarks/>
        public double value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class PIVL : DATA_VALUE {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class ORD : QUANTITY {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class INT : DATA_VALUE {

        private string valueField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class EIVL : DATA_VALUE {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class DATE : DATA_VALUE {

        private System.DateTime dateField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class CVFunction : CV {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CD))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class CE : CV {

        private CD[] translationField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("translation")]
        public CD[] translation {
            get {
                return this.translationField;
            }
            set {
                this.translationField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class BL : DATA_VALUE {

        private bool valueField;

        /// <remarks/>
        public bool value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class CSVersionStatus : CS {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class CSStructureType : CS {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class IISubjectOfCare : II {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class IIRcId : II {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class IIPerformer : II {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class IIHealthcareFacility : II {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class IIEhrSystem : II {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class IIEhrId : II {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class IICommitter : II {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1")]
    public enum StavObjednavky {

        /// <remarks/>
        Nova,

        /// <remarks/>
        Potvrdena,

        /// <remarks/>
        Realizovana,

        /// <remarks/>
        Zrusena,

        /// <remarks/>
        PacientSaNedostavil,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1")]
    public enum TypCasovehoIntervalu {

        /// <remarks/>
        OtvaracieHodiny,

        /// <remarks/>
        OrdinacneHodiny,

        /// <remarks/>
        DoplnkoveOrdinacneHodiny,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1")]
    public enum TypKalendara {

        /// <remarks/>
        VUC,

        /// <remarks/>
        PZS,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Registracia/v1")]
    public enum TypKontaktu {

        /// <remarks/>
        TelCislo,

        /// <remarks/>
        Email,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1")]
    public enum DenVTyzdni {

        /// <remarks/>
        Pondelok,

        /// <remarks/>
        Utorok,

        /// <remarks/>
        Streda,

        /// <remarks/>
        Stvrtok,

        /// <remarks/>
        Piatok,

        /// <remarks/>
        Sobota,

        /// <remarks/>
        Nedela,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1")]
    public partial class CasovyIntervalPreVytvorenie : CasovyInterval {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1", IsNullable=false)]
    public partial class AktualizujKalendarRequest : BaseRequest {

        private CV dovodZruseniaObjednavokField;

        private int idKalendaraField;

        private System.Nullable<System.DateTime> platnostKalendaraOdField;

        private bool platnostKalendaraOdSpecifiedField;

        private System.Nullable<System.DateTime> platnostKalendaraDoField;

        private bool platnostKalendaraDoSpecifiedField;

        private bool potvrditObjednavkuAutomatickyField;

        private string poplatokField;

        private bool jePotrebnyVymennyListokField;

        private CasovyInterval[] zoznamIntervalovField;

        private string nazovField;

        private string poznamkaField;

        private string externeIdField;

        /// <remarks/>
        public CV DovodZruseniaObjednavok {
            get {
                return this.dovodZruseniaObjednavokField;
            }
            set {
                this.dovodZruseniaObjednavokField = value;
            }
        }

        /// <remarks/>
        public int IdKalendara {
            get {
                return this.idKalendaraField;
            }
            set {
                this.idKalendaraField = value;
            }
        }

        /// <remarks/>
        public System.Nullable<System.DateTime> PlatnostKalendaraOd {
            get {
                return this.platnostKalendaraOdField;
            }
            set {
                this.platnostKalendaraOdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PlatnostKalendaraOdSpecified {
            get {
                return this.platnostKalendaraOdSpecifiedField;
            }
            set {
                this.platnostKalendaraOdSpecifiedField = value;
            }
        }

        /// <remarks/>
        public System.Nullable<System.DateTime> PlatnostKalendaraDo {
            get {
                return this.platnostKalendaraDoField;
            }
            set {
                this.platnostKalendaraDoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PlatnostKalendaraDoSpecified {
            get {
                return this.platnostKalendaraDoSpecifiedField;
            }
            set {
                this.platnostKalendaraDoSpecifiedField = value;
            }
        }

        /// <remarks/>
        public bool PotvrditObjednavkuAutomaticky {
            get {
                return this.potvrditObjednavkuAutomatickyField;
            }
            set {
                this.potvrditObjednavkuAutomatickyField = value;
            }
        }

        /// <remarks/>
        public string Poplatok {
            get {
                return this.poplatokField;
            }
            set {
                this.poplatokField = value;
            }
        }

        /// <remarks/>
        public bool JePotrebnyVymennyListok {
            get {
                return this.jePotrebnyVymennyListokField;
            }
            set {
                this.jePotrebnyVymennyListokField = value;
            }
        }

        /// <remarks/>
        public CasovyInterval[] ZoznamIntervalov {
            get {
                return this.zoznamIntervalovField;
            }
            set {
                this.zoznamIntervalovField = value;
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
        public string Poznamka {
            get {
                return this.poznamkaField;
            }
            set {
                this.poznamkaField = value;
            }
        }

        /// <remarks/>
        public string ExterneId {
            get {
                return this.externeIdField;
            }
            set {
                this.externeIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1")]
    public partial class NedostupnostNaZmazanie {

        private int idNedostupnostiField;

        private string externeIdField;

        /// <remarks/>
        public int IdNedostupnosti {
            get {
                return this.idNedostupnostiField;
            }
            set {
                this.idNedostupnostiField = value;
            }
        }

        /// <remarks/>
        public string ExterneId {
            get {
                return this.externeIdField;
            }
            set {
                this.externeIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1", IsNullable=false)]
    public partial class ZrusNedostupnostRequest : BaseRequestUna {

        private NedostupnostNaZmazanie[] nedostupnostiField;

        /// <remarks/>
        public NedostupnostNaZmazanie[] Nedostupnosti {
            get {
                return this.nedostupnostiField;
            }
            set {
                this.nedostupnostiField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1", IsNullable=false)]
    public partial class ZrusNedostupnostResponse {

        private SpracovanaNedostupnost[] nedostupnostiField;

        /// <remarks/>
        public SpracovanaNedostupnost[] Nedostupnosti {
            get {
                return this.nedostupnostiField;
            }
            set {
                this.nedostupnostiField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1", IsNullable=false)]
    public partial class DajNedostupnostResponse {

        private Nedostupnost[] nedostupnostiField;

        /// <remarks/>
        public Nedostupnost[] Nedostupnosti {
            get {
                return this.nedostupnostiField;
            }
            set {
                this.nedostupnostiField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1", IsNullable=false)]
    public partial class DajKalendarResponse {

        private Kalendar[] zoznamKalendarovField;

        /// <remarks/>
        public Kalendar[] ZoznamKalendarov {
            get {
                return this.zoznamKalendarovField;
            }
            set {
                this.zoznamKalendarovField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1", IsNullable=false)]
    public partial class ZapisKalendarResponse {

        private int idKalendaraField;

        private string externeIdField;

        /// <remarks/>
        public int IdKalendara {
            get {
                return this.idKalendaraField;
            }
            set {
                this.idKalendaraField = value;
            }
        }

        /// <remarks/>
        public string ExterneId {
            get {
                return this.externeIdField;
            }
            set {
                this.externeIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1", IsNullable=false)]
    public partial class VytvorObjednavkuResponse {

        private NovyStavObjednavky[] novyStavObjednavokField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NovyStavObjednavok")]
        public NovyStavObjednavky[] NovyStavObjednavok {
            get {
                return this.novyStavObjednavokField;
            }
            set {
                this.novyStavObjednavokField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1", IsNullable=false)]
    public partial class PotvrdTerminObjednavkyResponse {

        private NovyStavObjednavky[] novyStavObjednavokField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NovyStavObjednavok")]
        public NovyStavObjednavky[] NovyStavObjednavok {
            get {
                return this.novyStavObjednavokField;
            }
            set {
                this.novyStavObjednavokField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1", IsNullable=false)]
    public partial class UzatvorObjednavkuResponse {

        private NovyStavObjednavky[] zoznamObjednavokField;

        /// <remarks/>
        public NovyStavObjednavky[] ZoznamObjednavok {
            get {
                return this.zoznamObjednavokField;
            }
            set {
                this.zoznamObjednavokField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1", IsNullable=false)]
    public partial class ZmenTerminObjednavkyResponse {

        private NovyStavObjednavky[] zoznamObjednavokField;

        /// <remarks/>
        public NovyStavObjednavky[] ZoznamObjednavok {
            get {
                return this.zoznamObjednavokField;
            }
            set {
                this.zoznamObjednavokField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Registracia/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/Registracia/v1", IsNullable=false)]
    public partial class ZapisRegistraciuOUPZSVystup {

        private long idRegistracieField;

        private bool zapisUspesnyField;

        /// <remarks/>
        public long IdRegistracie {
            get {
                return this.idRegistracieField;
            }
            set {
                this.idRegistracieField = value;
            }
        }

        /// <remarks/>
        public bool ZapisUspesny {
            get {
                return this.zapisUspesnyField;
            }
            set {
                this.zapisUspesnyField = value;
            }
        }
    }
}
