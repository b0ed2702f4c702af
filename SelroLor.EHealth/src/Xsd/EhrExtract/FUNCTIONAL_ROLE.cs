namespace SelroLor.EHealth.Xsd.EhrExtract {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class FUNCTIONAL_ROLE {
        
        private CV functionField;
        
        private II performerField;
        
        private CS modeField;
        
        private II healthcare_facillityField;
        
        private CV service_settingField;

        public CV function {
            get {
                return this.functionField;
            }
            set {
                this.functionField = value;
            }
        }
        
        public II performer {
            get {
                return this.performerField;
            }
            set {
                this.performerField = value;
            }
        }
        
        public CS mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }
        
        public II healthcare_facillity {
            get {
                return this.healthcare_facillityField;
            }
            set {
                this.healthcare_facillityField = value;
            }
        }
        
        public CV service_setting {
            get {
                return this.service_settingField;
            }
            set {
                this.service_settingField = value;
            }
        }
    }
}
