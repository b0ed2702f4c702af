namespace SelroLor.EHealth.Xsd.Notifikacie {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1", IsNullable = false)]
    public partial class PlanovanaPreventivnaPrehliadkaNova {
        private System.DateTime datumPlanovanejPrehliadkyField;

        private string nazovField;

        private string poznamkaField;

        private int predstihPripomienkyField;

        private string typPrehliadkyField;

        private IdPrjZS pacientField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime DatumPlanovanejPrehliadky {
            get {
                return this.datumPlanovanejPrehliadkyField;
            }
            set {
                this.datumPlanovanejPrehliadkyField = value;
            }
        }
        
        public string Nazov {
            get {
                return this.nazovField;
            }
            set {
                this.nazovField = value;
            }
        }
        
        public string Poznamka {
            get {
                return this.poznamkaField;
            }
            set {
                this.poznamkaField = value;
            }
        }
        
        public int PredstihPripomienky {
            get {
                return this.predstihPripomienkyField;
            }
            set {
                this.predstihPripomienkyField = value;
            }
        }
        
        public string TypPrehliadky {
            get {
                return this.typPrehliadkyField;
            }
            set {
                this.typPrehliadkyField = value;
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
    }
}
