namespace SelroLor.EHealth.Xsd.PacientskySumar {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(COMPOSITION))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CONTENT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ENTRY))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ITEM))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SECTION))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public abstract partial class RECORD_COMPONENT {

        private TEXT nameField;

        private string archetype_idField;

        private CV meaningField;

        private bool synthesisedField;

        private II[] policy_idsField;

        private string sensitivityField;

        private II orig_parent_refField;

        private LINK[] linksField;

        private AUDIT_INFO feeder_auditField;

        public RECORD_COMPONENT() {
            this.synthesisedField = false;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TEXT name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string archetype_id {
            get {
                return this.archetype_idField;
            }
            set {
                this.archetype_idField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public CV meaning {
            get {
                return this.meaningField;
            }
            set {
                this.meaningField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool synthesised {
            get {
                return this.synthesisedField;
            }
            set {
                this.synthesisedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("policy_ids", Order=4)]
        public II[] policy_ids {
            get {
                return this.policy_idsField;
            }
            set {
                this.policy_idsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=5)]
        public string sensitivity {
            get {
                return this.sensitivityField;
            }
            set {
                this.sensitivityField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public II orig_parent_ref {
            get {
                return this.orig_parent_refField;
            }
            set {
                this.orig_parent_refField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("links", Order=7)]
        public LINK[] links {
            get {
                return this.linksField;
            }
            set {
                this.linksField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public AUDIT_INFO feeder_audit {
            get {
                return this.feeder_auditField;
            }
            set {
                this.feeder_auditField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ENTRY))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SECTION))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public abstract partial class CONTENT : RECORD_COMPONENT {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public abstract partial class ITEM : RECORD_COMPONENT {

        private CV emphasisField;

        private IVLTS obs_timeField;

        private CS item_categoryField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CV emphasis {
            get {
                return this.emphasisField;
            }
            set {
                this.emphasisField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public IVLTS obs_time {
            get {
                return this.obs_timeField;
            }
            set {
                this.obs_timeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public CS item_category {
            get {
                return this.item_categoryField;
            }
            set {
                this.item_categoryField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class FUNCTIONAL_ROLE {

        private CV functionField;

        private II performerField;

        private CS modeField;

        private II healthcare_facillityField;

        private CV service_settingField;

        /// <remarks/>
        public CV function {
            get {
                return this.functionField;
            }
            set {
                this.functionField = value;
            }
        }

        /// <remarks/>
        public II performer {
            get {
                return this.performerField;
            }
            set {
                this.performerField = value;
            }
        }

        /// <remarks/>
        public CS mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }

        /// <remarks/>
        public II healthcare_facillity {
            get {
                return this.healthcare_facillityField;
            }
            set {
                this.healthcare_facillityField = value;
            }
        }

        /// <remarks/>
        public CV service_setting {
            get {
                return this.service_settingField;
            }
            set {
                this.service_settingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class FUNCTIONAL_ROLE_COMPOSER {

        private CV functionField;

        private II performerField;

        private CS modeField;

        private II healthcare_facillityField;

        private CV service_settingField;

        /// <remarks/>
        public CV function {
            get {
                return this.functionField;
            }
            set {
                this.functionField = value;
            }
        }

        /// <remarks/>
        public II performer {
            get {
                return this.performerField;
            }
            set {
                this.performerField = value;
            }
        }

        /// <remarks/>
        public CS mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }

        /// <remarks/>
        public II healthcare_facillity {
            get {
                return this.healthcare_facillityField;
            }
            set {
                this.healthcare_facillityField = value;
            }
        }

        /// <remarks/>
        public CV service_setting {
            get {
                return this.service_settingField;
            }
            set {
                this.service_settingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class AUDIT_INFO_COMMITTAL {

        private II ehr_systemField;

        private TS time_committedField;

        private II committerField;

        private CS version_statusField;

        private CV reason_for_revisionField;

        private II previous_versionField;

        private II version_set_idField;

        /// <remarks/>
        public II ehr_system {
            get {
                return this.ehr_systemField;
            }
            set {
                this.ehr_systemField = value;
            }
        }

        /// <remarks/>
        public TS time_committed {
            get {
                return this.time_committedField;
            }
            set {
                this.time_committedField = value;
            }
        }

        /// <remarks/>
        public II committer {
            get {
                return this.committerField;
            }
            set {
                this.committerField = value;
            }
        }

        /// <remarks/>
        public CS version_status {
            get {
                return this.version_statusField;
            }
            set {
                this.version_statusField = value;
            }
        }

        /// <remarks/>
        public CV reason_for_revision {
            get {
                return this.reason_for_revisionField;
            }
            set {
                this.reason_for_revisionField = value;
            }
        }

        /// <remarks/>
        public II previous_version {
            get {
                return this.previous_versionField;
            }
            set {
                this.previous_versionField = value;
            }
        }

        /// <remarks/>
        public II version_set_id {
            get {
                return this.version_set_idField;
            }
            set {
                this.version_set_idField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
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

        /// <remarks/>
        public TS time {
            get {
                return this.timeField;
            }
            set {
                this.timeField = value;
            }
        }

        /// <remarks/>
        public ED proof {
            get {
                return this.proofField;
            }
            set {
                this.proofField = value;
            }
        }

        /// <remarks/>
        public ED attested_view {
            get {
                return this.attested_viewField;
            }
            set {
                this.attested_viewField = value;
            }
        }

        /// <remarks/>
        public CV reason_for_attestation {
            get {
                return this.reason_for_attestationField;
            }
            set {
                this.reason_for_attestationField = value;
            }
        }

        /// <remarks/>
        public FUNCTIONAL_ROLE attester {
            get {
                return this.attesterField;
            }
            set {
                this.attesterField = value;
            }
        }

        /// <remarks/>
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
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CODED_TEXT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SIMPLE_TEXT))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public abstract partial class TEXT : DATA_VALUE {

        private string originalTextField;

        private CS languageField;

        private CS charsetField;

        /// <remarks/>
        public string originalText {
            get {
                return this.originalTextField;
            }
            set {
                this.originalTextField = value;
            }
        }

        /// <remarks/>
        public CS language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
            }
        }

        /// <remarks/>
        public CS charset {
            get {
                return this.charsetField;
            }
            set {
                this.charsetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class SIMPLE_TEXT : TEXT {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class CODED_TEXT : TEXT {

        private CD codedValueField;

        /// <remarks/>
        public CD codedValue {
            get {
                return this.codedValueField;
            }
            set {
                this.codedValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CD))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVFunction))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class CV : DATA_VALUE {

        private OID codingSchemeField;

        private string codingSchemeNameField;

        private string codingSchemeVersionField;

        private string codeValueField;

        private string displayNameField;

        /// <remarks/>
        public OID codingScheme {
            get {
                return this.codingSchemeField;
            }
            set {
                this.codingSchemeField = value;
            }
        }

        /// <remarks/>
        public string codingSchemeName {
            get {
                return this.codingSchemeNameField;
            }
            set {
                this.codingSchemeNameField = value;
            }
        }

        /// <remarks/>
        public string codingSchemeVersion {
            get {
                return this.codingSchemeVersionField;
            }
            set {
                this.codingSchemeVersionField = value;
            }
        }

        /// <remarks/>
        public string codeValue {
            get {
                return this.codeValueField;
            }
            set {
                this.codeValueField = value;
            }
        }

        /// <remarks/>
        public string displayName {
            get {
                return this.displayNameField;
            }
            set {
                this.displayNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class CVFunction : CV {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CD))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class CE : CV {

        private CD[] translationField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("translation")]
        public CD[] translation {
            get {
                return this.translationField;
            }
            set {
                this.translationField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class CD : CE {

        private CR[] qualifiersField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("qualifiers")]
        public CR[] qualifiers {
            get {
                return this.qualifiersField;
            }
            set {
                this.qualifiersField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DURATION))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ORD))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PQ))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RTO))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public abstract partial class QUANTITY : DATA_VALUE {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class DURATION : QUANTITY {

        private string daysField;

        private string hoursField;

        private string minutesField;

        private string secondsField;

        private double fractional_secondField;

        private bool fractional_secondSpecifiedField;

        private string signField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string days {
            get {
                return this.daysField;
            }
            set {
                this.daysField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string hours {
            get {
                return this.hoursField;
            }
            set {
                this.hoursField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string minutes {
            get {
                return this.minutesField;
            }
            set {
                this.minutesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string seconds {
            get {
                return this.secondsField;
            }
            set {
                this.secondsField = value;
            }
        }

        /// <remarks/>
        public double fractional_second {
            get {
                return this.fractional_secondField;
            }
            set {
                this.fractional_secondField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fractional_secondSpecified {
            get {
                return this.fractional_secondSpecifiedField;
            }
            set {
                this.fractional_secondSpecifiedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string sign {
            get {
                return this.signField;
            }
            set {
                this.signField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class PQ : QUANTITY {

        private double valueField;

        private CS unitsField;

        private CD propertyField;

        private string precisionField;

        /// <remarks/>
        public double value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }

        /// <remarks/>
        public CS units {
            get {
                return this.unitsField;
            }
            set {
                this.unitsField = value;
            }
        }

        /// <remarks/>
        public CD property {
            get {
                return this.propertyField;
            }
            set {
                this.propertyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string precision {
            get {
                return this.precisionField;
            }
            set {
                this.precisionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class ORD : QUANTITY {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class RTO : QUANTITY {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class IVL : DATA_VALUE {

        private QUANTITY lowField;

        private QUANTITY highField;

        private bool lowClosedField;

        private bool lowClosedSpecifiedField;

        private bool highClosedField;

        private bool highClosedSpecifiedField;

        private QUANTITY widthField;

        /// <remarks/>
        public QUANTITY low {
            get {
                return this.lowField;
            }
            set {
                this.lowField = value;
            }
        }

        /// <remarks/>
        public QUANTITY high {
            get {
                return this.highField;
            }
            set {
                this.highField = value;
            }
        }

        /// <remarks/>
        public bool lowClosed {
            get {
                return this.lowClosedField;
            }
            set {
                this.lowClosedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lowClosedSpecified {
            get {
                return this.lowClosedSpecifiedField;
            }
            set {
                this.lowClosedSpecifiedField = value;
            }
        }

        /// <remarks/>
        public bool highClosed {
            get {
                return this.highClosedField;
            }
            set {
                this.highClosedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool highClosedSpecified {
            get {
                return this.highClosedSpecifiedField;
            }
            set {
                this.highClosedSpecifiedField = value;
            }
        }

        /// <remarks/>
        public QUANTITY width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class IVLPQ : DATA_VALUE {

        private PQ lowField;

        private PQ highField;

        private bool lowClosedField;

        private bool lowClosedSpecifiedField;

        private bool highClosedField;

        private bool highClosedSpecifiedField;

        private PQ widthField;

        /// <remarks/>
        public PQ low {
            get {
                return this.lowField;
            }
            set {
                this.lowField = value;
            }
        }

        /// <remarks/>
        public PQ high {
            get {
                return this.highField;
            }
            set {
                this.highField = value;
            }
        }

        /// <remarks/>
        public bool lowClosed {
            get {
                return this.lowClosedField;
            }
            set {
                this.lowClosedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lowClosedSpecified {
            get {
                return this.lowClosedSpecifiedField;
            }
            set {
                this.lowClosedSpecifiedField = value;
            }
        }

        /// <remarks/>
        public bool highClosed {
            get {
                return this.highClosedField;
            }
            set {
                this.highClosedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool highClosedSpecified {
            get {
                return this.highClosedSpecifiedField;
            }
            set {
                this.highClosedSpecifiedField = value;
            }
        }

        /// <remarks/>
        public PQ width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class URI : DATA_VALUE {

        private string valueField;

        private string schemeField;

        private string pathField;

        private string fragment_idField;

        private string uri_queryField;

        private string literalField;

        /// <remarks/>
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }

        /// <remarks/>
        public string scheme {
            get {
                return this.schemeField;
            }
            set {
                this.schemeField = value;
            }
        }

        /// <remarks/>
        public string path {
            get {
                return this.pathField;
            }
            set {
                this.pathField = value;
            }
        }

        /// <remarks/>
        public string fragment_id {
            get {
                return this.fragment_idField;
            }
            set {
                this.fragment_idField = value;
            }
        }

        /// <remarks/>
        public string uri_query {
            get {
                return this.uri_queryField;
            }
            set {
                this.uri_queryField = value;
            }
        }

        /// <remarks/>
        public string literal {
            get {
                return this.literalField;
            }
            set {
                this.literalField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class ED : DATA_VALUE {

        private CS mediaTypeField;

        private CS charsetField;

        private CS languageField;

        private string sizeField;

        private CS compressionField;

        private URI referenceField;

        private byte[] integrityCheckField;

        private CS integrityCheckAlgorithmField;

        private ED thumbnailField;

        private byte[] dataField;

        private SIMPLE_TEXT alternateStringField;

        /// <remarks/>
        public CS mediaType {
            get {
                return this.mediaTypeField;
            }
            set {
                this.mediaTypeField = value;
            }
        }

        /// <remarks/>
        public CS charset {
            get {
                return this.charsetField;
            }
            set {
                this.charsetField = value;
            }
        }

        /// <remarks/>
        public CS language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }

        /// <remarks/>
        public CS compression {
            get {
                return this.compressionField;
            }
            set {
                this.compressionField = value;
            }
        }

        /// <remarks/>
        public URI reference {
            get {
                return this.referenceField;
            }
            set {
                this.referenceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="hexBinary")]
        public byte[] integrityCheck {
            get {
                return this.integrityCheckField;
            }
            set {
                this.integrityCheckField = value;
            }
        }

        /// <remarks/>
        public CS integrityCheckAlgorithm {
            get {
                return this.integrityCheckAlgorithmField;
            }
            set {
                this.integrityCheckAlgorithmField = value;
            }
        }

        /// <remarks/>
        public ED thumbnail {
            get {
                return this.thumbnailField;
            }
            set {
                this.thumbnailField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="hexBinary")]
        public byte[] data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }

        /// <remarks/>
        public SIMPLE_TEXT alternateString {
            get {
                return this.alternateStringField;
            }
            set {
                this.alternateStringField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class REAL : DATA_VALUE {

        private double valueField;

        /// <remarks/>
        public double value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class INT : DATA_VALUE {

        private string valueField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class BL : DATA_VALUE {

        private bool valueField;

        /// <remarks/>
        public bool value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class DATE : DATA_VALUE {

        private System.DateTime dateField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class PIVL : DATA_VALUE {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class EIVL : DATA_VALUE {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class CSVersionStatus : CS {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class CSStructureType : CS {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class IISubjectOfCare : II {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class IIRcId : II {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class IIPerformer : II {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class IIHealthcareFacility : II {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class IIEhrSystem : II {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class IIEhrId : II {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class IICommitter : II {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class OIDVersionStatus : OID {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class OIDSubjectOfCare : OID {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class OIDStructureType : OID {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class OIDRcId : OID {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class OIDPerformer : OID {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class OIDHealthcareFacility : OID {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class OIDFunction : OID {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class OIDEhrSystem : OID {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class OIDEhrId : OID {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class OIDCommitter : OID {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class LINK {

        private CS natureField;

        private CV roleField;

        private bool follow_linkField;

        private II[] targetField;

        public LINK() {
            this.follow_linkField = false;
        }

        /// <remarks/>
        public CS nature {
            get {
                return this.natureField;
            }
            set {
                this.natureField = value;
            }
        }

        /// <remarks/>
        public CV role {
            get {
                return this.roleField;
            }
            set {
                this.roleField = value;
            }
        }

        /// <remarks/>
        public bool follow_link {
            get {
                return this.follow_linkField;
            }
            set {
                this.follow_linkField = value;
            }
        }

        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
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

        /// <remarks/>
        public II ehr_system {
            get {
                return this.ehr_systemField;
            }
            set {
                this.ehr_systemField = value;
            }
        }

        /// <remarks/>
        public TS time_committed {
            get {
                return this.time_committedField;
            }
            set {
                this.time_committedField = value;
            }
        }

        /// <remarks/>
        public II committer {
            get {
                return this.committerField;
            }
            set {
                this.committerField = value;
            }
        }

        /// <remarks/>
        public CS version_status {
            get {
                return this.version_statusField;
            }
            set {
                this.version_statusField = value;
            }
        }

        /// <remarks/>
        public CV reason_for_revision {
            get {
                return this.reason_for_revisionField;
            }
            set {
                this.reason_for_revisionField = value;
            }
        }

        /// <remarks/>
        public II previous_version {
            get {
                return this.previous_versionField;
            }
            set {
                this.previous_versionField = value;
            }
        }

        /// <remarks/>
        public II version_set_id {
            get {
                return this.version_set_idField;
            }
            set {
                this.version_set_idField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class CR {

        private bool invertedField;

        private bool invertedSpecifiedField;

        private CV qualCodeField;

        private CV roleField;

        /// <remarks/>
        public bool inverted {
            get {
                return this.invertedField;
            }
            set {
                this.invertedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool invertedSpecified {
            get {
                return this.invertedSpecifiedField;
            }
            set {
                this.invertedSpecifiedField = value;
            }
        }

        /// <remarks/>
        public CV qualCode {
            get {
                return this.qualCodeField;
            }
            set {
                this.qualCodeField = value;
            }
        }

        /// <remarks/>
        public CV role {
            get {
                return this.roleField;
            }
            set {
                this.roleField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkCommon/v1")]
    public partial class IdPrjZS : II {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkCommon/v1")]
    public partial class IdPolozkaCiselnika : CV {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdPolozkaCiselnikaTypKontaktuType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkCommon/v1")]
    public partial class CVPolozkaCiselnikaTypKontaktu : CV {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkCommon/v1")]
    public partial class IdPolozkaCiselnikaTypKontaktuType : CVPolozkaCiselnikaTypKontaktu {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkCommon/v1")]
    public partial class OIDTypKontaktu : OID {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkCommon/v1")]
    public partial class Strankovanie {

        private int velkostStrankyField;

        private int indexZaznamuField;

        /// <remarks/>
        public int velkostStranky {
            get {
                return this.velkostStrankyField;
            }
            set {
                this.velkostStrankyField = value;
            }
        }

        /// <remarks/>
        public int indexZaznamu {
            get {
                return this.indexZaznamuField;
            }
            set {
                this.indexZaznamuField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkHealthRecordManagement/v1")]
    public partial class PatientSummaryRegionData {

        private bool ajZruseneZaznamyField;

        private bool ajZruseneZaznamySpecifiedField;

        private Radenie radenieField;

        private Strankovanie strankovanieField;

        /// <remarks/>
        public bool AjZruseneZaznamy {
            get {
                return this.ajZruseneZaznamyField;
            }
            set {
                this.ajZruseneZaznamyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AjZruseneZaznamySpecified {
            get {
                return this.ajZruseneZaznamySpecifiedField;
            }
            set {
                this.ajZruseneZaznamySpecifiedField = value;
            }
        }

        /// <remarks/>
        public Radenie Radenie {
            get {
                return this.radenieField;
            }
            set {
                this.radenieField = value;
            }
        }

        /// <remarks/>
        public Strankovanie Strankovanie {
            get {
                return this.strankovanieField;
            }
            set {
                this.strankovanieField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkHealthRecordManagement/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/EzkHealthRecordManagement/v1", IsNullable=false)]
    public partial class IdentifikatorPacientaEDS_v2 {

        private IdPrjZS idPacientaField;

        private bool ajZruseneZaznamyField;

        private bool ajZruseneZaznamySpecifiedField;

        /// <remarks/>
        public IdPrjZS IdPacienta {
            get {
                return this.idPacientaField;
            }
            set {
                this.idPacientaField = value;
            }
        }

        /// <remarks/>
        public bool AjZruseneZaznamy {
            get {
                return this.ajZruseneZaznamyField;
            }
            set {
                this.ajZruseneZaznamyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AjZruseneZaznamySpecified {
            get {
                return this.ajZruseneZaznamySpecifiedField;
            }
            set {
                this.ajZruseneZaznamySpecifiedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkHealthRecordManagement/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/EzkHealthRecordManagement/v1", IsNullable=false)]
    public partial class IdentifikatorZaznamu {

        private II rc_IdField;

        private long internalRecordIdField;

        private bool internalRecordIdSpecifiedField;

        /// <remarks/>
        public II Rc_Id {
            get {
                return this.rc_IdField;
            }
            set {
                this.rc_IdField = value;
            }
        }

        /// <remarks/>
        public long InternalRecordId {
            get {
                return this.internalRecordIdField;
            }
            set {
                this.internalRecordIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InternalRecordIdSpecified {
            get {
                return this.internalRecordIdSpecifiedField;
            }
            set {
                this.internalRecordIdSpecifiedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkHealthRecordManagement/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/EzkHealthRecordManagement/v1", IsNullable=false)]
    public partial class ZoznamIdentifikatorZaznamu {

        private IdentifikatorZaznamu[] zoznamIdentifikatorovZaznamuField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IdentifikatorZaznamu")]
        public IdentifikatorZaznamu[] ZoznamIdentifikatorovZaznamu {
            get {
                return this.zoznamIdentifikatorovZaznamuField;
            }
            set {
                this.zoznamIdentifikatorovZaznamuField = value;
            }
        }
    }
}
