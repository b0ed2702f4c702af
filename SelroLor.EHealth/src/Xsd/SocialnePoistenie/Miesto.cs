namespace SelroLor.EHealth.Xsd.SocialnePoistenie
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public class Miesto {

        private IdPolozkaCiselnikaCountry countryField;

        private IdPolozkaCiselnikaMunicipality municipalityField;

        private IdPolozkaCiselnikaCounty countyField;

        public IdPolozkaCiselnikaCountry Country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }

        public IdPolozkaCiselnikaMunicipality Municipality {
            get {
                return this.municipalityField;
            }
            set {
                this.municipalityField = value;
            }
        }

        public IdPolozkaCiselnikaCounty County {
            get {
                return this.countyField;
            }
            set {
                this.countyField = value;
            }
        }
    }
}
