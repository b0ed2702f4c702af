namespace SelroLor.EHealth.Xsd.SocialnePoistenie
{

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(INN_Kriteria))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ATC_Kriteria))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public class PolozkaCiselnika_Kriteria {

        private string codeValueField;

        private string displayNameField;

        private string skratkaField;

        private string popisField;

        public string codeValue {
            get {
                return this.codeValueField;
            }
            set {
                this.codeValueField = value;
            }
        }

        public string displayName {
            get {
                return this.displayNameField;
            }
            set {
                this.displayNameField = value;
            }
        }

        public string Skratka {
            get {
                return this.skratkaField;
            }
            set {
                this.skratkaField = value;
            }
        }

        public string Popis {
            get {
                return this.popisField;
            }
            set {
                this.popisField = value;
            }
        }
    }
}
