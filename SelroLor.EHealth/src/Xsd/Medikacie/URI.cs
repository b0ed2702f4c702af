namespace SelroLor.EHealth.Xsd.Medikacie
{
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "CEN/13606/RM")]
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
