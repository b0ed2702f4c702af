namespace SelroLor.EHealth.Xsd.SocialnePoistenie
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public class PolozkaCiselnika_Zoznam {

        private PolozkaCiselnika_Odpis[] polozkaCiselnikaField;

        [System.Xml.Serialization.XmlElementAttribute("PolozkaCiselnika")]
        public PolozkaCiselnika_Odpis[] PolozkaCiselnika {
            get {
                return this.polozkaCiselnikaField;
            }
            set {
                this.polozkaCiselnikaField = value;
            }
        }
    }
}
