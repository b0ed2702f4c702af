namespace SelroLor.EHealth.Xsd.Notifikacie {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    public partial class NotifikacnaSprava {
        
        private string predmetSpravyField;
        
        private string teloSpravyField;
        
        private System.DateTime datumOdoslaniaField;
        
        private IdPrjZS idPacientaField;
        
        /// <remarks/>
        public string PredmetSpravy {
            get {
                return this.predmetSpravyField;
            }
            set {
                this.predmetSpravyField = value;
            }
        }
        
        /// <remarks/>
        public string TeloSpravy {
            get {
                return this.teloSpravyField;
            }
            set {
                this.teloSpravyField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DatumOdoslania {
            get {
                return this.datumOdoslaniaField;
            }
            set {
                this.datumOdoslaniaField = value;
            }
        }
        
        /// <remarks/>
        public IdPrjZS IdPacienta {
            get {
                return this.idPacientaField;
            }
            set {
                this.idPacientaField = value;
            }
        }
    }
}
