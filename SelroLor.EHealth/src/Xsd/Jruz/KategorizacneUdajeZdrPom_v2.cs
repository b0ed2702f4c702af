namespace SelroLor.EHealth.Xsd.Jruz {
    using SelroLor.EHealth.Xsd.SocialnePoistenie;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class KategorizacneUdajeZdrPom_v2 {
        
        private string ciselnyZnakKNField;
        
        private Cena_v2 detiDoplatokField;
        
        private decimal detiDoplatokPercentaField;
        
        private bool detiDoplatokPercentaFieldSpecified;
        
        private Cena_v2 detiUhradaZPField;
        
        private Cena_v2 doplatokField;
        
        private decimal doplatokPercentaField;
        
        private Cena_v2 maxCenaVyrobcuField;
        
        private Cena_v2 maxCenaZdrPomField;
        
        private decimal sadzbaDphField;
        
        private Cena_v2 uhradaZPField;
        
        private bool suhlasZdravotnejPoistovneField;
        
        private FinancneLimityZdrPom financneLimityZdrPomField;
        
        private IndikacneObmedzenieZdrPom[] indikacneObmedzenieZdrPomField;
        
        private MnozstvoveLimityZdrPom[] mnozstvoveLimityZdrPomField;
        
        private IdPolozkaCiselnikaSposobUhradyZdrPom detiSposobUhradyField;
        
        private IdPolozkaCiselnikaSposobUhradyZdrPom sposobUhradyZdrPomField;
        
        private Platnost platnostField;
        
        private IdPolozkaCiselnikaZdravotnickaOdbornost[] preskripcneObmedzeniaZdrPomField;
        
        private IdSkupinaZdravotnickychPomocok idSkupinaZdravotnickychPomocokField;
        
        public string CiselnyZnakKN {
            get {
                return this.ciselnyZnakKNField;
            }
            set {
                this.ciselnyZnakKNField = value;
            }
        }
        
        public Cena_v2 DetiDoplatok {
            get {
                return this.detiDoplatokField;
            }
            set {
                this.detiDoplatokField = value;
            }
        }
        
        public decimal DetiDoplatokPercenta {
            get {
                return this.detiDoplatokPercentaField;
            }
            set {
                this.detiDoplatokPercentaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DetiDoplatokPercentaSpecified {
            get {
                return this.detiDoplatokPercentaFieldSpecified;
            }
            set {
                this.detiDoplatokPercentaFieldSpecified = value;
            }
        }
        
        public Cena_v2 DetiUhradaZP {
            get {
                return this.detiUhradaZPField;
            }
            set {
                this.detiUhradaZPField = value;
            }
        }
        
        public Cena_v2 Doplatok {
            get {
                return this.doplatokField;
            }
            set {
                this.doplatokField = value;
            }
        }
        
        public decimal DoplatokPercenta {
            get {
                return this.doplatokPercentaField;
            }
            set {
                this.doplatokPercentaField = value;
            }
        }
        
        public Cena_v2 MaxCenaVyrobcu {
            get {
                return this.maxCenaVyrobcuField;
            }
            set {
                this.maxCenaVyrobcuField = value;
            }
        }
        
        public Cena_v2 MaxCenaZdrPom {
            get {
                return this.maxCenaZdrPomField;
            }
            set {
                this.maxCenaZdrPomField = value;
            }
        }
        
        public decimal SadzbaDph {
            get {
                return this.sadzbaDphField;
            }
            set {
                this.sadzbaDphField = value;
            }
        }
        
        public Cena_v2 UhradaZP {
            get {
                return this.uhradaZPField;
            }
            set {
                this.uhradaZPField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("MnozstvoveLimityZdrPom")]
        public MnozstvoveLimityZdrPom[] MnozstvoveLimityZdrPom {
            get {
                return this.mnozstvoveLimityZdrPomField;
            }
            set {
                this.mnozstvoveLimityZdrPomField = value;
            }
        }
        
        public IdPolozkaCiselnikaSposobUhradyZdrPom detiSposobUhrady {
            get {
                return this.detiSposobUhradyField;
            }
            set {
                this.detiSposobUhradyField = value;
            }
        }
        
        public IdPolozkaCiselnikaSposobUhradyZdrPom SposobUhradyZdrPom {
            get {
                return this.sposobUhradyZdrPomField;
            }
            set {
                this.sposobUhradyZdrPomField = value;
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
        
        public IdSkupinaZdravotnickychPomocok IdSkupinaZdravotnickychPomocok {
            get {
                return this.idSkupinaZdravotnickychPomocokField;
            }
            set {
                this.idSkupinaZdravotnickychPomocokField = value;
            }
        }
    }
}
