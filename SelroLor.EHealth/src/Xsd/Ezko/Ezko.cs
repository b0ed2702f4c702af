namespace SelroLor.EHealth.Xsd.Ezko {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/SpravaSuhlasov/v1")]
    [System.Xml.Serialization.XmlRootAttribute("ZapisSuhlasu", Namespace="http://eHealth.gov.sk/SpravaSuhlasov/v1", IsNullable=false)]
    public partial class ZapisSuhlasu {
        
        private string citlivostField;
        
        private System.Nullable<System.DateTime> platnyDoField;
        
        private bool platnyDoFieldSpecified;
        
        private System.DateTime platnyOdField;
        
        private string poznamkaField;
        
        private System.Nullable<bool> podpisanaDohodaField;
        
        private bool podpisanaDohodaFieldSpecified;
        
        private ZapisSuhlasuTypSuhlasu typSuhlasuField;
        
        private ExplicitnySuhlasNaStranku[] povolenyPristupField;
        
        private string seidPacientaField;
        
        private Subjekt subjektField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Citlivost {
            get {
                return this.citlivostField;
            }
            set {
                this.citlivostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> PlatnyDo {
            get {
                return this.platnyDoField;
            }
            set {
                this.platnyDoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PlatnyDoSpecified {
            get {
                return this.platnyDoFieldSpecified;
            }
            set {
                this.platnyDoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime PlatnyOd {
            get {
                return this.platnyOdField;
            }
            set {
                this.platnyOdField = value;
            }
        }
        
        /// <remarks/>
        public string Poznamka {
            get {
                return this.poznamkaField;
            }
            set {
                this.poznamkaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> PodpisanaDohoda {
            get {
                return this.podpisanaDohodaField;
            }
            set {
                this.podpisanaDohodaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PodpisanaDohodaSpecified {
            get {
                return this.podpisanaDohodaFieldSpecified;
            }
            set {
                this.podpisanaDohodaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ZapisSuhlasuTypSuhlasu TypSuhlasu {
            get {
                return this.typSuhlasuField;
            }
            set {
                this.typSuhlasuField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PovolenyPristup")]
        public ExplicitnySuhlasNaStranku[] PovolenyPristup {
            get {
                return this.povolenyPristupField;
            }
            set {
                this.povolenyPristupField = value;
            }
        }
        
        /// <remarks/>
        public string SeidPacienta {
            get {
                return this.seidPacientaField;
            }
            set {
                this.seidPacientaField = value;
            }
        }
        
        /// <remarks/>
        public Subjekt Subjekt {
            get {
                return this.subjektField;
            }
            set {
                this.subjektField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/SpravaSuhlasov/v1")]
    [System.Xml.Serialization.XmlRootAttribute("Subjekt", Namespace="http://eHealth.gov.sk/SpravaSuhlasov/v1", IsNullable=false)]
    public partial class Subjekt {
        
        private string seidSubjektuField;
        
        private SubjektTypOidSubjektu typOidSubjektuField;
        
        private bool typOidSubjektuFieldSpecified;
        
        /// <remarks/>
        public string SeidSubjektu {
            get {
                return this.seidSubjektuField;
            }
            set {
                this.seidSubjektuField = value;
            }
        }
        
        /// <remarks/>
        public SubjektTypOidSubjektu TypOidSubjektu {
            get {
                return this.typOidSubjektuField;
            }
            set {
                this.typOidSubjektuField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypOidSubjektuSpecified {
            get {
                return this.typOidSubjektuFieldSpecified;
            }
            set {
                this.typOidSubjektuFieldSpecified = value;
            }
        }
    }
}
