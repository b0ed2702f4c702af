namespace SelroLor.EHealth.Xsd.Medikacie {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/MPD/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/MPD/v1", IsNullable=false)]
    public partial class VyhladajMedikacneZaznamyVstup {
        
        private bool ajStornovaneField;
        
        private bool aktivnaMedikaciaField;
        
        private bool aktivnaMedikaciaFieldSpecified;
        
        private System.DateTime aktivnyDoField;
        
        private bool aktivnyDoFieldSpecified;
        
        private System.DateTime aktivnyOdField;
        
        private bool aktivnyOdFieldSpecified;
        
        private IdPolozkaCiselnikaATC[] atcField;
        
        private IdPolozkaCiselnikaDiagnoza[] diagnozaField;
        
        private IdDietetickaPotravina[] dietPotIdField;
        
        private IdPolozkaCiselnikaFarmaceutickaSurovina[] farmaceutickaSurovinaIdField;
        
        private II[] idEReceptField;
        
        private II[] idMedikacnyZaznamField;
        
        private IdPrZS idPrijimatelZSField;
        
        private bool ignorujDietPotrField;
        
        private bool ignorujIPLField;
        
        private bool ignorujLiekyField;
        
        private bool ignorujZdravPomField;
        
        private IdLiek[] liekIdField;
        
        private IdReferencnaSkupina[] liekReferencnaSkupinaIdField;
        
        private IdPolozkaCiselnikaZdravotnickaOdbornost[] odporucajuciOdbField;
        
        private IdOUPZS[] odporucajuciPZSField;
        
        private IdZPr[] odporucajuciZPracField;
        
        private IdPolozkaCiselnikaZdravotnickaOdbornost[] predpisujuciOdbField;
        
        private IdOUPZS[] predpisujuciPZSField;
        
        private IdZPr[] predpisujuciZPracField;
        
        private IdPolozkaCiselnikaZdravotnickaOdbornost[] vykonavajuciOdbField;
        
        private IdOUPZS[] vykonavajuciPZSField;
        
        private IdZPr[] vykonavajuciZPracField;
        
        private IdPolozkaCiselnikaZdravotnickaOdbornost[] zastupovanyOdbField;
        
        private IdOUPZS[] zastupovanyPZSField;
        
        private IdZPr[] zastupovanyZPracField;
        
        private IdZdravotnickaPomocka[] zdravPomIdField;
        
        private Strankovanie strankovanieField;
        
        public bool AjStornovane {
            get {
                return this.ajStornovaneField;
            }
            set {
                this.ajStornovaneField = value;
            }
        }
        
        public bool AktivnaMedikacia {
            get {
                return this.aktivnaMedikaciaField;
            }
            set {
                this.aktivnaMedikaciaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AktivnaMedikaciaSpecified {
            get {
                return this.aktivnaMedikaciaFieldSpecified;
            }
            set {
                this.aktivnaMedikaciaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime AktivnyDo {
            get {
                return this.aktivnyDoField;
            }
            set {
                this.aktivnyDoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AktivnyDoSpecified {
            get {
                return this.aktivnyDoFieldSpecified;
            }
            set {
                this.aktivnyDoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime AktivnyOd {
            get {
                return this.aktivnyOdField;
            }
            set {
                this.aktivnyOdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AktivnyOdSpecified {
            get {
                return this.aktivnyOdFieldSpecified;
            }
            set {
                this.aktivnyOdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Atc")]
        public IdPolozkaCiselnikaATC[] Atc {
            get {
                return this.atcField;
            }
            set {
                this.atcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Diagnoza")]
        public IdPolozkaCiselnikaDiagnoza[] Diagnoza {
            get {
                return this.diagnozaField;
            }
            set {
                this.diagnozaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DietPotId")]
        public IdDietetickaPotravina[] DietPotId {
            get {
                return this.dietPotIdField;
            }
            set {
                this.dietPotIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FarmaceutickaSurovinaId")]
        public IdPolozkaCiselnikaFarmaceutickaSurovina[] FarmaceutickaSurovinaId {
            get {
                return this.farmaceutickaSurovinaIdField;
            }
            set {
                this.farmaceutickaSurovinaIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("IdERecept")]
        public II[] IdERecept {
            get {
                return this.idEReceptField;
            }
            set {
                this.idEReceptField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("IdMedikacnyZaznam")]
        public II[] IdMedikacnyZaznam {
            get {
                return this.idMedikacnyZaznamField;
            }
            set {
                this.idMedikacnyZaznamField = value;
            }
        }
        
        public IdPrZS IdPrijimatelZS {
            get {
                return this.idPrijimatelZSField;
            }
            set {
                this.idPrijimatelZSField = value;
            }
        }
        
        public bool IgnorujDietPotr {
            get {
                return this.ignorujDietPotrField;
            }
            set {
                this.ignorujDietPotrField = value;
            }
        }
        
        public bool IgnorujIPL {
            get {
                return this.ignorujIPLField;
            }
            set {
                this.ignorujIPLField = value;
            }
        }
        
        public bool IgnorujLieky {
            get {
                return this.ignorujLiekyField;
            }
            set {
                this.ignorujLiekyField = value;
            }
        }
        
        public bool IgnorujZdravPom {
            get {
                return this.ignorujZdravPomField;
            }
            set {
                this.ignorujZdravPomField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LiekId")]
        public IdLiek[] LiekId {
            get {
                return this.liekIdField;
            }
            set {
                this.liekIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LiekReferencnaSkupinaId")]
        public IdReferencnaSkupina[] LiekReferencnaSkupinaId {
            get {
                return this.liekReferencnaSkupinaIdField;
            }
            set {
                this.liekReferencnaSkupinaIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OdporucajuciOdb")]
        public IdPolozkaCiselnikaZdravotnickaOdbornost[] OdporucajuciOdb {
            get {
                return this.odporucajuciOdbField;
            }
            set {
                this.odporucajuciOdbField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OdporucajuciPZS")]
        public IdOUPZS[] OdporucajuciPZS {
            get {
                return this.odporucajuciPZSField;
            }
            set {
                this.odporucajuciPZSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OdporucajuciZPrac")]
        public IdZPr[] OdporucajuciZPrac {
            get {
                return this.odporucajuciZPracField;
            }
            set {
                this.odporucajuciZPracField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PredpisujuciOdb")]
        public IdPolozkaCiselnikaZdravotnickaOdbornost[] PredpisujuciOdb {
            get {
                return this.predpisujuciOdbField;
            }
            set {
                this.predpisujuciOdbField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PredpisujuciPZS")]
        public IdOUPZS[] PredpisujuciPZS {
            get {
                return this.predpisujuciPZSField;
            }
            set {
                this.predpisujuciPZSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PredpisujuciZPrac")]
        public IdZPr[] PredpisujuciZPrac {
            get {
                return this.predpisujuciZPracField;
            }
            set {
                this.predpisujuciZPracField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("VykonavajuciOdb")]
        public IdPolozkaCiselnikaZdravotnickaOdbornost[] VykonavajuciOdb {
            get {
                return this.vykonavajuciOdbField;
            }
            set {
                this.vykonavajuciOdbField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("VykonavajuciPZS")]
        public IdOUPZS[] VykonavajuciPZS {
            get {
                return this.vykonavajuciPZSField;
            }
            set {
                this.vykonavajuciPZSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("VykonavajuciZPrac")]
        public IdZPr[] VykonavajuciZPrac {
            get {
                return this.vykonavajuciZPracField;
            }
            set {
                this.vykonavajuciZPracField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ZastupovanyOdb")]
        public IdPolozkaCiselnikaZdravotnickaOdbornost[] ZastupovanyOdb {
            get {
                return this.zastupovanyOdbField;
            }
            set {
                this.zastupovanyOdbField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ZastupovanyPZS")]
        public IdOUPZS[] ZastupovanyPZS {
            get {
                return this.zastupovanyPZSField;
            }
            set {
                this.zastupovanyPZSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ZastupovanyZPrac")]
        public IdZPr[] ZastupovanyZPrac {
            get {
                return this.zastupovanyZPracField;
            }
            set {
                this.zastupovanyZPracField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ZdravPomId")]
        public IdZdravotnickaPomocka[] ZdravPomId {
            get {
                return this.zdravPomIdField;
            }
            set {
                this.zdravPomIdField = value;
            }
        }
        
        public Strankovanie Strankovanie {
            get {
                return this.strankovanieField;
            }
            set {
                this.strankovanieField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/MPD/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/MPD/v1", IsNullable=false)]
    public partial class DavkovaciaSchema {
        
        private int dlzkaUzivaniaField;
        
        private int poradieField;
        
        private string popisField;
        
        private bool adManusMediciField;

        private int davkovaniePocetOpakovaniField;

        private bool davkovaniePocetOpakovaniFieldSpecified;

        private string doplnokDavkovaniaField;
        
        private Mnozstvo dlzkaUzitiaField;
        
        private Mnozstvo davkovanieMnozstvoOdField;
        
        private Mnozstvo davkovanieMnozstvoDoField;
        
        private Mnozstvo davkovanieCasovyRozostupField;
        
        private Mnozstvo davkovanieObdobieField;
        
        private DavkovanieCas[] davkovanieCasField;
        
        private TypDavkovania typDavkovaniaField;
        
        public int DlzkaUzivania {
            get {
                return this.dlzkaUzivaniaField;
            }
            set {
                this.dlzkaUzivaniaField = value;
            }
        }
        
        public int Poradie {
            get {
                return this.poradieField;
            }
            set {
                this.poradieField = value;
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
        
        public bool AdManusMedici {
            get {
                return this.adManusMediciField;
            }
            set {
                this.adManusMediciField = value;
            }
        }
        
        public int DavkovaniePocetOpakovani {
            get {
                return this.davkovaniePocetOpakovaniField;
            }
            set {
                this.davkovaniePocetOpakovaniField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DavkovaniePocetOpakovaniSpecified {
            get {
                return this.davkovaniePocetOpakovaniFieldSpecified;
            }
            set {
                this.davkovaniePocetOpakovaniFieldSpecified = value;
            }
        }
        
        public string DoplnokDavkovania {
            get {
                return this.doplnokDavkovaniaField;
            }
            set {
                this.doplnokDavkovaniaField = value;
            }
        }
        
        public Mnozstvo DlzkaUzitia {
            get {
                return this.dlzkaUzitiaField;
            }
            set {
                this.dlzkaUzitiaField = value;
            }
        }
        
        public Mnozstvo DavkovanieMnozstvoOd {
            get {
                return this.davkovanieMnozstvoOdField;
            }
            set {
                this.davkovanieMnozstvoOdField = value;
            }
        }
        
        public Mnozstvo DavkovanieMnozstvoDo {
            get {
                return this.davkovanieMnozstvoDoField;
            }
            set {
                this.davkovanieMnozstvoDoField = value;
            }
        }
        
        public Mnozstvo DavkovanieCasovyRozostup {
            get {
                return this.davkovanieCasovyRozostupField;
            }
            set {
                this.davkovanieCasovyRozostupField = value;
            }
        }
        
        public Mnozstvo DavkovanieObdobie {
            get {
                return this.davkovanieObdobieField;
            }
            set {
                this.davkovanieObdobieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DavkovanieCas")]
        public DavkovanieCas[] DavkovanieCas {
            get {
                return this.davkovanieCasField;
            }
            set {
                this.davkovanieCasField = value;
            }
        }
        
        public TypDavkovania TypDavkovania {
            get {
                return this.typDavkovaniaField;
            }
            set {
                this.typDavkovaniaField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/MPD/v1")]
    public partial class DavkovanieCas {
        
        private int poradieField;
        
        private System.DateTime casPresneField;
        
        private bool casPresneFieldSpecified;
        
        private string casPriblizneField;
        
        private string casUdalostField;
        
        private Mnozstvo mnozstvoDoField;
        
        private Mnozstvo mnozstvoOdField;
        
        public int Poradie {
            get {
                return this.poradieField;
            }
            set {
                this.poradieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime CasPresne {
            get {
                return this.casPresneField;
            }
            set {
                this.casPresneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CasPresneSpecified {
            get {
                return this.casPresneFieldSpecified;
            }
            set {
                this.casPresneFieldSpecified = value;
            }
        }
        
        public string CasPriblizne {
            get {
                return this.casPriblizneField;
            }
            set {
                this.casPriblizneField = value;
            }
        }
        
        public string CasUdalost {
            get {
                return this.casUdalostField;
            }
            set {
                this.casUdalostField = value;
            }
        }
        
        public Mnozstvo MnozstvoDo {
            get {
                return this.mnozstvoDoField;
            }
            set {
                this.mnozstvoDoField = value;
            }
        }
        
        public Mnozstvo MnozstvoOd {
            get {
                return this.mnozstvoOdField;
            }
            set {
                this.mnozstvoOdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/MPD/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/MPD/v1", IsNullable=false)]
    public partial class LiekPreZnalostnySystem {
        
        private IdLiek identifikatorLiekuField;
        
        private System.DateTime zaciatokMedikacieField;
        
        private bool zaciatokMedikacieFieldSpecified;
        
        private DavkovaciaSchema[] davkovanieLiekuField;
        
        public IdLiek IdentifikatorLieku {
            get {
                return this.identifikatorLiekuField;
            }
            set {
                this.identifikatorLiekuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ZaciatokMedikacie {
            get {
                return this.zaciatokMedikacieField;
            }
            set {
                this.zaciatokMedikacieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZaciatokMedikacieSpecified {
            get {
                return this.zaciatokMedikacieFieldSpecified;
            }
            set {
                this.zaciatokMedikacieFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DavkovanieLieku")]
        public DavkovaciaSchema[] DavkovanieLieku {
            get {
                return this.davkovanieLiekuField;
            }
            set {
                this.davkovanieLiekuField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/MPD/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/MPD/v1", IsNullable=false)]
    public partial class LiecivoPreZnalostnySystem {
        
        private IdPolozkaCiselnikaCestaPodania cestaPodaniaField;
        
        private IdPolozkaCiselnikaATC identifikatorLiecivaField;
        
        private IdPolozkaCiselnikaLiekovaForma liekovaFormaLiecivaField;
        
        private System.DateTime zaciatokMedikacieField;
        
        private bool zaciatokMedikacieFieldSpecified;
        
        private DavkovaciaSchema[] davkovanieLiecivaField;
        
        private SilaLieku[] silaLiekuField;
        
        public IdPolozkaCiselnikaCestaPodania CestaPodania {
            get {
                return this.cestaPodaniaField;
            }
            set {
                this.cestaPodaniaField = value;
            }
        }
        
        public IdPolozkaCiselnikaATC IdentifikatorLieciva {
            get {
                return this.identifikatorLiecivaField;
            }
            set {
                this.identifikatorLiecivaField = value;
            }
        }
        
        public IdPolozkaCiselnikaLiekovaForma LiekovaFormaLieciva {
            get {
                return this.liekovaFormaLiecivaField;
            }
            set {
                this.liekovaFormaLiecivaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ZaciatokMedikacie {
            get {
                return this.zaciatokMedikacieField;
            }
            set {
                this.zaciatokMedikacieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZaciatokMedikacieSpecified {
            get {
                return this.zaciatokMedikacieFieldSpecified;
            }
            set {
                this.zaciatokMedikacieFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DavkovanieLieciva")]
        public DavkovaciaSchema[] DavkovanieLieciva {
            get {
                return this.davkovanieLiecivaField;
            }
            set {
                this.davkovanieLiecivaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SilaLieku")]
        public SilaLieku[] SilaLieku {
            get {
                return this.silaLiekuField;
            }
            set {
                this.silaLiekuField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/MPD/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/MPD/v1", IsNullable=false)]
    public partial class FarmaceutickaSurovinaPreZnalostnySystem {
        
        private Mnozstvo celkoveMnozstvoIPLField;
        
        private IdPolozkaCiselnikaFarmaceutickaSurovina farmaceutickaSurovinaField;
        
        private Mnozstvo mnozstvoSurovinyVIPLField;
        
        private System.DateTime zaciatokMedikacieField;
        
        private bool zaciatokMedikacieFieldSpecified;
        
        private DavkovaciaSchema[] davkovanieFarmSurovinaField;
        
        public Mnozstvo CelkoveMnozstvoIPL {
            get {
                return this.celkoveMnozstvoIPLField;
            }
            set {
                this.celkoveMnozstvoIPLField = value;
            }
        }
        
        public IdPolozkaCiselnikaFarmaceutickaSurovina FarmaceutickaSurovina {
            get {
                return this.farmaceutickaSurovinaField;
            }
            set {
                this.farmaceutickaSurovinaField = value;
            }
        }
        
        public Mnozstvo MnozstvoSurovinyVIPL {
            get {
                return this.mnozstvoSurovinyVIPLField;
            }
            set {
                this.mnozstvoSurovinyVIPLField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ZaciatokMedikacie {
            get {
                return this.zaciatokMedikacieField;
            }
            set {
                this.zaciatokMedikacieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZaciatokMedikacieSpecified {
            get {
                return this.zaciatokMedikacieFieldSpecified;
            }
            set {
                this.zaciatokMedikacieFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DavkovanieFarmSurovina")]
        public DavkovaciaSchema[] DavkovanieFarmSurovina {
            get {
                return this.davkovanieFarmSurovinaField;
            }
            set {
                this.davkovanieFarmSurovinaField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/MPD/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/MPD/v1", IsNullable=false)]
    public partial class MagistraLiterPreZnalostnySystem {
        
        private IdMagistraliter magistraLiterField;
        
        private System.DateTime zaciatokMedikacieField;
        
        private bool zaciatokMedikacieFieldSpecified;
        
        private DavkovaciaSchema[] davkovanieMagistraliterField;
        
        public IdMagistraliter MagistraLiter {
            get {
                return this.magistraLiterField;
            }
            set {
                this.magistraLiterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ZaciatokMedikacie {
            get {
                return this.zaciatokMedikacieField;
            }
            set {
                this.zaciatokMedikacieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZaciatokMedikacieSpecified {
            get {
                return this.zaciatokMedikacieFieldSpecified;
            }
            set {
                this.zaciatokMedikacieFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DavkovanieMagistraliter")]
        public DavkovaciaSchema[] DavkovanieMagistraliter {
            get {
                return this.davkovanieMagistraliterField;
            }
            set {
                this.davkovanieMagistraliterField = value;
            }
        }
    }
}
