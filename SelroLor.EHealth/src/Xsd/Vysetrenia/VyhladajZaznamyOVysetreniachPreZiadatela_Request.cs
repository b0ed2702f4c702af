namespace SelroLor.EHealth.Xsd.Vysetrenia {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    public class VyhladajZaznamyOVysetreniachPreZiadatela_Request {
        
        private IdPrjZS pacientField;
        
        private string externyIDVymennehoListkuField;

        private Odporucanie_Odpoved odporucanie_OdpovedField;

        public IdPrjZS Pacient {
            get {
                return this.pacientField;
            }
            set {
                this.pacientField = value;
            }
        }
        
        public string ExternyIDVymennehoListku {
            get {
                return this.externyIDVymennehoListkuField;
            }
            set {
                this.externyIDVymennehoListkuField = value;
            }
        }

        public Odporucanie_Odpoved Odporucanie_Odpoved {
            get {
                return this.odporucanie_OdpovedField;
            }
            set {
                this.odporucanie_OdpovedField = value;
            }
        }
    }
}
