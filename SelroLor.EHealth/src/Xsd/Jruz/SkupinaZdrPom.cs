namespace SelroLor.EHealth.Xsd.Jruz {
    using SelroLor.EHealth.Xsd.SocialnePoistenie;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class SkupinaZdrPom {
        
        private IdSkupinaZdravotnickychPomocok idSkupinaZdravotnickychPomocokField;
        
        private string kodField;
        
        private string nazovField;
        
        private string popisField;
        
        private bool suhlasZdravotnejPoistovneField;
        
        private Cena uhradaZPField;
        
        private PrislusenstvoZdrPom[] prislusenstvoField;
        
        private FinancneLimityZdrPom financneLimityZdrPomField;
        
        private IndikacneObmedzenieZdrPom[] indikacneObmedzenieZdrPomField;
        
        private MnozstvoveLimityZdrPom[] mnozstvovyLimitField;
        
        private IdPolozkaCiselnikaZdravotnickaOdbornost[] preskripcneObmedzeniaZdrPomField;
        
        private IdSkupinaZdravotnickychPomocok skupinaField;

        public IdSkupinaZdravotnickychPomocok IdSkupinaZdravotnickychPomocok {
            get {
                return this.idSkupinaZdravotnickychPomocokField;
            }
            set {
                this.idSkupinaZdravotnickychPomocokField = value;
            }
        }

        public string Kod {
            get {
                return this.kodField;
            }
            set {
                this.kodField = value;
            }
        }

        public string Nazov {
            get {
                return this.nazovField;
            }
            set {
                this.nazovField = value;
            }
        }

        public string Popis {
            get {
                return this.popisField;
            }
            set {
                this.popisField = value;
            }
        }

        public bool SuhlasZdravotnejPoistovne {
            get {
                return this.suhlasZdravotnejPoistovneField;
            }
            set {
                this.suhlasZdravotnejPoistovneField = value;
            }
        }

        public Cena UhradaZP {
            get {
                return this.uhradaZPField;
            }
            set {
                this.uhradaZPField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Prislusenstvo")]
        public PrislusenstvoZdrPom[] Prislusenstvo {
            get {
                return this.prislusenstvoField;
            }
            set {
                this.prislusenstvoField = value;
            }
        }

        public FinancneLimityZdrPom FinancneLimityZdrPom {
            get {
                return this.financneLimityZdrPomField;
            }
            set {
                this.financneLimityZdrPomField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("IndikacneObmedzenieZdrPom")]
        public IndikacneObmedzenieZdrPom[] IndikacneObmedzenieZdrPom {
            get {
                return this.indikacneObmedzenieZdrPomField;
            }
            set {
                this.indikacneObmedzenieZdrPomField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("MnozstvovyLimit")]
        public MnozstvoveLimityZdrPom[] MnozstvovyLimit {
            get {
                return this.mnozstvovyLimitField;
            }
            set {
                this.mnozstvovyLimitField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PreskripcneObmedzeniaZdrPom")]
        public IdPolozkaCiselnikaZdravotnickaOdbornost[] PreskripcneObmedzeniaZdrPom {
            get {
                return this.preskripcneObmedzeniaZdrPomField;
            }
            set {
                this.preskripcneObmedzeniaZdrPomField = value;
            }
        }

        public IdSkupinaZdravotnickychPomocok Skupina {
            get {
                return this.skupinaField;
            }
            set {
                this.skupinaField = value;
            }
        }
    }
}
