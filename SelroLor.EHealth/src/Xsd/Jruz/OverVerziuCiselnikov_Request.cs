namespace SelroLor.EHealth.Xsd.Jruz {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class OverVerziuCiselnikov_Request {
        
        private Aktualnost_Metadata aktualnost_MetadataField;
        
        private OID[] oIDField;
        
        public Aktualnost_Metadata Aktualnost_Metadata {
            get {
                return this.aktualnost_MetadataField;
            }
            set {
                this.aktualnost_MetadataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OID")]
        public OID[] OID {
            get {
                return this.oIDField;
            }
            set {
                this.oIDField = value;
            }
        }
    }
}
