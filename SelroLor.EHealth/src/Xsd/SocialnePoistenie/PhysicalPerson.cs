namespace SelroLor.EHealth.Xsd.SocialnePoistenie
{
    using SelroLor.EHealth.Xsd.Jruz;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public class PhysicalPerson {

        private string alternativeNameField;

        private string confessionField;

        private RelatedPerson[] relatedPersonField;

        private Death deathField;

        private PersonName[] personNameField;

        private Birth birthField;

        private IdPolozkaCiselnikaMaritalStatus maritalStatusField;

        private IdPolozkaCiselnikaCountry[] nationalityField;

        private IdPolozkaCiselnikaSex sexField;

        private IdPolozkaCiselnikaCountry[] ethnicityField;

        private ZakonnyZastupca[] zakonnyZastupcaField;

        private PravnaSposobilostOsoby[] pravnaSposobilostField;

        public string AlternativeName {
            get {
                return this.alternativeNameField;
            }
            set {
                this.alternativeNameField = value;
            }
        }

        public string Confession {
            get {
                return this.confessionField;
            }
            set {
                this.confessionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("RelatedPerson")]
        public RelatedPerson[] RelatedPerson {
            get {
                return this.relatedPersonField;
            }
            set {
                this.relatedPersonField = value;
            }
        }

        public Death Death {
            get {
                return this.deathField;
            }
            set {
                this.deathField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PersonName")]
        public PersonName[] PersonName {
            get {
                return this.personNameField;
            }
            set {
                this.personNameField = value;
            }
        }

        public Birth Birth {
            get {
                return this.birthField;
            }
            set {
                this.birthField = value;
            }
        }

        public IdPolozkaCiselnikaMaritalStatus MaritalStatus {
            get {
                return this.maritalStatusField;
            }
            set {
                this.maritalStatusField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Nationality")]
        public IdPolozkaCiselnikaCountry[] Nationality {
            get {
                return this.nationalityField;
            }
            set {
                this.nationalityField = value;
            }
        }

        public IdPolozkaCiselnikaSex Sex {
            get {
                return this.sexField;
            }
            set {
                this.sexField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Ethnicity")]
        public IdPolozkaCiselnikaCountry[] Ethnicity {
            get {
                return this.ethnicityField;
            }
            set {
                this.ethnicityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ZakonnyZastupca")]
        public ZakonnyZastupca[] ZakonnyZastupca {
            get {
                return this.zakonnyZastupcaField;
            }
            set {
                this.zakonnyZastupcaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PravnaSposobilost")]
        public PravnaSposobilostOsoby[] PravnaSposobilost {
            get {
                return this.pravnaSposobilostField;
            }
            set {
                this.pravnaSposobilostField = value;
            }
        }
    }
}
