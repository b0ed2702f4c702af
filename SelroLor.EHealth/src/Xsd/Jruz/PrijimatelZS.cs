namespace SelroLor.EHealth.Xsd.Jruz {
    using SelroLor.EHealth.Xsd.SocialnePoistenie;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class PrijimatelZS {
        
        private IdPrZS idPrZSField;
        
        private IdentifikacnyPredmet[] identifikacnyPredmetPrZSField;
        
        private ZdravotnePoistenie zdravotnePoistenieField;
        
        private OsetrujuciLekar[] osetrujuciLekarField;
        
        private KontaktneUdaje kontaktneUdajeField;
        
        private OptOutPrZS optOutPrZSField;
        
        private PersonData personDataField;
        
        private ZmluvnyLekar[] zmluvnyLekarField;
        
        private IdPrZS idPrimarnyZaznamIdCRPField;
        
        public IdPrZS IdPrZS {
            get {
                return this.idPrZSField;
            }
            set {
                this.idPrZSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("IdentifikacnyPredmetPrZS")]
        public IdentifikacnyPredmet[] IdentifikacnyPredmetPrZS {
            get {
                return this.identifikacnyPredmetPrZSField;
            }
            set {
                this.identifikacnyPredmetPrZSField = value;
            }
        }
        
        public ZdravotnePoistenie ZdravotnePoistenie {
            get {
                return this.zdravotnePoistenieField;
            }
            set {
                this.zdravotnePoistenieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OsetrujuciLekar")]
        public OsetrujuciLekar[] OsetrujuciLekar {
            get {
                return this.osetrujuciLekarField;
            }
            set {
                this.osetrujuciLekarField = value;
            }
        }
        
        public KontaktneUdaje KontaktneUdaje {
            get {
                return this.kontaktneUdajeField;
            }
            set {
                this.kontaktneUdajeField = value;
            }
        }
        
        public OptOutPrZS OptOutPrZS {
            get {
                return this.optOutPrZSField;
            }
            set {
                this.optOutPrZSField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("ZmluvnyLekar")]
        public ZmluvnyLekar[] ZmluvnyLekar {
            get {
                return this.zmluvnyLekarField;
            }
            set {
                this.zmluvnyLekarField = value;
            }
        }
        
        public IdPrZS IdPrimarnyZaznamIdCRP {
            get {
                return this.idPrimarnyZaznamIdCRPField;
            }
            set {
                this.idPrimarnyZaznamIdCRPField = value;
            }
        }
    }
}
