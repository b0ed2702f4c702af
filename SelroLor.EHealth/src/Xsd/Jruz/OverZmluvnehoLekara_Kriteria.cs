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
    public partial class OverZmluvnehoLekara_Kriteria
    {
        
        private IdZPr idZPrField;
        
        private IdOUPZS idOUPZSField;
        
        private IdPolozkaCiselnikaZdravotnickaOdbornost idPolozkaCiselnikaZdravotnickaOdbornostField;
        
        /// <remarks/>
        public IdZPr IdZPr
        {
            get
            {
                return this.idZPrField;
            }
            set
            {
                this.idZPrField = value;
            }
        }
        
        /// <remarks/>
        public IdOUPZS IdOUPZS
        {
            get
            {
                return this.idOUPZSField;
            }
            set
            {
                this.idOUPZSField = value;
            }
        }
        
        /// <remarks/>
        public IdPolozkaCiselnikaZdravotnickaOdbornost IdPolozkaCiselnikaZdravotnickaOdbornost
        {
            get
            {
                return this.idPolozkaCiselnikaZdravotnickaOdbornostField;
            }
            set
            {
                this.idPolozkaCiselnikaZdravotnickaOdbornostField = value;
            }
        }
    }
}
