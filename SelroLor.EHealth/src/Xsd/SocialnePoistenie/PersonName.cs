namespace SelroLor.EHealth.Xsd.SocialnePoistenie
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public class PersonName {

        private string formattedNameField;

        private string legalNameField;

        private string[] givenNameField;

        private string preferredGivenNameField;

        private string otherNameField;

        private Affix[] affixField;

        private FamilyName[] familyNameField;

        private GivenFamilyName[] givenFamilyNameField;

        public string FormattedName {
            get {
                return this.formattedNameField;
            }
            set {
                this.formattedNameField = value;
            }
        }

        public string LegalName {
            get {
                return this.legalNameField;
            }
            set {
                this.legalNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("GivenName")]
        public string[] GivenName {
            get {
                return this.givenNameField;
            }
            set {
                this.givenNameField = value;
            }
        }

        public string PreferredGivenName {
            get {
                return this.preferredGivenNameField;
            }
            set {
                this.preferredGivenNameField = value;
            }
        }

        public string OtherName {
            get {
                return this.otherNameField;
            }
            set {
                this.otherNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Affix")]
        public Affix[] Affix {
            get {
                return this.affixField;
            }
            set {
                this.affixField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("FamilyName")]
        public FamilyName[] FamilyName {
            get {
                return this.familyNameField;
            }
            set {
                this.familyNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("GivenFamilyName")]
        public GivenFamilyName[] GivenFamilyName {
            get {
                return this.givenFamilyNameField;
            }
            set {
                this.givenFamilyNameField = value;
            }
        }
    }
}
