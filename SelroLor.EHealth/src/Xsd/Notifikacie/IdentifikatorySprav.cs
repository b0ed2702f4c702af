namespace SelroLor.EHealth.Xsd.Notifikacie {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1", IsNullable = false)]
    public partial class IdentifikatorySprav {
        
        private long idSpravyField;
        
        private long idNotfSpravyField;
        
        private bool idNotfSpravyFieldSpecified;

        public long IdSpravy {
            get {
                return this.idSpravyField;
            }
            set {
                this.idSpravyField = value;
            }
        }
        
        public long IdNotfSpravy {
            get {
                return this.idNotfSpravyField;
            }
            set {
                this.idNotfSpravyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdNotfSpravySpecified {
            get {
                return this.idNotfSpravyFieldSpecified;
            }
            set {
                this.idNotfSpravyFieldSpecified = value;
            }
        }
    }
}
