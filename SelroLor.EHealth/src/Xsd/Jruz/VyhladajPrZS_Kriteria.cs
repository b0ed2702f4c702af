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
    public partial class VyhladajPrZS_Kriteria
    {
        
        private string cisloPreukazuField;
        
        private System.DateTime datumNarodeniaOdField;
        
        private bool datumNarodeniaOdFieldSpecified;
        
        private string menoField;
        
        private string priezviskoField;
        
        private string rodneCisloField;
        
        private System.DateTime datumNarodeniaDoField;
        
        private bool datumNarodeniaDoFieldSpecified;
        
        private IdPrZS idPrZSField;
        
        /// <remarks/>
        public string CisloPreukazu
        {
            get
            {
                return this.cisloPreukazuField;
            }
            set
            {
                this.cisloPreukazuField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumNarodeniaOd
        {
            get
            {
                return this.datumNarodeniaOdField;
            }
            set
            {
                this.datumNarodeniaOdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumNarodeniaOdSpecified
        {
            get
            {
                return this.datumNarodeniaOdFieldSpecified;
            }
            set
            {
                this.datumNarodeniaOdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string Meno
        {
            get
            {
                return this.menoField;
            }
            set
            {
                this.menoField = value;
            }
        }
        
        /// <remarks/>
        public string Priezvisko
        {
            get
            {
                return this.priezviskoField;
            }
            set
            {
                this.priezviskoField = value;
            }
        }
        
        /// <remarks/>
        public string RodneCislo
        {
            get
            {
                return this.rodneCisloField;
            }
            set
            {
                this.rodneCisloField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumNarodeniaDo
        {
            get
            {
                return this.datumNarodeniaDoField;
            }
            set
            {
                this.datumNarodeniaDoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumNarodeniaDoSpecified
        {
            get
            {
                return this.datumNarodeniaDoFieldSpecified;
            }
            set
            {
                this.datumNarodeniaDoFieldSpecified = value;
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
    }
}
