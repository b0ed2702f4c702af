namespace SelroLor.EHealth.Xsd.EhrExtract {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class EXTRACT_CRITERIA {
        
        private IVLTS time_periodField;
        
        private string max_sensitivityField;
        
        private bool all_versionsField;
        
        private bool all_versionsFieldSpecified;
        
        private bool multimedia_includedField;
        
        private bool multimedia_includedFieldSpecified;
        
        private II[] archetype_idsField;
        
        private string other_constraintsField;

        public IVLTS time_period {
            get {
                return this.time_periodField;
            }
            set {
                this.time_periodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string max_sensitivity {
            get {
                return this.max_sensitivityField;
            }
            set {
                this.max_sensitivityField = value;
            }
        }
        
        public bool all_versions {
            get {
                return this.all_versionsField;
            }
            set {
                this.all_versionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool all_versionsSpecified {
            get {
                return this.all_versionsFieldSpecified;
            }
            set {
                this.all_versionsFieldSpecified = value;
            }
        }
        
        public bool multimedia_included {
            get {
                return this.multimedia_includedField;
            }
            set {
                this.multimedia_includedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool multimedia_includedSpecified {
            get {
                return this.multimedia_includedFieldSpecified;
            }
            set {
                this.multimedia_includedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("archetype_ids")]
        public II[] archetype_ids {
            get {
                return this.archetype_idsField;
            }
            set {
                this.archetype_idsField = value;
            }
        }
        
        public string other_constraints {
            get {
                return this.other_constraintsField;
            }
            set {
                this.other_constraintsField = value;
            }
        }
    }
}
