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
    public partial class DajUdajePreVyhodnotenieCM_v2_Response
    {
        
        private bool maVyplnenyDatumUmrtiaField;
        
        private bool maVyplnenyDatumUmrtiaFieldSpecified;
        
        private bool evidovanyVJRUZField;
        
        private bool maDohoduSoZdrPracField;
        
        private bool maDohoduSoZdrPracFieldSpecified;
        
        private ExistenciaTypuEIDPredmetuPrePrZS_v2[] existencieEIDPredmetovField;
        
        /// <remarks/>
        public bool MaVyplnenyDatumUmrtia
        {
            get
            {
                return this.maVyplnenyDatumUmrtiaField;
            }
            set
            {
                this.maVyplnenyDatumUmrtiaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaVyplnenyDatumUmrtiaSpecified
        {
            get
            {
                return this.maVyplnenyDatumUmrtiaFieldSpecified;
            }
            set
            {
                this.maVyplnenyDatumUmrtiaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool EvidovanyVJRUZ
        {
            get
            {
                return this.evidovanyVJRUZField;
            }
            set
            {
                this.evidovanyVJRUZField = value;
            }
        }
        
        /// <remarks/>
        public bool MaDohoduSoZdrPrac
        {
            get
            {
                return this.maDohoduSoZdrPracField;
            }
            set
            {
                this.maDohoduSoZdrPracField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaDohoduSoZdrPracSpecified
        {
            get
            {
                return this.maDohoduSoZdrPracFieldSpecified;
            }
            set
            {
                this.maDohoduSoZdrPracFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ExistencieEIDPredmetov")]
        public ExistenciaTypuEIDPredmetuPrePrZS_v2[] ExistencieEIDPredmetov
        {
            get
            {
                return this.existencieEIDPredmetovField;
            }
            set
            {
                this.existencieEIDPredmetovField = value;
            }
        }
    }
}
