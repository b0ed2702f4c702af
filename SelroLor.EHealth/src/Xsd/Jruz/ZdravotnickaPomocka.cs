namespace SelroLor.EHealth.Xsd.Jruz {
    using SelroLor.EHealth.Xsd.SocialnePoistenie;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class ZdravotnickaPomocka {
        
        private string doplnokField;
        
        private IdZdravotnickaPomocka idZdravotnickaPomockaField;
        
        private bool jeNaMieruField;
        
        private bool jeSpecialnyZdravMaterialField;
        
        private string kodField;
        
        private string navodNaPouzitieField;
        
        private string nazovField;
        
        private int pocetKusovVBaleniField;
        
        private bool pocetKusovVBaleniFieldSpecified;
        
        private string ucelUrceniaField;
        
        private bool zakladnyFunkcnyTypField;
        
        private bool zakladnyFunkcnyTypFieldSpecified;
        
        private PrislusenstvoZdrPom[] prislusenstvoZdrPomField;
        
        private KategorizacneUdajeZdrPom[] kategorizacneUdajeZdrPomField;
        
        private IdPolozkaCiselnikaDruhZdrPomAImplantatov druhZdrPomField;
        
        private IdPolozkaCiselnikaMernaJednotkaZdravPom mernaJednotkaField;
        
        private IdPolozkaCiselnikaVyrobcaZdrPom vyrobcaZdrPomField;
        
        private IdPolozkaCiselnikaTriedaZdravotnickejPomocky triedaField;
        
        private Mnozstvo dlzkaPlatnostiReceptuField;
        
        private UradneUrcenaCena[] uradneUrcenaCenaField;
        
        private IdSkupinaZdravotnickychPomocok idSkupinaZdravotnickychPomocokField;
        
        public string Doplnok {
            get {
                return this.doplnokField;
            }
            set {
                this.doplnokField = value;
            }
        }
        
        public IdZdravotnickaPomocka IdZdravotnickaPomocka {
            get {
                return this.idZdravotnickaPomockaField;
            }
            set {
                this.idZdravotnickaPomockaField = value;
            }
        }
        
        public bool JeNaMieru {
            get {
                return this.jeNaMieruField;
            }
            set {
                this.jeNaMieruField = value;
            }
        }
        
        public bool JeSpecialnyZdravMaterial {
            get {
                return this.jeSpecialnyZdravMaterialField;
            }
            set {
                this.jeSpecialnyZdravMaterialField = value;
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
        
        public string NavodNaPouzitie {
            get {
                return this.navodNaPouzitieField;
            }
            set {
                this.navodNaPouzitieField = value;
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
        
        public int PocetKusovVBaleni {
            get {
                return this.pocetKusovVBaleniField;
            }
            set {
                this.pocetKusovVBaleniField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PocetKusovVBaleniSpecified {
            get {
                return this.pocetKusovVBaleniFieldSpecified;
            }
            set {
                this.pocetKusovVBaleniFieldSpecified = value;
            }
        }
        
        public string UcelUrcenia {
            get {
                return this.ucelUrceniaField;
            }
            set {
                this.ucelUrceniaField = value;
            }
        }
        
        public bool ZakladnyFunkcnyTyp {
            get {
                return this.zakladnyFunkcnyTypField;
            }
            set {
                this.zakladnyFunkcnyTypField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZakladnyFunkcnyTypSpecified {
            get {
                return this.zakladnyFunkcnyTypFieldSpecified;
            }
            set {
                this.zakladnyFunkcnyTypFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PrislusenstvoZdrPom")]
        public PrislusenstvoZdrPom[] PrislusenstvoZdrPom {
            get {
                return this.prislusenstvoZdrPomField;
            }
            set {
                this.prislusenstvoZdrPomField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("KategorizacneUdajeZdrPom")]
        public KategorizacneUdajeZdrPom[] KategorizacneUdajeZdrPom {
            get {
                return this.kategorizacneUdajeZdrPomField;
            }
            set {
                this.kategorizacneUdajeZdrPomField = value;
            }
        }
        
        public IdPolozkaCiselnikaDruhZdrPomAImplantatov DruhZdrPom {
            get {
                return this.druhZdrPomField;
            }
            set {
                this.druhZdrPomField = value;
            }
        }
        
        public IdPolozkaCiselnikaMernaJednotkaZdravPom MernaJednotka {
            get {
                return this.mernaJednotkaField;
            }
            set {
                this.mernaJednotkaField = value;
            }
        }
        
        public IdPolozkaCiselnikaVyrobcaZdrPom VyrobcaZdrPom {
            get {
                return this.vyrobcaZdrPomField;
            }
            set {
                this.vyrobcaZdrPomField = value;
            }
        }
        
        public IdPolozkaCiselnikaTriedaZdravotnickejPomocky Trieda {
            get {
                return this.triedaField;
            }
            set {
                this.triedaField = value;
            }
        }
        
        public Mnozstvo DlzkaPlatnostiReceptu {
            get {
                return this.dlzkaPlatnostiReceptuField;
            }
            set {
                this.dlzkaPlatnostiReceptuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UradneUrcenaCena")]
        public UradneUrcenaCena[] UradneUrcenaCena {
            get {
                return this.uradneUrcenaCenaField;
            }
            set {
                this.uradneUrcenaCenaField = value;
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
