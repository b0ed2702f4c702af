/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://eHealth.gov.sk/eHtalkMessage")]
public partial class eHtalkMessageHeader {

    private eHtalkMessageHeaderMessageInfo messageInfoField;

    private eHtalkMessageHeaderSenderInfo senderInfoField;

    /// <remarks/>
    public eHtalkMessageHeaderMessageInfo MessageInfo {
        get {
            return this.messageInfoField;
        }
        set {
            this.messageInfoField = value;
        }
    }

    /// <remarks/>
    public eHtalkMessageHeaderSenderInfo SenderInfo {
        get {
            return this.senderInfoField;
        }
        set {
            this.senderInfoField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://eHealth.gov.sk/eHtalkMessage")]
public partial class eHtalkMessageHeaderMessageInfo {

    private string classField;

    private string messageIDField;

    private string correlationIDField;

    private string businessIDField;

    private string channelInfoReplyField;

    /// <remarks/>
    public string Class {
        get {
            return this.classField;
        }
        set {
            this.classField = value;
        }
    }

    /// <remarks/>
    public string MessageID {
        get {
            return this.messageIDField;
        }
        set {
            this.messageIDField = value;
        }
    }

    /// <remarks/>
    public string CorrelationID {
        get {
            return this.correlationIDField;
        }
        set {
            this.correlationIDField = value;
        }
    }

    /// <remarks/>
    public string BusinessID {
        get {
            return this.businessIDField;
        }
        set {
            this.businessIDField = value;
        }
    }

    /// <remarks/>
    public string ChannelInfoReply {
        get {
            return this.channelInfoReplyField;
        }
        set {
            this.channelInfoReplyField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://eHealth.gov.sk/eHtalkMessage")]
public partial class eHtalkMessageHeaderSenderInfo {

    private eHtalkMessageHeaderSenderInfoSecurityToken securityTokenField;

    private UserContext userContextField;

    /// <remarks/>
    public eHtalkMessageHeaderSenderInfoSecurityToken SecurityToken {
        get {
            return this.securityTokenField;
        }
        set {
            this.securityTokenField = value;
        }
    }

    /// <remarks/>
    public UserContext UserContext {
        get {
            return this.userContextField;
        }
        set {
            this.userContextField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://eHealth.gov.sk/eHtalkMessage")]
public partial class eHtalkMessageHeaderSenderInfoSecurityToken {

    private System.Xml.XmlElement[] anyField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAnyElementAttribute()]
    public System.Xml.XmlElement[] Any {
        get {
            return this.anyField;
        }
        set {
            this.anyField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://eHealth.gov.sk/eHtalkMessage")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/eHtalkMessage", IsNullable=false)]
public partial class UserContext {

    private UserContextIdentifikatorOUPZS identifikatorOUPZSField;

    private UserContextSpecialization specializationField;

    /// <remarks/>
    public UserContextIdentifikatorOUPZS IdentifikatorOUPZS {
        get {
            return this.identifikatorOUPZSField;
        }
        set {
            this.identifikatorOUPZSField = value;
        }
    }

    /// <remarks/>
    public UserContextSpecialization Specialization {
        get {
            return this.specializationField;
        }
        set {
            this.specializationField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://eHealth.gov.sk/eHtalkMessage")]
public partial class UserContextIdentifikatorOUPZS {

    private string rootOIDField;

    private string extensionField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string rootOID {
        get {
            return this.rootOIDField;
        }
        set {
            this.rootOIDField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string extension {
        get {
            return this.extensionField;
        }
        set {
            this.extensionField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://eHealth.gov.sk/eHtalkMessage")]
public partial class UserContextSpecialization {

    private string codeValueField;

    private string codingSchemeOIDField;

    private string codingSchemeVersionField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string codeValue {
        get {
            return this.codeValueField;
        }
        set {
            this.codeValueField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string codingSchemeOID {
        get {
            return this.codingSchemeOIDField;
        }
        set {
            this.codingSchemeOIDField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string codingSchemeVersion {
        get {
            return this.codingSchemeVersionField;
        }
        set {
            this.codingSchemeVersionField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://eHealth.gov.sk/eHtalkMessage")]
public partial class eHtalkMessageBody {

    private eHtalkMessageBodyData dataField;

    private eHtalkMessageBodyResult resultField;

    /// <remarks/>
    public eHtalkMessageBodyData Data {
        get {
            return this.dataField;
        }
        set {
            this.dataField = value;
        }
    }

    /// <remarks/>
    public eHtalkMessageBodyResult Result {
        get {
            return this.resultField;
        }
        set {
            this.resultField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://eHealth.gov.sk/eHtalkMessage")]
public partial class eHtalkMessageBodyData {

    private System.Xml.XmlElement[] anyField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAnyElementAttribute()]
    public System.Xml.XmlElement[] Any {
        get {
            return this.anyField;
        }
        set {
            this.anyField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://eHealth.gov.sk/eHtalkMessage")]
public partial class eHtalkMessageBodyResult {

    private string codeField;

    private string messageField;

    private eHtalkMessageBodyResultDetails detailsField;

    /// <remarks/>
    public string Code {
        get {
            return this.codeField;
        }
        set {
            this.codeField = value;
        }
    }

    /// <remarks/>
    public string Message {
        get {
            return this.messageField;
        }
        set {
            this.messageField = value;
        }
    }

    /// <remarks/>
    public eHtalkMessageBodyResultDetails Details {
        get {
            return this.detailsField;
        }
        set {
            this.detailsField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://eHealth.gov.sk/eHtalkMessage")]
public partial class eHtalkMessageBodyResultDetails {

    private System.Xml.XmlElement[] anyField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAnyElementAttribute()]
    public System.Xml.XmlElement[] Any {
        get {
            return this.anyField;
        }
        set {
            this.anyField = value;
        }
    }
}
