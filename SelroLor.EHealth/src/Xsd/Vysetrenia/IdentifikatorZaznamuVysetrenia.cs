namespace SelroLor.EHealth.Xsd.Vysetrenia {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute("IdentifikatorZaznamuVysetrenia", Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    public partial class IdentifikatorZaznamuVysetrenia {
        
        private IdLekarskehoVysetrenia idZaznamuVysetreniaField;
        
        private IdPrjZS pacientField;
        
        private CVDovodPristupuKZdravotnejDokumentacii dovodPristupuField;
        
        public IdLekarskehoVysetrenia IdZaznamuVysetrenia {
            get {
                return this.idZaznamuVysetreniaField;
            }
            set {
                this.idZaznamuVysetreniaField = value;
            }
        }
        
        public IdPrjZS Pacient {
            get {
                return this.pacientField;
            }
            set {
                this.pacientField = value;
            }
        }
        
        public CVDovodPristupuKZdravotnejDokumentacii DovodPristupu {
            get {
                return this.dovodPristupuField;
            }
            set {
                this.dovodPristupuField = value;
            }
        }
    }
}
