namespace SelroLor.EHealth.Xsd.SocialnePoistenie
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/JRUZ/v1", IsNullable = false)]
    public class RelatedPerson {

        private ID idField;

        private IdPolozkaCiselnikaTypeOfRelation typeOfRelationField;

        public ID ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        public IdPolozkaCiselnikaTypeOfRelation TypeOfRelation {
            get {
                return this.typeOfRelationField;
            }
            set {
                this.typeOfRelationField = value;
            }
        }
    }
}
