namespace SelroLor.EHealth.Xsd.SocialnePoistenie
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public class Ciselnik_Zoznam {

        private Ciselnik ciselnikField;

        public Ciselnik Ciselnik {
            get {
                return this.ciselnikField;
            }
            set {
                this.ciselnikField = value;
            }
        }
    }
}
