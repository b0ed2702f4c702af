namespace SelroLor.EHealth.Xsd.Vysetrenia {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    public partial class OckovaciZaznam {
        
        private IdPrjZS pacientField;
        
        private System.DateTime datumPlanovanehoOckovaniaField;
        
        private bool datumPlanovanehoOckovaniaFieldSpecified;
        
        private System.DateTime datumVznikuZaznamuField;
        
        private IdPolozkaCiselnika dovodZruseniaOckovaniaField;
        
        private IdOckovaciaLatka ockovaciaLatkaField;
        
        private IdPolozkaCiselnika typOckovaniaField;
        
        private ReakciaNaOckovanieAnon[] reakciaNaOckovanieField;
        
        private IdPolozkaCiselnika[] druhOckovaniaField;
        
        private IdOUPZS ockovanieVykonalOUPZSField;
        
        private System.DateTime datumVykonaniaOckovaniaField;
        
        private bool datumVykonaniaOckovaniaFieldSpecified;
        
        public IdPrjZS Pacient {
            get {
                return this.pacientField;
            }
            set {
                this.pacientField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumPlanovanehoOckovania {
            get {
                return this.datumPlanovanehoOckovaniaField;
            }
            set {
                this.datumPlanovanehoOckovaniaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumPlanovanehoOckovaniaSpecified {
            get {
                return this.datumPlanovanehoOckovaniaFieldSpecified;
            }
            set {
                this.datumPlanovanehoOckovaniaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumVznikuZaznamu {
            get {
                return this.datumVznikuZaznamuField;
            }
            set {
                this.datumVznikuZaznamuField = value;
            }
        }
        
        public IdPolozkaCiselnika DovodZruseniaOckovania {
            get {
                return this.dovodZruseniaOckovaniaField;
            }
            set {
                this.dovodZruseniaOckovaniaField = value;
            }
        }
        
        public IdOckovaciaLatka OckovaciaLatka {
            get {
                return this.ockovaciaLatkaField;
            }
            set {
                this.ockovaciaLatkaField = value;
            }
        }
        
        public IdPolozkaCiselnika TypOckovania {
            get {
                return this.typOckovaniaField;
            }
            set {
                this.typOckovaniaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ReakciaNaOckovanie")]
        public ReakciaNaOckovanieAnon[] ReakciaNaOckovanie {
            get {
                return this.reakciaNaOckovanieField;
            }
            set {
                this.reakciaNaOckovanieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DruhOckovania")]
        public IdPolozkaCiselnika[] DruhOckovania {
            get {
                return this.druhOckovaniaField;
            }
            set {
                this.druhOckovaniaField = value;
            }
        }
        
        public IdOUPZS OckovanieVykonalOUPZS {
            get {
                return this.ockovanieVykonalOUPZSField;
            }
            set {
                this.ockovanieVykonalOUPZSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumVykonaniaOckovania {
            get {
                return this.datumVykonaniaOckovaniaField;
            }
            set {
                this.datumVykonaniaOckovaniaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumVykonaniaOckovaniaSpecified {
            get {
                return this.datumVykonaniaOckovaniaFieldSpecified;
            }
            set {
                this.datumVykonaniaOckovaniaFieldSpecified = value;
            }
        }
    }
}
