namespace SelroLor.EHealth.Xsd.Vysetrenia {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    public partial class AnonymizujZaznamy_Response {
        
        private string idZaznamuField;
        
        private int pocetZaznamovField;
        
        public string IdZaznamu {
            get {
                return this.idZaznamuField;
            }
            set {
                this.idZaznamuField = value;
            }
        }
        
        public int PocetZaznamov {
            get {
                return this.pocetZaznamovField;
            }
            set {
                this.pocetZaznamovField = value;
            }
        }
    }
}
