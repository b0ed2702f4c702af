namespace SelroLor.EHealth.Xsd.Notifikacie {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1", IsNullable = false)]
    public partial class SpravaNaZapisPrZS {
        
        private string predmetSpravyField;
        
        private string predmetSpravyNotfField;
        
        private string teloSpravyField;
        
        private string teloSpravyNotfField;
        
        private System.DateTime datumOdoslaniaNotifikacieField;
        
        private System.DateTime datumOdoslaniaDoSchrankySpravField;
        
        private bool datumOdoslaniaDoSchrankySpravFieldSpecified;
        
        private IdPrjZS pacientField;

        public string PredmetSpravy {
            get {
                return this.predmetSpravyField;
            }
            set {
                this.predmetSpravyField = value;
            }
        }
        
        public string PredmetSpravyNotf {
            get {
                return this.predmetSpravyNotfField;
            }
            set {
                this.predmetSpravyNotfField = value;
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
        
        public string TeloSpravyNotf {
            get {
                return this.teloSpravyNotfField;
            }
            set {
                this.teloSpravyNotfField = value;
            }
        }
        
        public System.DateTime DatumOdoslaniaNotifikacie {
            get {
                return this.datumOdoslaniaNotifikacieField;
            }
            set {
                this.datumOdoslaniaNotifikacieField = value;
            }
        }
        
        public System.DateTime DatumOdoslaniaDoSchrankySprav {
            get {
                return this.datumOdoslaniaDoSchrankySpravField;
            }
            set {
                this.datumOdoslaniaDoSchrankySpravField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumOdoslaniaDoSchrankySpravSpecified {
            get {
                return this.datumOdoslaniaDoSchrankySpravFieldSpecified;
            }
            set {
                this.datumOdoslaniaDoSchrankySpravFieldSpecified = value;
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
