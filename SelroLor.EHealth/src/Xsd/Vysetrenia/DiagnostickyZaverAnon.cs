namespace SelroLor.EHealth.Xsd.Vysetrenia {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute("DiagnostickyZaver", Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    public partial class DiagnostickyZaverAnon {
        
        private bool hlavnaDiagnozaField;
        
        private bool hlavnaDiagnozaFieldSpecified;
        
        private DiagnozaAnon diagnozaField;
        
        public bool HlavnaDiagnoza {
            get {
                return this.hlavnaDiagnozaField;
            }
            set {
                this.hlavnaDiagnozaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HlavnaDiagnozaSpecified {
            get {
                return this.hlavnaDiagnozaFieldSpecified;
            }
            set {
                this.hlavnaDiagnozaFieldSpecified = value;
            }
        }
        
        public DiagnozaAnon Diagnoza {
            get {
                return this.diagnozaField;
            }
            set {
                this.diagnozaField = value;
            }
        }
    }
}
