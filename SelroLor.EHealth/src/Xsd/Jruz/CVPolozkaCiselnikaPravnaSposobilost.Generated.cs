namespace SelroLor.EHealth.Xsd.Jruz {
    using SelroLor.EHealth.Xsd.SocialnePoistenie;
    using System.Xml.Serialization;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdPolozkaCiselnikaPravnaSposobilost))]
    public class CVPolozkaCiselnikaPravnaSposobilost {
        
        private string codeValueField;
        
        private OIDPravnaSposobilost codingSchemeField;

        private string codingSchemeVersionField;

        private string displayNameField;

        public string codeValue {
            get {
                return this.codeValueField;
            }
            set {
                this.codeValueField = value;
            }
        }
        
        public OIDPravnaSposobilost codingScheme {
            get {
                return this.codingSchemeField;
            }
            set {
                this.codingSchemeField = value;
            }
        }

        public string codingSchemeVersion {
            get {
                return this.codingSchemeVersionField;
            }
            set {
                this.codingSchemeVersionField = value;
            }
        }

        public string displayName {
            get {
                return this.displayNameField;
            }
            set {
                this.displayNameField = value;
            }
        }
    }
}
