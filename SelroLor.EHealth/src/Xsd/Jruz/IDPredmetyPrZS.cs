namespace SelroLor.EHealth.Xsd.Jruz {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class IDPredmetyPrZS {
        
        private IdPrZS idPrZSField;
        
        private IdentifikacnyPredmet[] identifikacnyPredmetPrZSField;
        
        public IdPrZS IdPrZS {
            get {
                return this.idPrZSField;
            }
            set {
                this.idPrZSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("IdentifikacnyPredmetPrZS")]
        public IdentifikacnyPredmet[] IdentifikacnyPredmetPrZS {
            get {
                return this.identifikacnyPredmetPrZSField;
            }
            set {
                this.identifikacnyPredmetPrZSField = value;
            }
        }
    }
}
