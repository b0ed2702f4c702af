namespace SelroLor.EHealth.Xsd.SocialnePoistenie
{
    using SelroLor.EHealth.Xsd.Jruz;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public class PolozkaCiselnika_DoplnujuciAtribut {

        private int idAtributuField;

        private string hodnotaSField;

        private int hodnotaIField;

        private bool hodnotaIFieldSpecified;

        private decimal hodnotaDField;

        private bool hodnotaDFieldSpecified;

        private CV referenciaField;

        public int IdAtributu {
            get {
                return this.idAtributuField;
            }
            set {
                this.idAtributuField = value;
            }
        }

        public string HodnotaS {
            get {
                return this.hodnotaSField;
            }
            set {
                this.hodnotaSField = value;
            }
        }

        public int HodnotaI {
            get {
                return this.hodnotaIField;
            }
            set {
                this.hodnotaIField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HodnotaISpecified {
            get {
                return this.hodnotaIFieldSpecified;
            }
            set {
                this.hodnotaIFieldSpecified = value;
            }
        }

        public decimal HodnotaD {
            get {
                return this.hodnotaDField;
            }
            set {
                this.hodnotaDField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HodnotaDSpecified {
            get {
                return this.hodnotaDFieldSpecified;
            }
            set {
                this.hodnotaDFieldSpecified = value;
            }
        }

        public CV Referencia {
            get {
                return this.referenciaField;
            }
            set {
                this.referenciaField = value;
            }
        }
    }
}
