namespace SelroLor.EHealth.Xsd.Jruz {
    using SelroLor.EHealth.Xsd.SocialnePoistenie;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class ZariadeniePZS {
        
        private IdZariadeniePZS idZariadeniePZSField;
        
        private string kodZariadeniaField;
        
        private string nazovZariadeniaField;
        
        private OdbornyUtvarPZS[] odbornyUtvarPZSField;
        
        private PhysicalAddress sidloZariadeniaPZSField;
        
        private IdPolozkaCiselnikaOdborneZameranieOU odborneZameranieZariadeniaField;
        
        private IdPolozkaCiselnikaZasahoveUzemie zasahoveUzemieField;
        
        private IdPolozkaCiselnikaDruhZariadenia klasDruhZarField;
        
        private Platnost pozastavenieCinnostiField;
        
        private Platnost platnostField;
        
        private IdDokladPZS[] idDokladPZSField;
        
        private IdZPr[] idZastupcaPZSField;
        
        public IdZariadeniePZS IdZariadeniePZS {
            get {
                return this.idZariadeniePZSField;
            }
            set {
                this.idZariadeniePZSField = value;
            }
        }
        
        public string KodZariadenia {
            get {
                return this.kodZariadeniaField;
            }
            set {
                this.kodZariadeniaField = value;
            }
        }
        
        public string NazovZariadenia {
            get {
                return this.nazovZariadeniaField;
            }
            set {
                this.nazovZariadeniaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OdbornyUtvarPZS")]
        public OdbornyUtvarPZS[] OdbornyUtvarPZS {
            get {
                return this.odbornyUtvarPZSField;
            }
            set {
                this.odbornyUtvarPZSField = value;
            }
        }
        
        public PhysicalAddress SidloZariadeniaPZS {
            get {
                return this.sidloZariadeniaPZSField;
            }
            set {
                this.sidloZariadeniaPZSField = value;
            }
        }
        
        public IdPolozkaCiselnikaOdborneZameranieOU OdborneZameranieZariadenia {
            get {
                return this.odborneZameranieZariadeniaField;
            }
            set {
                this.odborneZameranieZariadeniaField = value;
            }
        }
        
        public IdPolozkaCiselnikaZasahoveUzemie ZasahoveUzemie {
            get {
                return this.zasahoveUzemieField;
            }
            set {
                this.zasahoveUzemieField = value;
            }
        }
        
        public IdPolozkaCiselnikaDruhZariadenia KlasDruhZar {
            get {
                return this.klasDruhZarField;
            }
            set {
                this.klasDruhZarField = value;
            }
        }
        
        public Platnost PozastavenieCinnosti {
            get {
                return this.pozastavenieCinnostiField;
            }
            set {
                this.pozastavenieCinnostiField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("IdDokladPZS")]
        public IdDokladPZS[] IdDokladPZS {
            get {
                return this.idDokladPZSField;
            }
            set {
                this.idDokladPZSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("IdZastupcaPZS")]
        public IdZPr[] IdZastupcaPZS {
            get {
                return this.idZastupcaPZSField;
            }
            set {
                this.idZastupcaPZSField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class OdbornyUtvarPZS {
        
        private IdOUPZS idOUPZSField;
        
        private string nazovUtvaruField;
        
        private IndikatorKvality[] indikatorKvalityField;
        
        private KodPZS[] kodPZSField;
        
        private PhysicalAddress sidloOUPZSField;
        
        private IdPolozkaCiselnikaOdborneZameranieOU odborneZameranieOUField;
        
        private IdPolozkaCiselnikaDruhUtvaru druhUtvaruField;
        
        private PravnyVztahOUPZS_ZPr[] pravnyVztahOUPZS_ZPrField;
        
        private ZmluvnyVztahOUPZS_ZP_ZPr[] zmluvnyVztahOUPZS_ZP_ZPrField;
        
        public IdOUPZS IdOUPZS {
            get {
                return this.idOUPZSField;
            }
            set {
                this.idOUPZSField = value;
            }
        }
        
        public string NazovUtvaru {
            get {
                return this.nazovUtvaruField;
            }
            set {
                this.nazovUtvaruField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("IndikatorKvality")]
        public IndikatorKvality[] IndikatorKvality {
            get {
                return this.indikatorKvalityField;
            }
            set {
                this.indikatorKvalityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("KodPZS")]
        public KodPZS[] KodPZS {
            get {
                return this.kodPZSField;
            }
            set {
                this.kodPZSField = value;
            }
        }
        
        public PhysicalAddress SidloOUPZS {
            get {
                return this.sidloOUPZSField;
            }
            set {
                this.sidloOUPZSField = value;
            }
        }
        
        public IdPolozkaCiselnikaOdborneZameranieOU OdborneZameranieOU {
            get {
                return this.odborneZameranieOUField;
            }
            set {
                this.odborneZameranieOUField = value;
            }
        }
        
        public IdPolozkaCiselnikaDruhUtvaru DruhUtvaru {
            get {
                return this.druhUtvaruField;
            }
            set {
                this.druhUtvaruField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PravnyVztahOUPZS_ZPr")]
        public PravnyVztahOUPZS_ZPr[] PravnyVztahOUPZS_ZPr {
            get {
                return this.pravnyVztahOUPZS_ZPrField;
            }
            set {
                this.pravnyVztahOUPZS_ZPrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ZmluvnyVztahOUPZS_ZP_ZPr")]
        public ZmluvnyVztahOUPZS_ZP_ZPr[] ZmluvnyVztahOUPZS_ZP_ZPr {
            get {
                return this.zmluvnyVztahOUPZS_ZP_ZPrField;
            }
            set {
                this.zmluvnyVztahOUPZS_ZP_ZPrField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class IndikatorKvality {
        
        private int urovenField;
        
        private IdPolozkaCiselnikaTypIndikatoraKvality typIndikatoraKvalityField;
        
        private IdPolozkaCiselnikaOblastIndikatoraKvality oblastIndikatoraKvalityField;
        
        private IVLDATE obdobieField;
        
        public int Uroven {
            get {
                return this.urovenField;
            }
            set {
                this.urovenField = value;
            }
        }
        
        public IdPolozkaCiselnikaTypIndikatoraKvality TypIndikatoraKvality {
            get {
                return this.typIndikatoraKvalityField;
            }
            set {
                this.typIndikatoraKvalityField = value;
            }
        }
        
        public IdPolozkaCiselnikaOblastIndikatoraKvality OblastIndikatoraKvality {
            get {
                return this.oblastIndikatoraKvalityField;
            }
            set {
                this.oblastIndikatoraKvalityField = value;
            }
        }
        
        public IVLDATE Obdobie {
            get {
                return this.obdobieField;
            }
            set {
                this.obdobieField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class ZmluvnyVztahOUPZS_ZP_ZPr : Vztah {
        
        private decimal lekarskeMiestoField;
        
        private bool lekarskeMiestoFieldSpecified;
        
        private IdZPr idZPrField;
        
        private IdZP idZPField;
        
        private KodZPr kodZPrField;
        
        private Platnost pozastaveniePlatnostiField;
        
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
        
        public IdZPr IdZPr {
            get {
                return this.idZPrField;
            }
            set {
                this.idZPrField = value;
            }
        }
        
        public IdZP IdZP {
            get {
                return this.idZPField;
            }
            set {
                this.idZPField = value;
            }
        }
        
        public KodZPr KodZPr {
            get {
                return this.kodZPrField;
            }
            set {
                this.kodZPrField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class DokladPZS {
        
        private IdDokladPZS idDokladPZSField;
        
        private string cisloDokladuField;
        
        private System.DateTime datumVydaniaDokladuField;
        
        private System.DateTime datumPravoplatnostiDokladuField;
        
        private PozastavenieDokladuVCelomRozsahu[] pozastavenieDokladuVCelomRozsahuField;
        
        private IdPZS drzitelDokladuField;
        
        private IdPolozkaCiselnikaMunicipality sidloVydavatelaDokladuField;
        
        private ZrusenieDokladuPZS zrusenieDokladuPZSField;
        
        private ZanikDokladuPZS zanikDokladuPZSField;
        
        private PozastavenieCinnosti[] pozastavenieCinnostiField;
        
        private OznamenieOZmenach[] oznamenieOZmenachField;
        
        private ZastupcaPZS[] zastupcaPZSField;
        
        private IdZariadeniePZS[] idZariadeniePZSField;
        
        private IdPolozkaCiselnikaKomora vydalField;
        
        public IdDokladPZS IdDokladPZS {
            get {
                return this.idDokladPZSField;
            }
            set {
                this.idDokladPZSField = value;
            }
        }
        
        public string CisloDokladu {
            get {
                return this.cisloDokladuField;
            }
            set {
                this.cisloDokladuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumVydaniaDokladu {
            get {
                return this.datumVydaniaDokladuField;
            }
            set {
                this.datumVydaniaDokladuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumPravoplatnostiDokladu {
            get {
                return this.datumPravoplatnostiDokladuField;
            }
            set {
                this.datumPravoplatnostiDokladuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PozastavenieDokladuVCelomRozsahu")]
        public PozastavenieDokladuVCelomRozsahu[] PozastavenieDokladuVCelomRozsahu {
            get {
                return this.pozastavenieDokladuVCelomRozsahuField;
            }
            set {
                this.pozastavenieDokladuVCelomRozsahuField = value;
            }
        }
        
        public IdPZS DrzitelDokladu {
            get {
                return this.drzitelDokladuField;
            }
            set {
                this.drzitelDokladuField = value;
            }
        }
        
        public IdPolozkaCiselnikaMunicipality SidloVydavatelaDokladu {
            get {
                return this.sidloVydavatelaDokladuField;
            }
            set {
                this.sidloVydavatelaDokladuField = value;
            }
        }
        
        public ZrusenieDokladuPZS ZrusenieDokladuPZS {
            get {
                return this.zrusenieDokladuPZSField;
            }
            set {
                this.zrusenieDokladuPZSField = value;
            }
        }
        
        public ZanikDokladuPZS ZanikDokladuPZS {
            get {
                return this.zanikDokladuPZSField;
            }
            set {
                this.zanikDokladuPZSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PozastavenieCinnosti")]
        public PozastavenieCinnosti[] PozastavenieCinnosti {
            get {
                return this.pozastavenieCinnostiField;
            }
            set {
                this.pozastavenieCinnostiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OznamenieOZmenach")]
        public OznamenieOZmenach[] OznamenieOZmenach {
            get {
                return this.oznamenieOZmenachField;
            }
            set {
                this.oznamenieOZmenachField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ZastupcaPZS")]
        public ZastupcaPZS[] ZastupcaPZS {
            get {
                return this.zastupcaPZSField;
            }
            set {
                this.zastupcaPZSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("IdZariadeniePZS")]
        public IdZariadeniePZS[] IdZariadeniePZS {
            get {
                return this.idZariadeniePZSField;
            }
            set {
                this.idZariadeniePZSField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class PozastavenieDokladuVCelomRozsahu {
        
        private string cisloDokladuOPozastaveniDokladuField;
        
        private System.DateTime datumVydaniaDokladuOPozastaveniDokladuField;
        
        private System.DateTime datumPravoplatnostiDokladuOPozastaveniDokladuField;
        
        private System.DateTime datumPozastaveniaDokladuOdField;
        
        private System.DateTime datumPozastaveniaDokladuDoField;
        
        private IdPolozkaCiselnikaKomora vydalField;
        
        private IdPolozkaCiselnikaMunicipality sidloVydavatelaDokladuField;
        
        private IdZariadeniePZS idZariadeniePZSField;
        
        public string CisloDokladuOPozastaveniDokladu {
            get {
                return this.cisloDokladuOPozastaveniDokladuField;
            }
            set {
                this.cisloDokladuOPozastaveniDokladuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumVydaniaDokladuOPozastaveniDokladu {
            get {
                return this.datumVydaniaDokladuOPozastaveniDokladuField;
            }
            set {
                this.datumVydaniaDokladuOPozastaveniDokladuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumPravoplatnostiDokladuOPozastaveniDokladu {
            get {
                return this.datumPravoplatnostiDokladuOPozastaveniDokladuField;
            }
            set {
                this.datumPravoplatnostiDokladuOPozastaveniDokladuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumPozastaveniaDokladuOd {
            get {
                return this.datumPozastaveniaDokladuOdField;
            }
            set {
                this.datumPozastaveniaDokladuOdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumPozastaveniaDokladuDo {
            get {
                return this.datumPozastaveniaDokladuDoField;
            }
            set {
                this.datumPozastaveniaDokladuDoField = value;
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
        
        public IdPolozkaCiselnikaMunicipality SidloVydavatelaDokladu {
            get {
                return this.sidloVydavatelaDokladuField;
            }
            set {
                this.sidloVydavatelaDokladuField = value;
            }
        }
        
        public IdZariadeniePZS IdZariadeniePZS {
            get {
                return this.idZariadeniePZSField;
            }
            set {
                this.idZariadeniePZSField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class ZrusenieDokladuPZS {
        
        private string cisloDokladuOZruseniField;
        
        private System.DateTime datumVydaniaDokladuOZruseniField;
        
        private System.DateTime datumPravoplatnostiDokladuOZruseniField;
        
        private System.DateTime datumZruseniaPlatnostiDokladuField;
        
        private IdPolozkaCiselnikaKomora vydalField;
        
        private IdPolozkaCiselnikaMunicipality sidloVydavatelaDokladuField;
        
        public string CisloDokladuOZruseni {
            get {
                return this.cisloDokladuOZruseniField;
            }
            set {
                this.cisloDokladuOZruseniField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumVydaniaDokladuOZruseni {
            get {
                return this.datumVydaniaDokladuOZruseniField;
            }
            set {
                this.datumVydaniaDokladuOZruseniField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumPravoplatnostiDokladuOZruseni {
            get {
                return this.datumPravoplatnostiDokladuOZruseniField;
            }
            set {
                this.datumPravoplatnostiDokladuOZruseniField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumZruseniaPlatnostiDokladu {
            get {
                return this.datumZruseniaPlatnostiDokladuField;
            }
            set {
                this.datumZruseniaPlatnostiDokladuField = value;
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
        
        public IdPolozkaCiselnikaMunicipality SidloVydavatelaDokladu {
            get {
                return this.sidloVydavatelaDokladuField;
            }
            set {
                this.sidloVydavatelaDokladuField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class ZanikDokladuPZS {
        
        private string cisloOznameniaOZanikuField;
        
        private System.DateTime datumOznameniaOZanikuField;
        
        private System.DateTime datumZanikuPlatnostiDokladuField;
        
        private IdPolozkaCiselnikaKomora vydalField;
        
        private IdPolozkaCiselnikaMunicipality sidloVydavatelaDokladuField;
        
        public string CisloOznameniaOZaniku {
            get {
                return this.cisloOznameniaOZanikuField;
            }
            set {
                this.cisloOznameniaOZanikuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumOznameniaOZaniku {
            get {
                return this.datumOznameniaOZanikuField;
            }
            set {
                this.datumOznameniaOZanikuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumZanikuPlatnostiDokladu {
            get {
                return this.datumZanikuPlatnostiDokladuField;
            }
            set {
                this.datumZanikuPlatnostiDokladuField = value;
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
        
        public IdPolozkaCiselnikaMunicipality SidloVydavatelaDokladu {
            get {
                return this.sidloVydavatelaDokladuField;
            }
            set {
                this.sidloVydavatelaDokladuField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class PozastavenieCinnosti {
        
        private string cisloDokladuOPozastaveniCinnostiField;
        
        private System.DateTime datumVydaniaDokladuOPozastaveniCinnostiField;
        
        private System.DateTime datumPravoplatnostiDokladuOPozastaveniCinnostiField;
        
        private System.DateTime datumPozastaveniaCinnostiOdField;
        
        private System.DateTime datumPozastaveniaCinnostiDoField;
        
        private string poznamkaKPozastavenejCinnostiField;
        
        private IdOUPZS[] idOUPZSField;
        
        private IdZariadeniePZS[] idZariadeniePZSField;
        
        private IdPolozkaCiselnikaKomora vydalField;
        
        private IdPolozkaCiselnikaMunicipality sidloVydavatelaDokladuField;
        
        public string CisloDokladuOPozastaveniCinnosti {
            get {
                return this.cisloDokladuOPozastaveniCinnostiField;
            }
            set {
                this.cisloDokladuOPozastaveniCinnostiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumVydaniaDokladuOPozastaveniCinnosti {
            get {
                return this.datumVydaniaDokladuOPozastaveniCinnostiField;
            }
            set {
                this.datumVydaniaDokladuOPozastaveniCinnostiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumPravoplatnostiDokladuOPozastaveniCinnosti {
            get {
                return this.datumPravoplatnostiDokladuOPozastaveniCinnostiField;
            }
            set {
                this.datumPravoplatnostiDokladuOPozastaveniCinnostiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumPozastaveniaCinnostiOd {
            get {
                return this.datumPozastaveniaCinnostiOdField;
            }
            set {
                this.datumPozastaveniaCinnostiOdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumPozastaveniaCinnostiDo {
            get {
                return this.datumPozastaveniaCinnostiDoField;
            }
            set {
                this.datumPozastaveniaCinnostiDoField = value;
            }
        }
        
        public string PoznamkaKPozastavenejCinnosti {
            get {
                return this.poznamkaKPozastavenejCinnostiField;
            }
            set {
                this.poznamkaKPozastavenejCinnostiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("IdOUPZS")]
        public IdOUPZS[] IdOUPZS {
            get {
                return this.idOUPZSField;
            }
            set {
                this.idOUPZSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("IdZariadeniePZS")]
        public IdZariadeniePZS[] IdZariadeniePZS {
            get {
                return this.idZariadeniePZSField;
            }
            set {
                this.idZariadeniePZSField = value;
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
        
        public IdPolozkaCiselnikaMunicipality SidloVydavatelaDokladu {
            get {
                return this.sidloVydavatelaDokladuField;
            }
            set {
                this.sidloVydavatelaDokladuField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class OznamenieOZmenach {
        
        private string cisloOznameniaOZmenachField;
        
        private System.DateTime datumVydaniaOznameniaOZmenachField;
        
        private string poznamkaKZmeneDokladuField;
        
        private IdPolozkaCiselnikaMunicipality sidloVydavatelaDokladuField;
        
        private IdPolozkaCiselnikaKomora vydalField;
        
        public string CisloOznameniaOZmenach {
            get {
                return this.cisloOznameniaOZmenachField;
            }
            set {
                this.cisloOznameniaOZmenachField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumVydaniaOznameniaOZmenach {
            get {
                return this.datumVydaniaOznameniaOZmenachField;
            }
            set {
                this.datumVydaniaOznameniaOZmenachField = value;
            }
        }
        
        public string PoznamkaKZmeneDokladu {
            get {
                return this.poznamkaKZmeneDokladuField;
            }
            set {
                this.poznamkaKZmeneDokladuField = value;
            }
        }
        
        public IdPolozkaCiselnikaMunicipality SidloVydavatelaDokladu {
            get {
                return this.sidloVydavatelaDokladuField;
            }
            set {
                this.sidloVydavatelaDokladuField = value;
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
    }
}
