namespace SelroLor.EHealth.Xsd.SocialnePoistenie
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public class ZahlavieCiselnika_Zoznam {

        private ZahlavieCiselnika[] zahlavieCiselnikaField;

        [System.Xml.Serialization.XmlElementAttribute("ZahlavieCiselnika")]
        public ZahlavieCiselnika[] ZahlavieCiselnika {
            get {
                return this.zahlavieCiselnikaField;
            }
            set {
                this.zahlavieCiselnikaField = value;
            }
        }
    }
}
