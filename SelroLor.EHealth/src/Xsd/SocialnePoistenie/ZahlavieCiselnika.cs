namespace SelroLor.EHealth.Xsd.SocialnePoistenie
{
    using SelroLor.EHealth.Xsd.Jruz;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public class ZahlavieCiselnika {

        private string codingSchemeNameField;

        private string codingSchemeVersionField;

        private System.DateTime datumPoslednejZmenyField;

        private Ciselnik_DoplnujuciAtribut[] ciselnik_DoplnujuciAtributField;

        private OID codingSchemeField;

        private Platnost platnostField;

        public string codingSchemeName {
            get {
                return this.codingSchemeNameField;
            }
            set {
                this.codingSchemeNameField = value;
            }
        }

        public string codingSchemeVersion {
            get {
                return this.codingSchemeVersionField;
            }
            set {
                this.codingSchemeVersionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime DatumPoslednejZmeny {
            get {
                return this.datumPoslednejZmenyField;
            }
            set {
                this.datumPoslednejZmenyField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Ciselnik_DoplnujuciAtribut")]
        public Ciselnik_DoplnujuciAtribut[] Ciselnik_DoplnujuciAtribut {
            get {
                return this.ciselnik_DoplnujuciAtributField;
            }
            set {
                this.ciselnik_DoplnujuciAtributField = value;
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

        public Platnost Platnost {
            get {
                return this.platnostField;
            }
            set {
                this.platnostField = value;
            }
        }
    }
}
