namespace SelroLor.EHealth.Xsd.Jruz
{
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class OverJRUZIdentifikatory_v2_Request
    {
        
        private II idPrZSField;
        
        private II[] iiField;
        
        /// <remarks/>
        public II IdPrZS
        {
            get
            {
                return this.idPrZSField;
            }
            set
            {
                this.idPrZSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("II")]
        public II[] II
        {
            get
            {
                return this.iiField;
            }
            set
            {
                this.iiField = value;
            }
        }
    }
}
