namespace SelroLor.EHealth.Xsd.Medikacie {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CODED_TEXT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SIMPLE_TEXT))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public abstract partial class TEXT : DATA_VALUE {
        
        private string originalTextField;
        
        private CS languageField;
        
        private CS charsetField;
        
        public string originalText {
            get {
                return this.originalTextField;
            }
            set {
                this.originalTextField = value;
            }
        }
        
        public CS language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
            }
        }
        
        public CS charset {
            get {
                return this.charsetField;
            }
            set {
                this.charsetField = value;
            }
        }
    }
}
