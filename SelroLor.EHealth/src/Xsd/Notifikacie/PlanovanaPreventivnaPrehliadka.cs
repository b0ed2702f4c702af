namespace SelroLor.EHealth.Xsd.Notifikacie {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1", IsNullable = false)]
    public partial class PlanovanaPreventivnaPrehliadka {
        
        private System.DateTime datumPlanovanejPrehliadkyField;
        
        private long idPrehliadkyField;
        
        private string nazovField;
        
        private long idSpravyField;
        
        private long idNotifikacnejSpravyField;
        
        private bool idNotifikacnejSpravyFieldSpecified;
        
        private string poznamkaField;
        
        private int predstihPripomienkyField;
        
        private string typPrehliadkyField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime DatumPlanovanejPrehliadky {
            get {
                return this.datumPlanovanejPrehliadkyField;
            }
            set {
                this.datumPlanovanejPrehliadkyField = value;
            }
        }
        
        public long IdPrehliadky {
            get {
                return this.idPrehliadkyField;
            }
            set {
                this.idPrehliadkyField = value;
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
        
        public long IdSpravy {
            get {
                return this.idSpravyField;
            }
            set {
                this.idSpravyField = value;
            }
        }
        
        public long IdNotifikacnejSpravy {
            get {
                return this.idNotifikacnejSpravyField;
            }
            set {
                this.idNotifikacnejSpravyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdNotifikacnejSpravySpecified {
            get {
                return this.idNotifikacnejSpravyFieldSpecified;
            }
            set {
                this.idNotifikacnejSpravyFieldSpecified = value;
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
    }
}
