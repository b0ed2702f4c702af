namespace SelroLor.EHealth.Xsd.SocialnePoistenie
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public class Stakeholder {

        private CorporateBody corporateBodyField;

        private PhysicalPerson physicalPersonField;

        private IdPolozkaCiselnikaTypZainteresovanejOsoby[] stakeholderTypeField;

        public CorporateBody CorporateBody {
            get {
                return this.corporateBodyField;
            }
            set {
                this.corporateBodyField = value;
            }
        }

        public PhysicalPerson PhysicalPerson {
            get {
                return this.physicalPersonField;
            }
            set {
                this.physicalPersonField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("StakeholderType")]
        public IdPolozkaCiselnikaTypZainteresovanejOsoby[] StakeholderType {
            get {
                return this.stakeholderTypeField;
            }
            set {
                this.stakeholderTypeField = value;
            }
        }
    }
}
