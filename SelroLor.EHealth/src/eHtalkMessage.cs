using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://eHealth.gov.sk/eHtalkMessage")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/eHtalkMessage", IsNullable=false)]
public class eHtalkMessage {
    
    private string envelopeVersionField;
    
    private eHtalkMessageHeader headerField;
    
    private eHtalkMessageBody bodyField;
    
    private System.Xml.XmlElement anyField;
    
    public string EnvelopeVersion {
        get {
            return this.envelopeVersionField;
        }
        set {
            this.envelopeVersionField = value;
        }
    }
    
    public eHtalkMessageHeader Header {
        get {
            return this.headerField;
        }
        set {
            this.headerField = value;
        }
    }
    
    public eHtalkMessageBody Body {
        get {
            return this.bodyField;
        }
        set {
            this.bodyField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAnyElementAttribute()]
    public System.Xml.XmlElement Any {
        get {
            return this.anyField;
        }
        set {
            this.anyField = value;
        }
    }
}
