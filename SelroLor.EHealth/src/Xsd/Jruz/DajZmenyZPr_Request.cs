namespace SelroLor.EHealth.Xsd.Jruz {
    using SelroLor.EHealth.Xsd.SocialnePoistenie;
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class DajZmenyZPr_Request {
        
        private Aktualnost_Metadata aktualnost_MetadataField;
        
        private Strankovanie_Metadata strankovanie_MetadataField;
        
        private IdZPr[] idZPrField;
        
        public Aktualnost_Metadata Aktualnost_Metadata {
            get {
                return this.aktualnost_MetadataField;
            }
            set {
                this.aktualnost_MetadataField = value;
            }
        }
        
        public Strankovanie_Metadata Strankovanie_Metadata {
            get {
                return this.strankovanie_MetadataField;
            }
            set {
                this.strankovanie_MetadataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("IdZPr")]
        public IdZPr[] IdZPr {
            get {
                return this.idZPrField;
            }
            set {
                this.idZPrField = value;
            }
        }
    }
}
