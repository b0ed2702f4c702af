namespace SelroLor.EHealth.Xsd.SocialnePoistenie
{
    using SelroLor.EHealth.Xsd.Jruz;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public class Ciselnik_DoplnujuciAtribut {

        private int idAtributuField;

        private string nazovField;

        private int minPocetnostField;

        private int maxPocetnostField;

        private string typField;

        private OID codingSchemeField;

        public int IdAtributu {
            get {
                return this.idAtributuField;
            }
            set {
                this.idAtributuField = value;
            }
        }

        public string Nazov {
            get {
                return this.nazovField;
            }
            set {
                this.nazovField = value;
            }
        }

        public int MinPocetnost {
            get {
                return this.minPocetnostField;
            }
            set {
                this.minPocetnostField = value;
            }
        }

        public int MaxPocetnost {
            get {
                return this.maxPocetnostField;
            }
            set {
                this.maxPocetnostField = value;
            }
        }

        public string Typ {
            get {
                return this.typField;
            }
            set {
                this.typField = value;
            }
        }

        public OID codingScheme {
            get {
                return this.codingSchemeField;
            }
            set {
                this.codingSchemeField = value;
            }
        }
    }
}
