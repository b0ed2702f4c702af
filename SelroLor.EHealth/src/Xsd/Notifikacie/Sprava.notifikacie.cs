namespace SelroLor.EHealth.Xsd.Notifikacie {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    public partial class Sprava {
        
        private string idSablonyField;
        
        private System.DateTime datumOdoslaniaNotifikacieField;
        
        private bool datumOdoslaniaNotifikacieFieldSpecified;
        
        private System.DateTime datumOdoslaniaDoSchrankySpravField;
        
        private IdPrjZS pacientField;
        
        private II externeIdSpravyField;
        
        private ParameterSpravy[] parameterField;
        
        /// <remarks/>
        public string IdSablony {
            get {
                return this.idSablonyField;
            }
            set {
                this.idSablonyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumOdoslaniaNotifikacie {
            get {
                return this.datumOdoslaniaNotifikacieField;
            }
            set {
                this.datumOdoslaniaNotifikacieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumOdoslaniaNotifikacieSpecified {
            get {
                return this.datumOdoslaniaNotifikacieFieldSpecified;
            }
            set {
                this.datumOdoslaniaNotifikacieFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumOdoslaniaDoSchrankySprav {
            get {
                return this.datumOdoslaniaDoSchrankySpravField;
            }
            set {
                this.datumOdoslaniaDoSchrankySpravField = value;
            }
        }
        
        /// <remarks/>
        public IdPrjZS Pacient {
            get {
                return this.pacientField;
            }
            set {
                this.pacientField = value;
            }
        }
        
        /// <remarks/>
        public II ExterneIdSpravy {
            get {
                return this.externeIdSpravyField;
            }
            set {
                this.externeIdSpravyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Parameter")]
        public ParameterSpravy[] Parameter {
            get {
                return this.parameterField;
            }
            set {
                this.parameterField = value;
            }
        }
    }
}
