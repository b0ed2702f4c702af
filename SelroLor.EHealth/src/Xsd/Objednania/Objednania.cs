using System.Xml.Serialization;

namespace SelroLor.EHealth.Xsd.Objednania {

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkReservation/v1")]
public partial class NovaObjednavka {
    
    private System.Nullable<System.DateTime> terminVysetreniaField;
    
    private CV druhVysetreniaField;
    
    private System.Nullable<int> idKalendaraField;

    private bool idKalendaraFieldSpecified;

    private II idPrZSField;
    
    private string poznamkaField;
    
    private byte[] pacientDataField;
    
    private System.Nullable<bool> zaslatUpozornenieNaBliziaciSaTerminField;

    private bool zaslatUpozornenieNaBliziaciSaTerminFieldSpecified;

    private TypCasovehoIntervalu typIntervaluField;
    
    private string externeIdField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<System.DateTime> TerminVysetrenia {
        get {
            return this.terminVysetreniaField;
        }
        set {
            this.terminVysetreniaField = value;
        }
    }
    
    /// <remarks/>
    public CV DruhVysetrenia {
        get {
            return this.druhVysetreniaField;
        }
        set {
            this.druhVysetreniaField = value;
        }
    }

    /// <remarks/> 
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<int> IdKalendara {
        get {
            return this.idKalendaraField;
        }
        set {
            this.idKalendaraField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool IdKalendaraSpecified {
        get {
            return this.idKalendaraFieldSpecified;
        }
        set {
            this.idKalendaraFieldSpecified = value;
        }
    }

    /// <remarks/>
    public II IdPrZS {
        get {
            return this.idPrZSField;
        }
        set {
            this.idPrZSField = value;
        }
    }
    
    /// <remarks/>
    public string Poznamka {
        get {
            return this.poznamkaField;
        }
        set {
            this.poznamkaField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
    public byte[] PacientData {
        get {
            return this.pacientDataField;
        }
        set {
            this.pacientDataField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<bool> ZaslatUpozornenieNaBliziaciSaTermin {
        get {
            return this.zaslatUpozornenieNaBliziaciSaTerminField;
        }
        set {
            this.zaslatUpozornenieNaBliziaciSaTerminField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ZaslatUpozornenieNaBliziaciSaTerminSpecified {
        get {
            return this.zaslatUpozornenieNaBliziaciSaTerminFieldSpecified;
        }
        set {
            this.zaslatUpozornenieNaBliziaciSaTerminFieldSpecified = value;
        }
    }

    /// <remarks/>
    public TypCasovehoIntervalu TypIntervalu {
        get {
            return this.typIntervaluField;
        }
        set {
            this.typIntervaluField = value;
        }
    }
    
    /// <remarks/>
    public string ExterneId {
        get {
            return this.externeIdField;
        }
        set {
            this.externeIdField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(IIHealthcareFacility))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(IIPerformer))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(IISubjectOfCare))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(IIEhrId))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(IIEhrSystem))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(IICommitter))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(IIRcId))]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
public partial class II : DATA_VALUE {
    
    private string extensionField;
    
    private string assigningAuthorityNameField;
    
    private IVLTS validTimeField;
    
    private OID rootField;

    /// <remarks/>
    public string extension {
        get {
            return this.extensionField;
        }
        set {
            this.extensionField = value;
        }
    }
    
    /// <remarks/>
    public string assigningAuthorityName {
        get {
            return this.assigningAuthorityNameField;
        }
        set {
            this.assigningAuthorityNameField = value;
        }
    }
    
    /// <remarks/>
    public IVLTS validTime {
        get {
            return this.validTimeField;
        }
        set {
            this.validTimeField = value;
        }
    }
    
    /// <remarks/>
    public OID root {
        get {
            return this.rootField;
        }
        set {
            this.rootField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
public partial class IVLTS : DATA_VALUE {
    
    private TS lowField;
    
    private TS highField;
    
    private bool lowClosedField;

    private bool lowClosedFieldSpecified;

    private bool highClosedField;

    private bool highClosedFieldSpecified;

    private DURATION widthField;
    
    /// <remarks/>
    public TS low {
        get {
            return this.lowField;
        }
        set {
            this.lowField = value;
        }
    }
    
    /// <remarks/>
    public TS high {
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
            return this.lowClosedFieldSpecified;
        }
        set {
            this.lowClosedFieldSpecified = value;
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
            return this.highClosedFieldSpecified;
        }
        set {
            this.highClosedFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public DURATION width {
        get {
            return this.widthField;
        }
        set {
            this.widthField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(II))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(IIHealthcareFacility))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(IIPerformer))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(IISubjectOfCare))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(IIEhrId))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(IIEhrSystem))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(IICommitter))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(IIRcId))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(IVL))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(ED))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(URI))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(REAL))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(BL))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(INT))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(DATE))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(TS))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(IVLTS))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(PIVL))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(EIVL))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(TEXT))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(SIMPLE_TEXT))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(CODED_TEXT))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(QUANTITY))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(ORD))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(RTO))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(DURATION))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(PQ))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(IVLPQ))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(CV))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(CVFunction))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(CE))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(CD))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(CS))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(CSStructureType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(CSVersionStatus))]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
public abstract partial class DATA_VALUE {
    
    private CS nullFlavorField;

    /// <remarks/>
    public CS nullFlavor {
        get {
            return this.nullFlavorField;
        }
        set {
            this.nullFlavorField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(CSStructureType))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(CSVersionStatus))]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
public partial class CS : DATA_VALUE {
    
    private OID codingSchemeField;
    
    private string codingSchemeNameField;
    
    private string codingSchemeVersionField;
    
    private string codeValueField;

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
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
public partial class IVL : DATA_VALUE {
    
    private QUANTITY lowField;
    
    private QUANTITY highField;
    
    private bool lowClosedField;

    private bool lowClosedFieldSpecified;

    private bool highClosedField;

    private bool highClosedFieldSpecified;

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
            return this.lowClosedFieldSpecified;
        }
        set {
            this.lowClosedFieldSpecified = value;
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
            return this.highClosedFieldSpecified;
        }
        set {
            this.highClosedFieldSpecified = value;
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
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
public partial class CR {
    
    private bool invertedField;

    private bool invertedFieldSpecified;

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
            return this.invertedFieldSpecified;
        }
        set {
            this.invertedFieldSpecified = value;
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
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(SIMPLE_TEXT))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(CODED_TEXT))]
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
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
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
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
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

    private bool fractional_secondFieldSpecified;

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
            return this.fractional_secondFieldSpecified;
        }
        set {
            this.fractional_secondFieldSpecified = value;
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
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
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
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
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
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
public partial class IVLPQ : DATA_VALUE {
    
    private PQ lowField;
    
    private PQ highField;
    
    private bool lowClosedField;

    private bool lowClosedFieldSpecified;

    private bool highClosedField;

    private bool highClosedFieldSpecified;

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
            return this.lowClosedFieldSpecified;
        }
        set {
            this.lowClosedFieldSpecified = value;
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
            return this.highClosedFieldSpecified;
        }
        set {
            this.highClosedFieldSpecified = value;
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

}
