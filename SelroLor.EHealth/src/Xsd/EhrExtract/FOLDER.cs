namespace SelroLor.EHealth.Xsd.EhrExtract {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="CEN/13606/RM", IsNullable=false)]
    public partial class FOLDER : RECORD_COMPONENT {
        
        private FOLDER[] sub_foldersField;
        
        private ATTESTATION_INFO[] attestationsField;
        
        private II[] compositionsField;

        [System.Xml.Serialization.XmlElementAttribute("sub_folders")]
        public FOLDER[] sub_folders {
            get {
                return this.sub_foldersField;
            }
            set {
                this.sub_foldersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("attestations")]
        public ATTESTATION_INFO[] attestations {
            get {
                return this.attestationsField;
            }
            set {
                this.attestationsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("compositions")]
        public II[] compositions {
            get {
                return this.compositionsField;
            }
            set {
                this.compositionsField = value;
            }
        }
    }
}
