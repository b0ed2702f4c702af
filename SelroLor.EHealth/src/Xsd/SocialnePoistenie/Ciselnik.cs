namespace SelroLor.EHealth.Xsd.SocialnePoistenie
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public class Ciselnik {

        private ZahlavieCiselnika zahlavieCiselnikaField;

        private PolozkaCiselnika_Odpis[] polozkaCiselnika_ZoznamField;

        public ZahlavieCiselnika ZahlavieCiselnika {
            get {
                return this.zahlavieCiselnikaField;
            }
            set {
                this.zahlavieCiselnikaField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("PolozkaCiselnika", IsNullable = false)]
        public PolozkaCiselnika_Odpis[] PolozkaCiselnika_Zoznam {
            get {
                return this.polozkaCiselnika_ZoznamField;
            }
            set {
                this.polozkaCiselnika_ZoznamField = value;
            }
        }
    }
}
