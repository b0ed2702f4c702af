namespace SelroLor.EHealth.Xsd.Notifikacie {
    using ACV = SelroLor.EHealth.Xsd.Vysetrenia.ACV;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    public partial class PracovnikOdbornehoUtvaru {
        
        private IdOUPZS identifikaciaOUPZSField;
        
        private IdZdrPrac identifikaciaZPracField;
        
        private bool nezmluvnyLekarField;
        
        private bool nezmluvnyLekarFieldSpecified;
        
        private ACV specializaciaLekaraField;
        
        /// <remarks/>
        public IdOUPZS IdentifikaciaOUPZS {
            get {
                return this.identifikaciaOUPZSField;
            }
            set {
                this.identifikaciaOUPZSField = value;
            }
        }
        
        /// <remarks/>
        public IdZdrPrac IdentifikaciaZPrac {
            get {
                return this.identifikaciaZPracField;
            }
            set {
                this.identifikaciaZPracField = value;
            }
        }
        
        /// <remarks/>
        public bool NezmluvnyLekar {
            get {
                return this.nezmluvnyLekarField;
            }
            set {
                this.nezmluvnyLekarField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NezmluvnyLekarSpecified {
            get {
                return this.nezmluvnyLekarFieldSpecified;
            }
            set {
                this.nezmluvnyLekarFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ACV SpecializaciaLekara {
            get {
                return this.specializaciaLekaraField;
            }
            set {
                this.specializaciaLekaraField = value;
            }
        }
    }
}
