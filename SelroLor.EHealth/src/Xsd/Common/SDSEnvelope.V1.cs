using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace SelroLor.EHealth.Xsd.Common
{
    [Serializable]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://eHealth.gov.sk/SDS/v2")]
    [XmlRoot("SDSEnvelope", Namespace = "http://eHealth.gov.sk/SDS/v2", IsNullable = false)]
    public class SDSEnvelopeV2
    {
        private string randomDataField;

        private string idPrzsField;

        private System.Xml.XmlElement dataField;

        public string RandomData
        {
            get => this.randomDataField;
            set => this.randomDataField = value;
        }

        public string IdPrzs
        {
            get => this.idPrzsField;
            set => this.idPrzsField = value;
        }

        public System.Xml.XmlElement Data
        {
            get => this.dataField;
            set => this.dataField = value;
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://eHealth.gov.sk/SDS/v1")]
    [XmlRoot("SDSEnvelope", Namespace = "http://eHealth.gov.sk/SDS/v1", IsNullable = false)]
    public class SDSEnvelopeV1
    {
        private string randomDataField;

        private string idPrzsField;

        private System.Xml.XmlElement dataField;

        public string RandomData
        {
            get => this.randomDataField;
            set => this.randomDataField = value;
        }

        public string IdPrzs
        {
            get => this.idPrzsField;
            set => this.idPrzsField = value;
        }

        public System.Xml.XmlElement Data
        {
            get => this.dataField;
            set => this.dataField = value;
        }
    }


    [Serializable]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://eHealth.gov.sk/SDS/v1")]
    [XmlRoot("EncryptedData", Namespace = "http://eHealth.gov.sk/SDS/v1", IsNullable = false)]
    public class EncryptedData
    {
        [XmlText]
        public string Text { get; set; }
    }
}
