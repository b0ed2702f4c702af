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
    public partial class DajUdajePreVyhodnotenieCM_v2_Request
    {
        
        private System.DateTime overovanyDatumUmrtiaField;
        
        private bool overovanyDatumUmrtiaFieldSpecified;
        
        private Aktualnost_Metadata aktualnost_MetadataField;
        
        private IdPrZS idPrZSField;
        
        private OverZmluvnehoLekara_Kriteria overZmluvnehoLekara_KriteriaField;
        
        private IdPolozkaCiselnikaTypIdentifikacnehoPredmetu[] overExistenciuElIdentifikacnehoPredmetu_CM_KriteriaField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime OverovanyDatumUmrtia
        {
            get
            {
                return this.overovanyDatumUmrtiaField;
            }
            set
            {
                this.overovanyDatumUmrtiaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OverovanyDatumUmrtiaSpecified
        {
            get
            {
                return this.overovanyDatumUmrtiaFieldSpecified;
            }
            set
            {
                this.overovanyDatumUmrtiaFieldSpecified = value;
            }
        }
        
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
        public IdPrZS IdPrZS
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
        public OverZmluvnehoLekara_Kriteria OverZmluvnehoLekara_Kriteria
        {
            get
            {
                return this.overZmluvnehoLekara_KriteriaField;
            }
            set
            {
                this.overZmluvnehoLekara_KriteriaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("TypEIDPredmetu", IsNullable=false)]
        public IdPolozkaCiselnikaTypIdentifikacnehoPredmetu[] OverExistenciuElIdentifikacnehoPredmetu_CM_Kriteria
        {
            get
            {
                return this.overExistenciuElIdentifikacnehoPredmetu_CM_KriteriaField;
            }
            set
            {
                this.overExistenciuElIdentifikacnehoPredmetu_CM_KriteriaField = value;
            }
        }
    }
}
