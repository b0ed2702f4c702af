namespace SelroLor.EHealth.Xsd.Jruz {
    using SelroLor.EHealth.Xsd.SocialnePoistenie;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class Licencia {
        
        private IdLicenciaZPr idLicenciaZPrField;
        
        private string nazovLicencieField;
        
        private string cisloRozhodnutiaOVydaniField;
        
        private string cisloRozhodnutiaOZruseniField;
        
        private string cisloRozhodnutiaOPozastaveniField;
        
        private IdPolozkaCiselnikaZdravotnickaOdbornost studijnyOdborField;
        
        private IdPolozkaCiselnikaPovolaniaZPr povolaniaZPrField;
        
        private IdPolozkaCiselnikaDruhLicencieZPr druhLicencieField;
        
        private Platnost platnostField;
        
        private Platnost pozastavenieField;
        
        private IdPolozkaCiselnikaKomora vydalField;
        
        private IdPolozkaCiselnikaZdravotnickaOdbornost specializacia_CertPracCinnostField;
        
        private IdPolozkaCiselnikaDovodUkonPozastLicencie dovodUkonceniaPlatnostiField;
        
        private IdPolozkaCiselnikaDovodUkonPozastLicencie dovodPozastaveniaLicencieField;
        
        private UzivatelLicencie uzivatelLicencieField;
        
        private IdZPr idZPrField;

        public IdLicenciaZPr IdLicenciaZPr {
            get {
                return this.idLicenciaZPrField;
            }
            set {
                this.idLicenciaZPrField = value;
            }
        }

        public string NazovLicencie {
            get {
                return this.nazovLicencieField;
            }
            set {
                this.nazovLicencieField = value;
            }
        }

        public string CisloRozhodnutiaOVydani {
            get {
                return this.cisloRozhodnutiaOVydaniField;
            }
            set {
                this.cisloRozhodnutiaOVydaniField = value;
            }
        }

        public string CisloRozhodnutiaOZruseni {
            get {
                return this.cisloRozhodnutiaOZruseniField;
            }
            set {
                this.cisloRozhodnutiaOZruseniField = value;
            }
        }

        public string CisloRozhodnutiaOPozastaveni {
            get {
                return this.cisloRozhodnutiaOPozastaveniField;
            }
            set {
                this.cisloRozhodnutiaOPozastaveniField = value;
            }
        }

        public IdPolozkaCiselnikaZdravotnickaOdbornost StudijnyOdbor {
            get {
                return this.studijnyOdborField;
            }
            set {
                this.studijnyOdborField = value;
            }
        }

        public IdPolozkaCiselnikaPovolaniaZPr PovolaniaZPr {
            get {
                return this.povolaniaZPrField;
            }
            set {
                this.povolaniaZPrField = value;
            }
        }

        public IdPolozkaCiselnikaDruhLicencieZPr DruhLicencie {
            get {
                return this.druhLicencieField;
            }
            set {
                this.druhLicencieField = value;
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

        public Platnost Pozastavenie {
            get {
                return this.pozastavenieField;
            }
            set {
                this.pozastavenieField = value;
            }
        }

        public IdPolozkaCiselnikaKomora Vydal {
            get {
                return this.vydalField;
            }
            set {
                this.vydalField = value;
            }
        }

        public IdPolozkaCiselnikaZdravotnickaOdbornost Specializacia_CertPracCinnost {
            get {
                return this.specializacia_CertPracCinnostField;
            }
            set {
                this.specializacia_CertPracCinnostField = value;
            }
        }

        public IdPolozkaCiselnikaDovodUkonPozastLicencie DovodUkonceniaPlatnosti {
            get {
                return this.dovodUkonceniaPlatnostiField;
            }
            set {
                this.dovodUkonceniaPlatnostiField = value;
            }
        }

        public IdPolozkaCiselnikaDovodUkonPozastLicencie DovodPozastaveniaLicencie {
            get {
                return this.dovodPozastaveniaLicencieField;
            }
            set {
                this.dovodPozastaveniaLicencieField = value;
            }
        }

        public UzivatelLicencie UzivatelLicencie {
            get {
                return this.uzivatelLicencieField;
            }
            set {
                this.uzivatelLicencieField = value;
            }
        }

        public IdZPr IdZPr {
            get {
                return this.idZPrField;
            }
            set {
                this.idZPrField = value;
            }
        }
    }
}
