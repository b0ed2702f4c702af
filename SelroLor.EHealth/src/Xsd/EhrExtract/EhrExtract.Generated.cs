namespace SelroLor.EHealth.Xsd.EhrExtract
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [XmlIncludeAttribute(typeof(ENTRY))]
    [XmlIncludeAttribute(typeof(SECTION))]
    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public abstract partial class CONTENT : RECORD_COMPONENT
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class SECTION : CONTENT
    {
        private CONTENT[] membersField;

        [XmlElementAttribute("members")]
        public CONTENT[] members
        {
            get
            {
                return this.membersField;
            }
            set
            {
                this.membersField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class ELEMENT : ITEM
    {
        private DATA_VALUE valueField;

        public DATA_VALUE value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class CLUSTER : ITEM
    {
        private CS structure_typeField;

        private ITEM[] partsField;

        public CS structure_type
        {
            get
            {
                return this.structure_typeField;
            }
            set
            {
                this.structure_typeField = value;
            }
        }

        [XmlElementAttribute("parts")]
        public ITEM[] parts
        {
            get
            {
                return this.partsField;
            }
            set
            {
                this.partsField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class RELATED_PARTY
    {
        private II partyField;

        private TEXT relationshipField;

        public II party
        {
            get
            {
                return this.partyField;
            }
            set
            {
                this.partyField = value;
            }
        }

        public TEXT relationship
        {
            get
            {
                return this.relationshipField;
            }
            set
            {
                this.relationshipField = value;
            }
        }
    }

    [XmlIncludeAttribute(typeof(SOFTWARE_OR_DEVICE))]
    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public abstract partial class IDENTIFIED_ENTITY
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class SIMPLE_TEXT : TEXT
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class CODED_TEXT : TEXT
    {
        private CD codedValueField;

        public CD codedValue
        {
            get
            {
                return this.codedValueField;
            }
            set
            {
                this.codedValueField = value;
            }
        }
    }

    [XmlIncludeAttribute(typeof(CD))]
    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class CE : CV
    {
        private CD[] translationField;

        [XmlElementAttribute("translation")]
        public CD[] translation
        {
            get
            {
                return this.translationField;
            }
            set
            {
                this.translationField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class CD : CE
    {
        private CR[] qualifiersField;

        [XmlElementAttribute("qualifiers")]
        public CR[] qualifiers
        {
            get
            {
                return this.qualifiersField;
            }
            set
            {
                this.qualifiersField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class CVFunction : CV
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class CSStructureType : CS
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class CSVersionStatus : CS
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class IIEhrSystem : II
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class IIEhrId : II
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class IISubjectOfCare : II
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class IIRcId : II
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class IIPerformer : II
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class IIHealthcareFacility : II
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class IICommitter : II
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class OIDFunction : OID
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class OIDEhrSystem : OID
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class OIDEhrId : OID
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class OIDStructureType : OID
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class OIDSubjectOfCare : OID
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class OIDVersionStatus : OID
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class OIDCommitter : OID
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class OIDHealthcareFacility : OID
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class OIDPerformer : OID
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class OIDRcId : OID
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class TS : DATA_VALUE
    {
        private string timeField;

        public string time
        {
            get
            {
                return this.timeField;
            }
            set
            {
                this.timeField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class DATE : DATA_VALUE
    {
        private System.DateTime dateField;

        [XmlElementAttribute(DataType="date")]
        public System.DateTime date
        {
            get
            {
                return this.dateField;
            }
            set
            {
                this.dateField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class INT : DATA_VALUE
    {
        private string valueField;

        [XmlElementAttribute(DataType="integer")]
        public string value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class REAL : DATA_VALUE
    {
        private double valueField;

        public double value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class BL : DATA_VALUE
    {
        private bool valueField;

        public bool value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class PIVL : DATA_VALUE
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class EIVL : DATA_VALUE
    {
    }

    [XmlIncludeAttribute(typeof(ORD))]
    [XmlIncludeAttribute(typeof(RTO))]
    [XmlIncludeAttribute(typeof(DURATION))]
    [XmlIncludeAttribute(typeof(PQ))]
    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public abstract partial class QUANTITY : DATA_VALUE
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class ORD : QUANTITY
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class RTO : QUANTITY
    {
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class PQ : QUANTITY
    {
        private double valueField;

        private CS unitsField;

        private CD propertyField;

        private string precisionField;

        public double value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }

        public CS units
        {
            get
            {
                return this.unitsField;
            }
            set
            {
                this.unitsField = value;
            }
        }

        public CD property
        {
            get
            {
                return this.propertyField;
            }
            set
            {
                this.propertyField = value;
            }
        }

        [XmlElementAttribute(DataType="integer")]
        public string precision
        {
            get
            {
                return this.precisionField;
            }
            set
            {
                this.precisionField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class DURATION : QUANTITY
    {
        private string daysField;

        private string hoursField;

        private string minutesField;

        private string secondsField;

        private double fractional_secondField;

        private bool fractional_secondSpecifiedField;

        private string signField;

        [XmlElementAttribute(DataType="integer")]
        public string days
        {
            get
            {
                return this.daysField;
            }
            set
            {
                this.daysField = value;
            }
        }

        [XmlElementAttribute(DataType="integer")]
        public string hours
        {
            get
            {
                return this.hoursField;
            }
            set
            {
                this.hoursField = value;
            }
        }

        [XmlElementAttribute(DataType="integer")]
        public string minutes
        {
            get
            {
                return this.minutesField;
            }
            set
            {
                this.minutesField = value;
            }
        }

        [XmlElementAttribute(DataType="integer")]
        public string seconds
        {
            get
            {
                return this.secondsField;
            }
            set
            {
                this.secondsField = value;
            }
        }

        public double fractional_second
        {
            get
            {
                return this.fractional_secondField;
            }
            set
            {
                this.fractional_secondField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool fractional_secondSpecified
        {
            get
            {
                return this.fractional_secondSpecifiedField;
            }
            set
            {
                this.fractional_secondSpecifiedField = value;
            }
        }

        [XmlElementAttribute(DataType="integer")]
        public string sign
        {
            get
            {
                return this.signField;
            }
            set
            {
                this.signField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class IVLPQ : DATA_VALUE
    {
        private PQ lowField;

        private PQ highField;

        private bool lowClosedField;

        private bool lowClosedSpecifiedField;

        private bool highClosedField;

        private bool highClosedSpecifiedField;

        private PQ widthField;

        public PQ low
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

        public PQ high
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
                return this.lowClosedSpecifiedField;
            }
            set
            {
                this.lowClosedSpecifiedField = value;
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
                return this.highClosedSpecifiedField;
            }
            set
            {
                this.highClosedSpecifiedField = value;
            }
        }

        public PQ width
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
    public partial class ED : DATA_VALUE
    {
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

        public CS mediaType
        {
            get
            {
                return this.mediaTypeField;
            }
            set
            {
                this.mediaTypeField = value;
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

        [XmlElementAttribute(DataType="integer")]
        public string size
        {
            get
            {
                return this.sizeField;
            }
            set
            {
                this.sizeField = value;
            }
        }

        public CS compression
        {
            get
            {
                return this.compressionField;
            }
            set
            {
                this.compressionField = value;
            }
        }

        public URI reference
        {
            get
            {
                return this.referenceField;
            }
            set
            {
                this.referenceField = value;
            }
        }

        [XmlElementAttribute(DataType="hexBinary")]
        public byte[] integrityCheck
        {
            get
            {
                return this.integrityCheckField;
            }
            set
            {
                this.integrityCheckField = value;
            }
        }

        public CS integrityCheckAlgorithm
        {
            get
            {
                return this.integrityCheckAlgorithmField;
            }
            set
            {
                this.integrityCheckAlgorithmField = value;
            }
        }

        public ED thumbnail
        {
            get
            {
                return this.thumbnailField;
            }
            set
            {
                this.thumbnailField = value;
            }
        }

        [XmlElementAttribute(DataType="hexBinary")]
        public byte[] data
        {
            get
            {
                return this.dataField;
            }
            set
            {
                this.dataField = value;
            }
        }

        public SIMPLE_TEXT alternateString
        {
            get
            {
                return this.alternateStringField;
            }
            set
            {
                this.alternateStringField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class URI : DATA_VALUE
    {
        private string valueField;

        private string schemeField;

        private string pathField;

        private string fragment_idField;

        private string uri_queryField;

        private string literalField;

        public string value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }

        public string scheme
        {
            get
            {
                return this.schemeField;
            }
            set
            {
                this.schemeField = value;
            }
        }

        public string path
        {
            get
            {
                return this.pathField;
            }
            set
            {
                this.pathField = value;
            }
        }

        public string fragment_id
        {
            get
            {
                return this.fragment_idField;
            }
            set
            {
                this.fragment_idField = value;
            }
        }

        public string uri_query
        {
            get
            {
                return this.uri_queryField;
            }
            set
            {
                this.uri_queryField = value;
            }
        }

        public string literal
        {
            get
            {
                return this.literalField;
            }
            set
            {
                this.literalField = value;
            }
        }
    }
}
