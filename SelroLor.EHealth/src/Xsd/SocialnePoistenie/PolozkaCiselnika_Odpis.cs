namespace SelroLor.EHealth.Xsd.SocialnePoistenie
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public class PolozkaCiselnika_Odpis {

        private string codeValueField;

        private string displayNameField;

        private string skratkaField;

        private string popisField;

        private PolozkaCiselnika_DoplnujuciAtribut[] doplnujuciAtributField;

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

        [System.Xml.Serialization.XmlElementAttribute("DoplnujuciAtribut")]
        public PolozkaCiselnika_DoplnujuciAtribut[] DoplnujuciAtribut {
            get {
                return this.doplnujuciAtributField;
            }
            set {
                this.doplnujuciAtributField = value;
            }
        }
    }
}
