namespace SelroLor.EHealth.Xsd.Notifikacie {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1", IsNullable = false)]
    public partial class SpravaZdravPrac {
        
        private string idSablonyField;
        
        private PracovnikOdbornehoUtvaru zdravPracField;
        
        private System.DateTime datumOdoslaniaDoSchrankySpravField;
        
        private ParameterSpravy[] parameterZdravPracField;

        public string IdSablony {
            get {
                return this.idSablonyField;
            }
            set {
                this.idSablonyField = value;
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
        
        public System.DateTime DatumOdoslaniaDoSchrankySprav {
            get {
                return this.datumOdoslaniaDoSchrankySpravField;
            }
            set {
                this.datumOdoslaniaDoSchrankySpravField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ParameterZdravPrac")]
        public ParameterSpravy[] ParameterZdravPrac {
            get {
                return this.parameterZdravPracField;
            }
            set {
                this.parameterZdravPracField = value;
            }
        }
    }
}
