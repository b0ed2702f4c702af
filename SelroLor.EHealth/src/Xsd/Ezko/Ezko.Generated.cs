namespace SelroLor.EHealth.Xsd.Ezko {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://eHealth.gov.sk/SpravaSuhlasov/v1")]
    public enum ZapisSuhlasuTypSuhlasu {

        /// <remarks/>
        O,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://eHealth.gov.sk/SpravaSuhlasov/v1")]
    public enum SubjektTypOidSubjektu {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1.3.158.00165387.100.40.90")]
        Item13158001653871004090,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/SpravaSuhlasov/v1")]
    [System.Xml.Serialization.XmlRootAttribute("ExplicitnySuhlasNaStranku", Namespace="http://eHealth.gov.sk/SpravaSuhlasov/v1", IsNullable=false)]
    public partial class ExplicitnySuhlasNaStranku {

        private ExplicitnySuhlasNaStrankuTypStrankyEZK typStrankyEZKField;

        private bool typStrankyEZKSpecifiedField;

        /// <remarks/>
        public ExplicitnySuhlasNaStrankuTypStrankyEZK TypStrankyEZK {
            get {
                return this.typStrankyEZKField;
            }
            set {
                this.typStrankyEZKField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypStrankyEZKSpecified {
            get {
                return this.typStrankyEZKSpecifiedField;
            }
            set {
                this.typStrankyEZKSpecifiedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://eHealth.gov.sk/SpravaSuhlasov/v1")]
    public enum ExplicitnySuhlasNaStrankuTypStrankyEZK {

        /// <remarks/>
        OAU,

        /// <remarks/>
        OUP,

        /// <remarks/>
        PHR,

        /// <remarks/>
        UVLIEK,

        /// <remarks/>
        LIEK,

        /// <remarks/>
        LPaLP,

        /// <remarks/>
        PSU,

        /// <remarks/>
        OPP,

        /// <remarks/>
        LAB,

        /// <remarks/>
        VVP,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/SpravaSuhlasov/v1")]
    [System.Xml.Serialization.XmlRootAttribute("IdSuhlasu", Namespace="http://eHealth.gov.sk/SpravaSuhlasov/v1", IsNullable=false)]
    public partial class IdSuhlasu {

        private long suhlasIdField;

        /// <remarks/>
        public long suhlasId {
            get {
                return this.suhlasIdField;
            }
            set {
                this.suhlasIdField = value;
            }
        }
    }
}
