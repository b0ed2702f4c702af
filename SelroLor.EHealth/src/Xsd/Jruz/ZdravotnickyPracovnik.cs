namespace SelroLor.EHealth.Xsd.Jruz {
    using SelroLor.EHealth.Xsd.SocialnePoistenie;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class ZdravotnickyPracovnik {
        
        private IdZPr idZPrField;
        
        private ID medzinarodnyIDZPrField;
        
        private RegistraciaVKomore registraciaVKomoreField;
        
        private OdbornaSposobilost[] odbornaSposobilostField;
        
        private KodZPr[] kodZPrField;
        
        private PravnyVztahZPr_Subjekt[] pravnyVztahZPr_SubjektField;
        
        private ZmluvnyVztahZPr_OUPZS_ZP[] zmluvnyVztahZPr_OUPZS_ZPField;
        
        private IdentifikacnyPredmet[] identifikacnyPredmetZPrField;
        
        private PersonData personDataField;
        
        private TitulyZPr titulyZPrField;
        
        private IdLicenciaZPr[] idLicenciaZPrField;

        public IdZPr IdZPr {
            get {
                return this.idZPrField;
            }
            set {
                this.idZPrField = value;
            }
        }

        public ID MedzinarodnyIDZPr {
            get {
                return this.medzinarodnyIDZPrField;
            }
            set {
                this.medzinarodnyIDZPrField = value;
            }
        }

        public RegistraciaVKomore RegistraciaVKomore {
            get {
                return this.registraciaVKomoreField;
            }
            set {
                this.registraciaVKomoreField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("OdbornaSposobilost")]
        public OdbornaSposobilost[] OdbornaSposobilost {
            get {
                return this.odbornaSposobilostField;
            }
            set {
                this.odbornaSposobilostField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("KodZPr")]
        public KodZPr[] KodZPr {
            get {
                return this.kodZPrField;
            }
            set {
                this.kodZPrField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PravnyVztahZPr_Subjekt")]
        public PravnyVztahZPr_Subjekt[] PravnyVztahZPr_Subjekt {
            get {
                return this.pravnyVztahZPr_SubjektField;
            }
            set {
                this.pravnyVztahZPr_SubjektField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ZmluvnyVztahZPr_OUPZS_ZP")]
        public ZmluvnyVztahZPr_OUPZS_ZP[] ZmluvnyVztahZPr_OUPZS_ZP {
            get {
                return this.zmluvnyVztahZPr_OUPZS_ZPField;
            }
            set {
                this.zmluvnyVztahZPr_OUPZS_ZPField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("IdentifikacnyPredmetZPr")]
        public IdentifikacnyPredmet[] IdentifikacnyPredmetZPr {
            get {
                return this.identifikacnyPredmetZPrField;
            }
            set {
                this.identifikacnyPredmetZPrField = value;
            }
        }

        public PersonData PersonData {
            get {
                return this.personDataField;
            }
            set {
                this.personDataField = value;
            }
        }

        public TitulyZPr TitulyZPr {
            get {
                return this.titulyZPrField;
            }
            set {
                this.titulyZPrField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("IdLicenciaZPr")]
        public IdLicenciaZPr[] IdLicenciaZPr {
            get {
                return this.idLicenciaZPrField;
            }
            set {
                this.idLicenciaZPrField = value;
            }
        }
    }
}
