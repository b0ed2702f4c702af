namespace SelroLor.EHealth.Xsd.Ppp {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://iam.ehealth.sk/2018-08/PatientDataResponse.xsd")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("patientDataResponse", Namespace="http://iam.ehealth.sk/2018-08/PatientDataResponse.xsd", IsNullable=false)]
    public class patientDataResponse {
    
        private string includedPatientDataField;
    
        private patientDataResponsePresenceConfirmation presenceConfirmationField;
    
        private string birthNumberField;
    
        private string jruzIdentifierField;
    
        private string personComputerNumberField;
    
        private string personMeaninglessIdentifierField;
    
        private byte versionField;
    
        /// <remarks/>
        public string includedPatientData {
            get {
                return this.includedPatientDataField;
            }
            set {
                this.includedPatientDataField = value;
            }
        }
    
        /// <remarks/>
        public patientDataResponsePresenceConfirmation presenceConfirmation {
            get {
                return this.presenceConfirmationField;
            }
            set {
                this.presenceConfirmationField = value;
            }
        }
    
        /// <remarks/>
        public string birthNumber {
            get {
                return this.birthNumberField;
            }
            set {
                this.birthNumberField = value;
            }
        }
    
        /// <remarks/>
        public string jruzIdentifier {
            get {
                return this.jruzIdentifierField;
            }
            set {
                this.jruzIdentifierField = value;
            }
        }
    
        /// <remarks/>
        public string personComputerNumber {
            get {
                return this.personComputerNumberField;
            }
            set {
                this.personComputerNumberField = value;
            }
        }
    
        /// <remarks/>
        public string personMeaninglessIdentifier {
            get {
                return this.personMeaninglessIdentifierField;
            }
            set {
                this.personMeaninglessIdentifierField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://iam.ehealth.sk/2018-08/PatientDataResponse.xsd")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class patientDataResponsePresenceConfirmation {
    
        private System.Xml.XmlElement[] anyField;
    
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }
}
