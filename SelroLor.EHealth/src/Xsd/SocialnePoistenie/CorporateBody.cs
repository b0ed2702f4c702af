namespace SelroLor.EHealth.Xsd.SocialnePoistenie
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public class CorporateBody {

        private string[] activitiesField;

        private string[] corporateBodyAlternativeNameField;

        private string[] otherLegalFactsField;

        private System.DateTime establishmentField;

        private System.DateTime terminationField;

        private CorporateBodyFullName corporateBodyFullNameField;

        private Stakeholder[] stakeholderField;

        private IdPolozkaCiselnikaLegalForm legalFormField;

        private IdPolozkaCiselnikaNaceKody[] naceKodyField;

        private IdPolozkaCiselnikaDruhVlastnictva druhVlastnictvaField;

        private IdPolozkaCiselnikaUstredneOrganyStatnejSpravy ustredneOrganyStatnejSpravyField;

        private IdPolozkaCiselnikaInstitucionalneSubsektory institucionalneSubsektoryField;

        [System.Xml.Serialization.XmlElementAttribute("Activities")]
        public string[] Activities {
            get {
                return this.activitiesField;
            }
            set {
                this.activitiesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CorporateBodyAlternativeName")]
        public string[] CorporateBodyAlternativeName {
            get {
                return this.corporateBodyAlternativeNameField;
            }
            set {
                this.corporateBodyAlternativeNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("OtherLegalFacts")]
        public string[] OtherLegalFacts {
            get {
                return this.otherLegalFactsField;
            }
            set {
                this.otherLegalFactsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime Establishment {
            get {
                return this.establishmentField;
            }
            set {
                this.establishmentField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime Termination {
            get {
                return this.terminationField;
            }
            set {
                this.terminationField = value;
            }
        }

        public CorporateBodyFullName CorporateBodyFullName {
            get {
                return this.corporateBodyFullNameField;
            }
            set {
                this.corporateBodyFullNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Stakeholder")]
        public Stakeholder[] Stakeholder {
            get {
                return this.stakeholderField;
            }
            set {
                this.stakeholderField = value;
            }
        }

        public IdPolozkaCiselnikaLegalForm LegalForm {
            get {
                return this.legalFormField;
            }
            set {
                this.legalFormField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("NaceKody")]
        public IdPolozkaCiselnikaNaceKody[] NaceKody {
            get {
                return this.naceKodyField;
            }
            set {
                this.naceKodyField = value;
            }
        }

        public IdPolozkaCiselnikaDruhVlastnictva DruhVlastnictva {
            get {
                return this.druhVlastnictvaField;
            }
            set {
                this.druhVlastnictvaField = value;
            }
        }

        public IdPolozkaCiselnikaUstredneOrganyStatnejSpravy UstredneOrganyStatnejSpravy {
            get {
                return this.ustredneOrganyStatnejSpravyField;
            }
            set {
                this.ustredneOrganyStatnejSpravyField = value;
            }
        }

        public IdPolozkaCiselnikaInstitucionalneSubsektory InstitucionalneSubsektory {
            get {
                return this.institucionalneSubsektoryField;
            }
            set {
                this.institucionalneSubsektoryField = value;
            }
        }
    }
}
