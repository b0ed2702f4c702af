namespace SelroLor.EHealth.Xsd.Jruz {
    using SelroLor.EHealth.Xsd.SocialnePoistenie;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class SkupinaZdrPom_v2 {
        
        private IdSkupinaZdravotnickychPomocok idSkupinaZdravotnickychPomocokField;
        
        private string kodField;
        
        private string nazovField;
        
        private string popisField;
        
        private bool suhlasZdravotnejPoistovneField;
        
        private Cena_v2 uhradaZPCenaField;
        
        private string uhradaJednotkaField;
        
        private decimal uhradaZPPercentaField;
        
        private bool uhradaZPPercentaFieldSpecified;
        
        private PrislusenstvoZdrPom[] prislusenstvoField;
        
        private FinancneLimityZdrPom financneLimityZdrPomField;
        
        private IndikacneObmedzenieZdrPom[] indikacneObmedzenieZdrPomField;
        
        private MnozstvoveLimityZdrPom[] mnozstvovyLimitField;
        
        private Platnost platnostField;
        
        private IdPolozkaCiselnikaZdravotnickaOdbornost[] preskripcneObmedzeniaZdrPomField;
        
        private IdZdravotnickaPomocka[] idZdravotnickaPomockaField;
        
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
        
        public Cena_v2 UhradaZPCena {
            get {
                return this.uhradaZPCenaField;
            }
            set {
                this.uhradaZPCenaField = value;
            }
        }
        
        public string UhradaJednotka {
            get {
                return this.uhradaJednotkaField;
            }
            set {
                this.uhradaJednotkaField = value;
            }
        }
        
        public decimal UhradaZPPercenta {
            get {
                return this.uhradaZPPercentaField;
            }
            set {
                this.uhradaZPPercentaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UhradaZPPercentaSpecified {
            get {
                return this.uhradaZPPercentaFieldSpecified;
            }
            set {
                this.uhradaZPPercentaFieldSpecified = value;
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
        
        public Platnost Platnost {
            get {
                return this.platnostField;
            }
            set {
                this.platnostField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("IdZdravotnickaPomocka")]
        public IdZdravotnickaPomocka[] IdZdravotnickaPomocka {
            get {
                return this.idZdravotnickaPomockaField;
            }
            set {
                this.idZdravotnickaPomockaField = value;
            }
        }
    }
}
