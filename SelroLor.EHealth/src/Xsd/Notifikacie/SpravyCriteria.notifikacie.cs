namespace SelroLor.EHealth.Xsd.Notifikacie {
    using Strankovanie_Metadata = SelroLor.EHealth.Xsd.Vysetrenia.Strankovanie_Metadata;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    public partial class SpravyCriteria {
        
        private PracovnikOdbornehoUtvaru zdravotnickyPracovnikField;
        
        private System.DateTime datumPrijatiaOdField;
        
        private System.DateTime datumPrijatiaDoField;
        
        private StavPrecitaniaEnum stavPrecitaniaField;
        
        private bool stavPrecitaniaFieldSpecified;
        
        private Strankovanie_Metadata strankovanie_MetadataField;
        
        /// <remarks/>
        public PracovnikOdbornehoUtvaru ZdravotnickyPracovnik {
            get {
                return this.zdravotnickyPracovnikField;
            }
            set {
                this.zdravotnickyPracovnikField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumPrijatiaOd {
            get {
                return this.datumPrijatiaOdField;
            }
            set {
                this.datumPrijatiaOdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumPrijatiaDo {
            get {
                return this.datumPrijatiaDoField;
            }
            set {
                this.datumPrijatiaDoField = value;
            }
        }
        
        /// <remarks/>
        public StavPrecitaniaEnum StavPrecitania {
            get {
                return this.stavPrecitaniaField;
            }
            set {
                this.stavPrecitaniaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StavPrecitaniaSpecified {
            get {
                return this.stavPrecitaniaFieldSpecified;
            }
            set {
                this.stavPrecitaniaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public Strankovanie_Metadata Strankovanie_Metadata {
            get {
                return this.strankovanie_MetadataField;
            }
            set {
                this.strankovanie_MetadataField = value;
            }
        }
    }
}
