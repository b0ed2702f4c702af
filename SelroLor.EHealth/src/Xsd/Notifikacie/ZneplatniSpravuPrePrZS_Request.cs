namespace SelroLor.EHealth.Xsd.Notifikacie {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1", IsNullable = false)]
    public partial class ZneplatniSpravuPrePrZS_Request {
        
        private long idSpravyField;
        
        private bool idSpravyFieldSpecified;
        
        private II externeIdSpravyField;
        
        private IdPrjZS pacientField;

        public long IdSpravy {
            get {
                return this.idSpravyField;
            }
            set {
                this.idSpravyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdSpravySpecified {
            get {
                return this.idSpravyFieldSpecified;
            }
            set {
                this.idSpravyFieldSpecified = value;
            }
        }
        
        public II ExterneIdSpravy {
            get {
                return this.externeIdSpravyField;
            }
            set {
                this.externeIdSpravyField = value;
            }
        }
        
        public IdPrjZS Pacient {
            get {
                return this.pacientField;
            }
            set {
                this.pacientField = value;
            }
        }
    }
}
