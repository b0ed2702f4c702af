#pragma warning disable 1591

namespace SelroLor.EHealth.Xsd.Jruz {
    using SelroLor.EHealth.Xsd.SocialnePoistenie;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("PodskupinaDP_v2", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public class PodskupinaDP_v2 {
        
        private IdPodskupinaDietetickejPotraviny idPodskupinaDietetickejPotravinyField;
        
        private string kodField;
        
        private string nazovField;
        
        private string doplnokNazvuField;
        
        private Cena_v2 cenaReferencnejDavkyField;
        
        private string popisReferencnejDavkyField;
        
        private bool suhlasZdravotnejPoistovneField;
        
        private string silaJednotkaField;
        
        private MnozstvoveLimityDP[] mnozstvoveLimityDPField;
        
        private IndikacneObmedzeniaDP[] indikacneObmedzenieField;
        
        private IdDietetickaPotravina[] idDietetickaPotravinaField;
        
        private Mnozstvo jednotkovaReferencnaDavkaField;
        
        private IdPolozkaCiselnikaAplikacnaFormaDP aplikacnaFormaField;
        
        private IdPolozkaCiselnikaZdravotnickaOdbornost[] preskripcneObmedzenieDPField;
        
        private Platnost platnostField;
        
        /// <remarks/>
        public IdPodskupinaDietetickejPotraviny IdPodskupinaDietetickejPotraviny {
            get {
                return this.idPodskupinaDietetickejPotravinyField;
            }
            set {
                this.idPodskupinaDietetickejPotravinyField = value;
            }
        }
        
        /// <remarks/>
        public string Kod {
            get {
                return this.kodField;
            }
            set {
                this.kodField = value;
            }
        }
        
        /// <remarks/>
        public string Nazov {
            get {
                return this.nazovField;
            }
            set {
                this.nazovField = value;
            }
        }
        
        /// <remarks/>
        public string DoplnokNazvu {
            get {
                return this.doplnokNazvuField;
            }
            set {
                this.doplnokNazvuField = value;
            }
        }
        
        /// <remarks/>
        public Cena_v2 CenaReferencnejDavky {
            get {
                return this.cenaReferencnejDavkyField;
            }
            set {
                this.cenaReferencnejDavkyField = value;
            }
        }
        
        /// <remarks/>
        public string PopisReferencnejDavky {
            get {
                return this.popisReferencnejDavkyField;
            }
            set {
                this.popisReferencnejDavkyField = value;
            }
        }
        
        /// <remarks/>
        public bool SuhlasZdravotnejPoistovne {
            get {
                return this.suhlasZdravotnejPoistovneField;
            }
            set {
                this.suhlasZdravotnejPoistovneField = value;
            }
        }
        
        /// <remarks/>
        public string SilaJednotka {
            get {
                return this.silaJednotkaField;
            }
            set {
                this.silaJednotkaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MnozstvoveLimityDP")]
        public MnozstvoveLimityDP[] MnozstvoveLimityDP {
            get {
                return this.mnozstvoveLimityDPField;
            }
            set {
                this.mnozstvoveLimityDPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IndikacneObmedzenie")]
        public IndikacneObmedzeniaDP[] IndikacneObmedzenie {
            get {
                return this.indikacneObmedzenieField;
            }
            set {
                this.indikacneObmedzenieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IdDietetickaPotravina")]
        public IdDietetickaPotravina[] IdDietetickaPotravina {
            get {
                return this.idDietetickaPotravinaField;
            }
            set {
                this.idDietetickaPotravinaField = value;
            }
        }
        
        /// <remarks/>
        public Mnozstvo JednotkovaReferencnaDavka {
            get {
                return this.jednotkovaReferencnaDavkaField;
            }
            set {
                this.jednotkovaReferencnaDavkaField = value;
            }
        }
        
        /// <remarks/>
        public IdPolozkaCiselnikaAplikacnaFormaDP AplikacnaForma {
            get {
                return this.aplikacnaFormaField;
            }
            set {
                this.aplikacnaFormaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PreskripcneObmedzenieDP")]
        public IdPolozkaCiselnikaZdravotnickaOdbornost[] PreskripcneObmedzenieDP {
            get {
                return this.preskripcneObmedzenieDPField;
            }
            set {
                this.preskripcneObmedzenieDPField = value;
            }
        }
        
        /// <remarks/>
        public Platnost Platnost {
            get {
                return this.platnostField;
            }
            set {
                this.platnostField = value;
            }
        }
    }
}

#pragma warning restore 1591
