namespace SelroLor.EHealth.Xsd.CovidCertifikat {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/CovidCertifikat/v1")]
    [System.Xml.Serialization.XmlRootAttribute("IdPrZS", Namespace="http://eHealth.gov.sk/CovidCertifikat/v1", IsNullable=false)]
    public partial class IdPrZS {
        
        private string extensionField;
        
        private OIDPrZS rootField;
        
        public string extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
            }
        }
        
        public OIDPrZS root {
            get {
                return this.rootField;
            }
            set {
                this.rootField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/CovidCertifikat/v1")]
    [System.Xml.Serialization.XmlRootAttribute("OIDPrZS", Namespace="http://eHealth.gov.sk/CovidCertifikat/v1", IsNullable=false)]
    public partial class OIDPrZS {
        
        private OIDPrZSOid oidField;
        
        public OIDPrZSOid oid {
            get {
                return this.oidField;
            }
            set {
                this.oidField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/CovidCertifikat/v1")]
    [System.Xml.Serialization.XmlRootAttribute("CovidCertifikatMetadata", Namespace="http://eHealth.gov.sk/CovidCertifikat/v1", IsNullable=true)]
    public partial class CovidCertifikatMetadata {
        
        private System.DateTime datumCasVytvoreniaField;
        
        private System.DateTime platnostOdField;
        
        private System.DateTime platnostDoField;
        
        private string idCertifikatuField;
        
        private TypCertifikatu typCertifikatuField;
        
        public System.DateTime DatumCasVytvorenia {
            get {
                return this.datumCasVytvoreniaField;
            }
            set {
                this.datumCasVytvoreniaField = value;
            }
        }
        
        public System.DateTime PlatnostOd {
            get {
                return this.platnostOdField;
            }
            set {
                this.platnostOdField = value;
            }
        }
        
        public System.DateTime PlatnostDo {
            get {
                return this.platnostDoField;
            }
            set {
                this.platnostDoField = value;
            }
        }
        
        public string IdCertifikatu {
            get {
                return this.idCertifikatuField;
            }
            set {
                this.idCertifikatuField = value;
            }
        }
        
        public TypCertifikatu TypCertifikatu {
            get {
                return this.typCertifikatuField;
            }
            set {
                this.typCertifikatuField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/CovidCertifikat/v1")]
    [System.Xml.Serialization.XmlRootAttribute("DajCovidCertifikatRequest", Namespace="http://eHealth.gov.sk/CovidCertifikat/v1", IsNullable=true)]
    public partial class DajCovidCertifikatRequest {
        
        private string idCertifikatuField;
        
        private IdPrZS idPacientaField;
        
        private TypCertifikatu typCertifikatuField;
        
        public string IdCertifikatu {
            get {
                return this.idCertifikatuField;
            }
            set {
                this.idCertifikatuField = value;
            }
        }
        
        public IdPrZS IdPacienta {
            get {
                return this.idPacientaField;
            }
            set {
                this.idPacientaField = value;
            }
        }
        
        public TypCertifikatu TypCertifikatu {
            get {
                return this.typCertifikatuField;
            }
            set {
                this.typCertifikatuField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/CovidCertifikat/v1")]
    [System.Xml.Serialization.XmlRootAttribute("DajCovidCertifikatResponse", Namespace="http://eHealth.gov.sk/CovidCertifikat/v1", IsNullable=true)]
    public partial class DajCovidCertifikatResponse {
        
        private string dokumentField;
        
        public string Dokument {
            get {
                return this.dokumentField;
            }
            set {
                this.dokumentField = value;
            }
        }
    }
}
