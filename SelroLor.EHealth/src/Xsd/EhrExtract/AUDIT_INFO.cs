namespace SelroLor.EHealth.Xsd.EhrExtract {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class AUDIT_INFO {
        
        private II ehr_systemField;
        
        private TS time_committedField;
        
        private II committerField;
        
        private CS version_statusField;
        
        private CV reason_for_revisionField;
        
        private II previous_versionField;
        
        private II version_set_idField;

        public II ehr_system {
            get {
                return this.ehr_systemField;
            }
            set {
                this.ehr_systemField = value;
            }
        }
        
        public TS time_committed {
            get {
                return this.time_committedField;
            }
            set {
                this.time_committedField = value;
            }
        }
        
        public II committer {
            get {
                return this.committerField;
            }
            set {
                this.committerField = value;
            }
        }
        
        public CS version_status {
            get {
                return this.version_statusField;
            }
            set {
                this.version_statusField = value;
            }
        }
        
        public CV reason_for_revision {
            get {
                return this.reason_for_revisionField;
            }
            set {
                this.reason_for_revisionField = value;
            }
        }
        
        public II previous_version {
            get {
                return this.previous_versionField;
            }
            set {
                this.previous_versionField = value;
            }
        }
        
        public II version_set_id {
            get {
                return this.version_set_idField;
            }
            set {
                this.version_set_idField = value;
            }
        }
    }
}
