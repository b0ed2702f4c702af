namespace SelroLor.EHealth.Xsd.Notifikacie {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1", IsNullable = false)]
    public partial class ParametrizovanyText {
        
        private string predmetTextField;
        
        private string teloTextField;
        
        private string predmetTextNotfField;
        
        private string teloTextNotfField;

        public string PredmetText {
            get {
                return this.predmetTextField;
            }
            set {
                this.predmetTextField = value;
            }
        }
        
        public string TeloText {
            get {
                return this.teloTextField;
            }
            set {
                this.teloTextField = value;
            }
        }
        
        public string PredmetTextNotf {
            get {
                return this.predmetTextNotfField;
            }
            set {
                this.predmetTextNotfField = value;
            }
        }
        
        public string TeloTextNotf {
            get {
                return this.teloTextNotfField;
            }
            set {
                this.teloTextNotfField = value;
            }
        }
    }
}
