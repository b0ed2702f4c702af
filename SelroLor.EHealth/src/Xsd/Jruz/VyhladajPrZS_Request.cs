namespace SelroLor.EHealth.Xsd.Jruz
{
    using SelroLor.EHealth.Xsd.SocialnePoistenie;
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class VyhladajPrZS_Request
    {
        
        private Aktualnost_Metadata aktualnost_MetadataField;
        
        private Strankovanie_Metadata strankovanie_MetadataField;
        
        private VyhladajPrZS_Kriteria vyhladajPrZS_KriteriaField;
        
        /// <remarks/>
        public Aktualnost_Metadata Aktualnost_Metadata
        {
            get
            {
                return this.aktualnost_MetadataField;
            }
            set
            {
                this.aktualnost_MetadataField = value;
            }
        }
        
        /// <remarks/>
        public Strankovanie_Metadata Strankovanie_Metadata
        {
            get
            {
                return this.strankovanie_MetadataField;
            }
            set
            {
                this.strankovanie_MetadataField = value;
            }
        }
        
        /// <remarks/>
        public VyhladajPrZS_Kriteria VyhladajPrZS_Kriteria
        {
            get
            {
                return this.vyhladajPrZS_KriteriaField;
            }
            set
            {
                this.vyhladajPrZS_KriteriaField = value;
            }
        }
    }
}
