namespace SelroLor.EHealth.Xsd.Jruz {
    using SelroLor.EHealth.Xsd.SocialnePoistenie;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class ZmluvnyVztahZPr_OUPZS_ZP : Vztah {
        
        private IdZP idZPField;
        
        private IdOUPZS idOUPZSField;
        
        private decimal lekarskeMiestoField;
        
        private bool lekarskeMiestoFieldSpecified;
        
        private Platnost pozastaveniePlatnostiField;

        public IdZP IdZP {
            get {
                return this.idZPField;
            }
            set {
                this.idZPField = value;
            }
        }

        public IdOUPZS IdOUPZS {
            get {
                return this.idOUPZSField;
            }
            set {
                this.idOUPZSField = value;
            }
        }

        public decimal LekarskeMiesto {
            get {
                return this.lekarskeMiestoField;
            }
            set {
                this.lekarskeMiestoField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LekarskeMiestoSpecified {
            get {
                return this.lekarskeMiestoFieldSpecified;
            }
            set {
                this.lekarskeMiestoFieldSpecified = value;
            }
        }

        public Platnost PozastaveniePlatnosti {
            get {
                return this.pozastaveniePlatnostiField;
            }
            set {
                this.pozastaveniePlatnostiField = value;
            }
        }
    }
}
