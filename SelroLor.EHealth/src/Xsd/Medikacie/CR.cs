namespace SelroLor.EHealth.Xsd.Medikacie {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class CR {
        
        private bool invertedField;
        
        private bool invertedFieldSpecified;
        
        private CV qualCodeField;
        
        private CV roleField;
        
        public bool inverted {
            get {
                return this.invertedField;
            }
            set {
                this.invertedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool invertedSpecified {
            get {
                return this.invertedFieldSpecified;
            }
            set {
                this.invertedFieldSpecified = value;
            }
        }
        
        public CV qualCode {
            get {
                return this.qualCodeField;
            }
            set {
                this.qualCodeField = value;
            }
        }
        
        public CV role {
            get {
                return this.roleField;
            }
            set {
                this.roleField = value;
            }
        }
    }
}
