namespace SelroLor.EHealth.Xsd.Medikacie
{
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "CEN/13606/RM")]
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

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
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

        [System.Xml.Serialization.XmlElementAttribute(DataType = "hexBinary")]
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

        [System.Xml.Serialization.XmlElementAttribute(DataType = "hexBinary")]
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
}
