namespace SelroLor.EHealth.Xsd.PacientskySumar
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class ENTRY : CONTENT {
        
        private string act_idField;
        
        private CS act_statusField;
        
        private bool uncertainty_expressedField;
        
        private CS subject_of_information_categoryField;
        
        private FUNCTIONAL_ROLE info_providerField;
        
        private RELATED_PARTY subject_of_informationField;
        
        private FUNCTIONAL_ROLE[] other_participationsField;
        
        private ITEM[] itemsField;
        
        public ENTRY() {
            this.uncertainty_expressedField = false;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string act_id {
            get {
                return this.act_idField;
            }
            set {
                this.act_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public CS act_status {
            get {
                return this.act_statusField;
            }
            set {
                this.act_statusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool uncertainty_expressed {
            get {
                return this.uncertainty_expressedField;
            }
            set {
                this.uncertainty_expressedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public CS subject_of_information_category {
            get {
                return this.subject_of_information_categoryField;
            }
            set {
                this.subject_of_information_categoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public FUNCTIONAL_ROLE info_provider {
            get {
                return this.info_providerField;
            }
            set {
                this.info_providerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public RELATED_PARTY subject_of_information {
            get {
                return this.subject_of_informationField;
            }
            set {
                this.subject_of_informationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("other_participations", Order=6)]
        public FUNCTIONAL_ROLE[] other_participations {
            get {
                return this.other_participationsField;
            }
            set {
                this.other_participationsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("items", Order=7)]
        public ITEM[] items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class RELATED_PARTY {
        
        private II partyField;
        
        private TEXT relationshipField;
        
        /// <remarks/>
        public II party {
            get {
                return this.partyField;
            }
            set {
                this.partyField = value;
            }
        }
        
        /// <remarks/>
        public TEXT relationship {
            get {
                return this.relationshipField;
            }
            set {
                this.relationshipField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class SECTION : CONTENT {
        
        private CONTENT[] membersField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("members", Order=0)]
        public CONTENT[] members {
            get {
                return this.membersField;
            }
            set {
                this.membersField = value;
            }
        }
    }


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="CEN/13606/RM", IsNullable=false)]
    public partial class COMPOSITION : RECORD_COMPONENT {
        
        private II rc_id1Field;
        
        private IVLTS session_timeField;
        
        private CS territoryField;
        
        private II contribution_idField;
        
        private AUDIT_INFO_COMMITTAL committalField;
        
        private FUNCTIONAL_ROLE_COMPOSER composerField;
        
        private FUNCTIONAL_ROLE[] other_participationField;
        
        private ATTESTATION_INFO[] attestationsField;
        
        private CONTENT[] contentField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("rc_id", Order=0)]
        public II rc_id1 {
            get {
                return this.rc_id1Field;
            }
            set {
                this.rc_id1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public IVLTS session_time {
            get {
                return this.session_timeField;
            }
            set {
                this.session_timeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public CS territory {
            get {
                return this.territoryField;
            }
            set {
                this.territoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public II contribution_id {
            get {
                return this.contribution_idField;
            }
            set {
                this.contribution_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public AUDIT_INFO_COMMITTAL committal {
            get {
                return this.committalField;
            }
            set {
                this.committalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public FUNCTIONAL_ROLE_COMPOSER composer {
            get {
                return this.composerField;
            }
            set {
                this.composerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("other_participation", Order=6)]
        public FUNCTIONAL_ROLE[] other_participation {
            get {
                return this.other_participationField;
            }
            set {
                this.other_participationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("attestations", Order=7)]
        public ATTESTATION_INFO[] attestations {
            get {
                return this.attestationsField;
            }
            set {
                this.attestationsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("content", Order=8)]
        public CONTENT[] content {
            get {
                return this.contentField;
            }
            set {
                this.contentField = value;
            }
        }
    }
}
