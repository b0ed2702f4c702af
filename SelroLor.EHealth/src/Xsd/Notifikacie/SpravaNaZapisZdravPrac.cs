namespace SelroLor.EHealth.Xsd.Notifikacie {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1", IsNullable = false)]
    public partial class SpravaNaZapisZdravPrac {
        
        private System.DateTime datumOdoslaniaField;
        
        private PracovnikOdbornehoUtvaru zdravPracField;
        
        private string predmetSpravyField;
        
        private string teloSpravyField;

        public System.DateTime DatumOdoslania {
            get {
                return this.datumOdoslaniaField;
            }
            set {
                this.datumOdoslaniaField = value;
            }
        }
        
        public PracovnikOdbornehoUtvaru ZdravPrac {
            get {
                return this.zdravPracField;
            }
            set {
                this.zdravPracField = value;
            }
        }
        
        public string PredmetSpravy {
            get {
                return this.predmetSpravyField;
            }
            set {
                this.predmetSpravyField = value;
            }
        }
        
        public string TeloSpravy {
            get {
                return this.teloSpravyField;
            }
            set {
                this.teloSpravyField = value;
            }
        }
    }
}
