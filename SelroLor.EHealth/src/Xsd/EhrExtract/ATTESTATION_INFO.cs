namespace SelroLor.EHealth.Xsd.EhrExtract {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class ATTESTATION_INFO {
        
        private TS timeField;
        
        private ED proofField;
        
        private ED attested_viewField;
        
        private CV reason_for_attestationField;
        
        private FUNCTIONAL_ROLE attesterField;
        
        private II[] targetField;

        public TS time {
            get {
                return this.timeField;
            }
            set {
                this.timeField = value;
            }
        }
        
        public ED proof {
            get {
                return this.proofField;
            }
            set {
                this.proofField = value;
            }
        }
        
        public ED attested_view {
            get {
                return this.attested_viewField;
            }
            set {
                this.attested_viewField = value;
            }
        }
        
        public CV reason_for_attestation {
            get {
                return this.reason_for_attestationField;
            }
            set {
                this.reason_for_attestationField = value;
            }
        }
        
        public FUNCTIONAL_ROLE attester {
            get {
                return this.attesterField;
            }
            set {
                this.attesterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("target")]
        public II[] target {
            get {
                return this.targetField;
            }
            set {
                this.targetField = value;
            }
        }
    }
}
