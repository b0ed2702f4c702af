namespace SelroLor.EHealth.Xsd.EhrExtract
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class LINK
    {

        private CS natureField;

        private CV roleField;

        private bool follow_linkField;

        private II[] targetField;

        public LINK()
        {
            this.follow_linkField = false;
        }

        public CS nature
        {
            get
            {
                return this.natureField;
            }
            set
            {
                this.natureField = value;
            }
        }

        public CV role
        {
            get
            {
                return this.roleField;
            }
            set
            {
                this.roleField = value;
            }
        }

        public bool follow_link
        {
            get
            {
                return this.follow_linkField;
            }
            set
            {
                this.follow_linkField = value;
            }
        }

        [XmlElementAttribute("target")]
        public II[] target
        {
            get
            {
                return this.targetField;
            }
            set
            {
                this.targetField = value;
            }
        }
    }

    [XmlIncludeAttribute(typeof(ITEM))]
    [XmlIncludeAttribute(typeof(ELEMENT))]
    [XmlIncludeAttribute(typeof(CLUSTER))]
    [XmlIncludeAttribute(typeof(CONTENT))]
    [XmlIncludeAttribute(typeof(ENTRY))]
    [XmlIncludeAttribute(typeof(SECTION))]
    [XmlIncludeAttribute(typeof(COMPOSITION))]
    [XmlIncludeAttribute(typeof(FOLDER))]
    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public abstract partial class RECORD_COMPONENT
    {

        private TEXT nameField;

        private string archetype_idField;

        private II rc_idField;

        private CV meaningField;

        private bool synthesisedField;

        private II[] policy_idsField;

        private string sensitivityField;

        private II orig_parent_refField;

        private LINK[] linksField;

        private AUDIT_INFO feeder_auditField;

        public RECORD_COMPONENT()
        {
            this.synthesisedField = false;
        }

        public TEXT name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        public string archetype_id
        {
            get
            {
                return this.archetype_idField;
            }
            set
            {
                this.archetype_idField = value;
            }
        }

        public II rc_id
        {
            get
            {
                return this.rc_idField;
            }
            set
            {
                this.rc_idField = value;
            }
        }

        public CV meaning
        {
            get
            {
                return this.meaningField;
            }
            set
            {
                this.meaningField = value;
            }
        }

        public bool synthesised
        {
            get
            {
                return this.synthesisedField;
            }
            set
            {
                this.synthesisedField = value;
            }
        }

        [XmlElementAttribute("policy_ids")]
        public II[] policy_ids
        {
            get
            {
                return this.policy_idsField;
            }
            set
            {
                this.policy_idsField = value;
            }
        }

        [XmlElementAttribute(DataType="integer")]
        public string sensitivity
        {
            get
            {
                return this.sensitivityField;
            }
            set
            {
                this.sensitivityField = value;
            }
        }

        public II orig_parent_ref
        {
            get
            {
                return this.orig_parent_refField;
            }
            set
            {
                this.orig_parent_refField = value;
            }
        }

        [XmlElementAttribute("links")]
        public LINK[] links
        {
            get
            {
                return this.linksField;
            }
            set
            {
                this.linksField = value;
            }
        }

        public AUDIT_INFO feeder_audit
        {
            get
            {
                return this.feeder_auditField;
            }
            set
            {
                this.feeder_auditField = value;
            }
        }
    }

    [XmlIncludeAttribute(typeof(ELEMENT))]
    [XmlIncludeAttribute(typeof(CLUSTER))]
    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public abstract partial class ITEM : RECORD_COMPONENT
    {

        private CV emphasisField;

        private IVLTS obs_timeField;

        private CS item_categoryField;

        public CV emphasis
        {
            get
            {
                return this.emphasisField;
            }
            set
            {
                this.emphasisField = value;
            }
        }

        public IVLTS obs_time
        {
            get
            {
                return this.obs_timeField;
            }
            set
            {
                this.obs_timeField = value;
            }
        }

        public CS item_category
        {
            get
            {
                return this.item_categoryField;
            }
            set
            {
                this.item_categoryField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class ENTRY : CONTENT
    {

        private string act_idField;

        private CS act_statusField;

        private bool uncertainty_expressedField;

        private CS subject_of_information_categoryField;

        private FUNCTIONAL_ROLE info_providerField;

        private RELATED_PARTY subject_of_informationField;

        private FUNCTIONAL_ROLE[] other_participationsField;

        private ITEM[] itemsField;

        public ENTRY()
        {
            this.uncertainty_expressedField = false;
        }

        public string act_id
        {
            get
            {
                return this.act_idField;
            }
            set
            {
                this.act_idField = value;
            }
        }

        public CS act_status
        {
            get
            {
                return this.act_statusField;
            }
            set
            {
                this.act_statusField = value;
            }
        }

        public bool uncertainty_expressed
        {
            get
            {
                return this.uncertainty_expressedField;
            }
            set
            {
                this.uncertainty_expressedField = value;
            }
        }

        public CS subject_of_information_category
        {
            get
            {
                return this.subject_of_information_categoryField;
            }
            set
            {
                this.subject_of_information_categoryField = value;
            }
        }

        public FUNCTIONAL_ROLE info_provider
        {
            get
            {
                return this.info_providerField;
            }
            set
            {
                this.info_providerField = value;
            }
        }

        public RELATED_PARTY subject_of_information
        {
            get
            {
                return this.subject_of_informationField;
            }
            set
            {
                this.subject_of_informationField = value;
            }
        }

        [XmlElementAttribute("other_participations")]
        public FUNCTIONAL_ROLE[] other_participations
        {
            get
            {
                return this.other_participationsField;
            }
            set
            {
                this.other_participationsField = value;
            }
        }

        [XmlElementAttribute("items")]
        public ITEM[] items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    [XmlRootAttribute(Namespace="CEN/13606/RM", IsNullable=false)]
    public partial class COMPOSITION : RECORD_COMPONENT
    {

        private IVLTS session_timeField;

        private CS territoryField;

        private II contribution_idField;

        private AUDIT_INFO committalField;

        private FUNCTIONAL_ROLE composerField;

        private FUNCTIONAL_ROLE[] other_participationField;

        private ATTESTATION_INFO[] attestationsField;

        private CONTENT[] contentField;

        public IVLTS session_time
        {
            get
            {
                return this.session_timeField;
            }
            set
            {
                this.session_timeField = value;
            }
        }

        public CS territory
        {
            get
            {
                return this.territoryField;
            }
            set
            {
                this.territoryField = value;
            }
        }

        public II contribution_id
        {
            get
            {
                return this.contribution_idField;
            }
            set
            {
                this.contribution_idField = value;
            }
        }

        public AUDIT_INFO committal
        {
            get
            {
                return this.committalField;
            }
            set
            {
                this.committalField = value;
            }
        }

        public FUNCTIONAL_ROLE composer
        {
            get
            {
                return this.composerField;
            }
            set
            {
                this.composerField = value;
            }
        }

        [XmlElementAttribute("other_participation")]
        public FUNCTIONAL_ROLE[] other_participation
        {
            get
            {
                return this.other_participationField;
            }
            set
            {
                this.other_participationField = value;
            }
        }

        [XmlElementAttribute("attestations")]
        public ATTESTATION_INFO[] attestations
        {
            get
            {
                return this.attestationsField;
            }
            set
            {
                this.attestationsField = value;
            }
        }

        [XmlElementAttribute("content")]
        public CONTENT[] content
        {
            get
            {
                return this.contentField;
            }
            set
            {
                this.contentField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    [XmlRootAttribute(Namespace="CEN/13606/RM", IsNullable=false)]
    public partial class SOFTWARE_OR_DEVICE : IDENTIFIED_ENTITY
    {

        private CV codeField;

        private string descField;

        private string manufacturer_model_nameField;

        private string versionField;

        private II owning_organisationField;

        public CV code
        {
            get
            {
                return this.codeField;
            }
            set
            {
                this.codeField = value;
            }
        }

        public string desc
        {
            get
            {
                return this.descField;
            }
            set
            {
                this.descField = value;
            }
        }

        public string manufacturer_model_name
        {
            get
            {
                return this.manufacturer_model_nameField;
            }
            set
            {
                this.manufacturer_model_nameField = value;
            }
        }

        public string version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }

        public II owning_organisation
        {
            get
            {
                return this.owning_organisationField;
            }
            set
            {
                this.owning_organisationField = value;
            }
        }
    }

    [XmlIncludeAttribute(typeof(CVFunction))]
    [XmlIncludeAttribute(typeof(CE))]
    [XmlIncludeAttribute(typeof(CD))]
    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class CV : DATA_VALUE
    {

        private OID codingSchemeField;

        private string codingSchemeNameField;

        private string codingSchemeVersionField;

        private string codeValueField;

        private string displayNameField;

        public OID codingScheme
        {
            get
            {
                return this.codingSchemeField;
            }
            set
            {
                this.codingSchemeField = value;
            }
        }

        public string codingSchemeName
        {
            get
            {
                return this.codingSchemeNameField;
            }
            set
            {
                this.codingSchemeNameField = value;
            }
        }

        public string codingSchemeVersion
        {
            get
            {
                return this.codingSchemeVersionField;
            }
            set
            {
                this.codingSchemeVersionField = value;
            }
        }

        public string codeValue
        {
            get
            {
                return this.codeValueField;
            }
            set
            {
                this.codeValueField = value;
            }
        }

        public string displayName
        {
            get
            {
                return this.displayNameField;
            }
            set
            {
                this.displayNameField = value;
            }
        }
    }

    [XmlIncludeAttribute(typeof(OIDFunction))]
    [XmlIncludeAttribute(typeof(OIDEhrSystem))]
    [XmlIncludeAttribute(typeof(OIDEhrId))]
    [XmlIncludeAttribute(typeof(OIDStructureType))]
    [XmlIncludeAttribute(typeof(OIDSubjectOfCare))]
    [XmlIncludeAttribute(typeof(OIDVersionStatus))]
    [XmlIncludeAttribute(typeof(OIDCommitter))]
    [XmlIncludeAttribute(typeof(OIDHealthcareFacility))]
    [XmlIncludeAttribute(typeof(OIDPerformer))]
    [XmlIncludeAttribute(typeof(OIDRcId))]
    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class OID
    {

        private string oidField;

        public string oid
        {
            get
            {
                return this.oidField;
            }
            set
            {
                this.oidField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class HEALTHCARE_PROFESSIONAL_ROLE
    {

        private II[] idField;

        private CV position_or_gradeField;

        private CV professionField;

        private CV specialityField;

        private II scoping_organisationField;

        [XmlElementAttribute("id")]
        public II[] id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        public CV position_or_grade
        {
            get
            {
                return this.position_or_gradeField;
            }
            set
            {
                this.position_or_gradeField = value;
            }
        }

        public CV profession
        {
            get
            {
                return this.professionField;
            }
            set
            {
                this.professionField = value;
            }
        }

        public CV speciality
        {
            get
            {
                return this.specialityField;
            }
            set
            {
                this.specialityField = value;
            }
        }

        public II scoping_organisation
        {
            get
            {
                return this.scoping_organisationField;
            }
            set
            {
                this.scoping_organisationField = value;
            }
        }
    }

    [XmlIncludeAttribute(typeof(IIHealthcareFacility))]
    [XmlIncludeAttribute(typeof(IIPerformer))]
    [XmlIncludeAttribute(typeof(IISubjectOfCare))]
    [XmlIncludeAttribute(typeof(IIEhrId))]
    [XmlIncludeAttribute(typeof(IIEhrSystem))]
    [XmlIncludeAttribute(typeof(IICommitter))]
    [XmlIncludeAttribute(typeof(IIRcId))]
    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class II : DATA_VALUE
    {

        private string extensionField;

        private string assigningAuthorityNameField;

        private IVLTS validTimeField;

        private OID rootField;

        public string extension
        {
            get
            {
                return this.extensionField;
            }
            set
            {
                this.extensionField = value;
            }
        }

        public string assigningAuthorityName
        {
            get
            {
                return this.assigningAuthorityNameField;
            }
            set
            {
                this.assigningAuthorityNameField = value;
            }
        }

        public IVLTS validTime
        {
            get
            {
                return this.validTimeField;
            }
            set
            {
                this.validTimeField = value;
            }
        }

        public OID root
        {
            get
            {
                return this.rootField;
            }
            set
            {
                this.rootField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class IVLTS : DATA_VALUE
    {

        private TS lowField;

        private TS highField;

        private bool lowClosedField;

        private bool lowClosedFieldSpecified;

        private bool highClosedField;

        private bool highClosedFieldSpecified;

        private DURATION widthField;

        public TS low
        {
            get
            {
                return this.lowField;
            }
            set
            {
                this.lowField = value;
            }
        }

        public TS high
        {
            get
            {
                return this.highField;
            }
            set
            {
                this.highField = value;
            }
        }

        public bool lowClosed
        {
            get
            {
                return this.lowClosedField;
            }
            set
            {
                this.lowClosedField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool lowClosedSpecified
        {
            get
            {
                return this.lowClosedFieldSpecified;
            }
            set
            {
                this.lowClosedFieldSpecified = value;
            }
        }

        public bool highClosed
        {
            get
            {
                return this.highClosedField;
            }
            set
            {
                this.highClosedField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool highClosedSpecified
        {
            get
            {
                return this.highClosedFieldSpecified;
            }
            set
            {
                this.highClosedFieldSpecified = value;
            }
        }

        public DURATION width
        {
            get
            {
                return this.widthField;
            }
            set
            {
                this.widthField = value;
            }
        }
    }

    [XmlIncludeAttribute(typeof(II))]
    [XmlIncludeAttribute(typeof(IIHealthcareFacility))]
    [XmlIncludeAttribute(typeof(IIPerformer))]
    [XmlIncludeAttribute(typeof(IISubjectOfCare))]
    [XmlIncludeAttribute(typeof(IIEhrId))]
    [XmlIncludeAttribute(typeof(IIEhrSystem))]
    [XmlIncludeAttribute(typeof(IICommitter))]
    [XmlIncludeAttribute(typeof(IIRcId))]
    [XmlIncludeAttribute(typeof(IVL))]
    [XmlIncludeAttribute(typeof(ED))]
    [XmlIncludeAttribute(typeof(URI))]
    [XmlIncludeAttribute(typeof(REAL))]
    [XmlIncludeAttribute(typeof(BL))]
    [XmlIncludeAttribute(typeof(INT))]
    [XmlIncludeAttribute(typeof(DATE))]
    [XmlIncludeAttribute(typeof(TS))]
    [XmlIncludeAttribute(typeof(IVLTS))]
    [XmlIncludeAttribute(typeof(PIVL))]
    [XmlIncludeAttribute(typeof(EIVL))]
    [XmlIncludeAttribute(typeof(TEXT))]
    [XmlIncludeAttribute(typeof(SIMPLE_TEXT))]
    [XmlIncludeAttribute(typeof(CODED_TEXT))]
    [XmlIncludeAttribute(typeof(QUANTITY))]
    [XmlIncludeAttribute(typeof(ORD))]
    [XmlIncludeAttribute(typeof(RTO))]
    [XmlIncludeAttribute(typeof(DURATION))]
    [XmlIncludeAttribute(typeof(PQ))]
    [XmlIncludeAttribute(typeof(IVLPQ))]
    [XmlIncludeAttribute(typeof(CV))]
    [XmlIncludeAttribute(typeof(CVFunction))]
    [XmlIncludeAttribute(typeof(CE))]
    [XmlIncludeAttribute(typeof(CD))]
    [XmlIncludeAttribute(typeof(CS))]
    [XmlIncludeAttribute(typeof(CSStructureType))]
    [XmlIncludeAttribute(typeof(CSVersionStatus))]
    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public abstract partial class DATA_VALUE
    {

        private CS nullFlavorField;

        public CS nullFlavor
        {
            get
            {
                return this.nullFlavorField;
            }
            set
            {
                this.nullFlavorField = value;
            }
        }
    }

    [XmlIncludeAttribute(typeof(CSStructureType))]
    [XmlIncludeAttribute(typeof(CSVersionStatus))]
    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class CS : DATA_VALUE
    {

        private OID codingSchemeField;

        private string codingSchemeNameField;

        private string codingSchemeVersionField;

        private string codeValueField;

        public OID codingScheme
        {
            get
            {
                return this.codingSchemeField;
            }
            set
            {
                this.codingSchemeField = value;
            }
        }

        public string codingSchemeName
        {
            get
            {
                return this.codingSchemeNameField;
            }
            set
            {
                this.codingSchemeNameField = value;
            }
        }

        public string codingSchemeVersion
        {
            get
            {
                return this.codingSchemeVersionField;
            }
            set
            {
                this.codingSchemeVersionField = value;
            }
        }

        public string codeValue
        {
            get
            {
                return this.codeValueField;
            }
            set
            {
                this.codeValueField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class IVL : DATA_VALUE
    {

        private QUANTITY lowField;

        private QUANTITY highField;

        private bool lowClosedField;

        private bool lowClosedFieldSpecified;

        private bool highClosedField;

        private bool highClosedFieldSpecified;

        private QUANTITY widthField;

        public QUANTITY low
        {
            get
            {
                return this.lowField;
            }
            set
            {
                this.lowField = value;
            }
        }

        public QUANTITY high
        {
            get
            {
                return this.highField;
            }
            set
            {
                this.highField = value;
            }
        }

        public bool lowClosed
        {
            get
            {
                return this.lowClosedField;
            }
            set
            {
                this.lowClosedField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool lowClosedSpecified
        {
            get
            {
                return this.lowClosedFieldSpecified;
            }
            set
            {
                this.lowClosedFieldSpecified = value;
            }
        }

        public bool highClosed
        {
            get
            {
                return this.highClosedField;
            }
            set
            {
                this.highClosedField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool highClosedSpecified
        {
            get
            {
                return this.highClosedFieldSpecified;
            }
            set
            {
                this.highClosedFieldSpecified = value;
            }
        }

        public QUANTITY width
        {
            get
            {
                return this.widthField;
            }
            set
            {
                this.widthField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class CR
    {

        private bool invertedField;

        private bool invertedFieldSpecified;

        private CV qualCodeField;

        private CV roleField;

        public bool inverted
        {
            get
            {
                return this.invertedField;
            }
            set
            {
                this.invertedField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool invertedSpecified
        {
            get
            {
                return this.invertedFieldSpecified;
            }
            set
            {
                this.invertedFieldSpecified = value;
            }
        }

        public CV qualCode
        {
            get
            {
                return this.qualCodeField;
            }
            set
            {
                this.qualCodeField = value;
            }
        }

        public CV role
        {
            get
            {
                return this.roleField;
            }
            set
            {
                this.roleField = value;
            }
        }
    }

    [XmlIncludeAttribute(typeof(SIMPLE_TEXT))]
    [XmlIncludeAttribute(typeof(CODED_TEXT))]
    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public abstract partial class TEXT : DATA_VALUE
    {

        private string originalTextField;

        private CS languageField;

        private CS charsetField;

        public string originalText
        {
            get
            {
                return this.originalTextField;
            }
            set
            {
                this.originalTextField = value;
            }
        }

        public CS language
        {
            get
            {
                return this.languageField;
            }
            set
            {
                this.languageField = value;
            }
        }

        public CS charset
        {
            get
            {
                return this.charsetField;
            }
            set
            {
                this.charsetField = value;
            }
        }
    }
}
