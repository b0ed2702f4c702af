namespace SelroLor.EHealth.Xsd.Jruz {
    using SelroLor.EHealth.Xsd.SocialnePoistenie;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class ReferencnaSkupina_v2 {
        
        private string doplnokNazvuField;
        
        private bool generickaPreskripciaField;
        
        private IdReferencnaSkupina idReferencnaSkupinaField;
        
        private string nazovField;
        
        private bool omamnaLatkaField;
        
        private bool omamnaLatkaFieldSpecified;
        
        private bool psychotropnaLatkaField;
        
        private bool psychotropnaLatkaFieldSpecified;
        
        private Cena_v2 uhradaZaStandardnuJednotkuCenaField;
        
        private decimal uhradaZaStandardnuJednotkuPercentaField;
        
        private bool uhradaZaStandardnuJednotkuPercentaFieldSpecified;
        
        private bool obmedzenieUhradyZPField;
        
        private IndikacneObmedzeniaReferencnejSkupiny[] indikacneObmedzenieField;
        
        private Liecivo[] ucinnaLatkaField;
        
        private Platnost platnostField;
        
        private Mnozstvo sDLField;
        
        private Mnozstvo mernaJednStandDavkyField;
        
        private IdPolozkaCiselnikaZdravotnickaOdbornost[] preskripcneObmedzenieField;
        
        private IdLiek[] idLiekField;
        
        private IdPolozkaCiselnikaATC aTCField;
        
        private IdPolozkaCiselnikaLiekovaForma liekovaFormaField;
        
        private IdPolozkaCiselnikaCestaPodania sposobPodaniaField;
        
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
        public bool GenerickaPreskripcia {
            get {
                return this.generickaPreskripciaField;
            }
            set {
                this.generickaPreskripciaField = value;
            }
        }
        
        /// <remarks/>
        public IdReferencnaSkupina IdReferencnaSkupina {
            get {
                return this.idReferencnaSkupinaField;
            }
            set {
                this.idReferencnaSkupinaField = value;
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
        public bool OmamnaLatka {
            get {
                return this.omamnaLatkaField;
            }
            set {
                this.omamnaLatkaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OmamnaLatkaSpecified {
            get {
                return this.omamnaLatkaFieldSpecified;
            }
            set {
                this.omamnaLatkaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool PsychotropnaLatka {
            get {
                return this.psychotropnaLatkaField;
            }
            set {
                this.psychotropnaLatkaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PsychotropnaLatkaSpecified {
            get {
                return this.psychotropnaLatkaFieldSpecified;
            }
            set {
                this.psychotropnaLatkaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public Cena_v2 UhradaZaStandardnuJednotkuCena {
            get {
                return this.uhradaZaStandardnuJednotkuCenaField;
            }
            set {
                this.uhradaZaStandardnuJednotkuCenaField = value;
            }
        }
        
        /// <remarks/>
        public decimal UhradaZaStandardnuJednotkuPercenta {
            get {
                return this.uhradaZaStandardnuJednotkuPercentaField;
            }
            set {
                this.uhradaZaStandardnuJednotkuPercentaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UhradaZaStandardnuJednotkuPercentaSpecified {
            get {
                return this.uhradaZaStandardnuJednotkuPercentaFieldSpecified;
            }
            set {
                this.uhradaZaStandardnuJednotkuPercentaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool ObmedzenieUhradyZP {
            get {
                return this.obmedzenieUhradyZPField;
            }
            set {
                this.obmedzenieUhradyZPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IndikacneObmedzenie")]
        public IndikacneObmedzeniaReferencnejSkupiny[] IndikacneObmedzenie {
            get {
                return this.indikacneObmedzenieField;
            }
            set {
                this.indikacneObmedzenieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("UcinnaLatka")]
        public Liecivo[] UcinnaLatka {
            get {
                return this.ucinnaLatkaField;
            }
            set {
                this.ucinnaLatkaField = value;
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
        
        /// <remarks/>
        public Mnozstvo SDL {
            get {
                return this.sDLField;
            }
            set {
                this.sDLField = value;
            }
        }
        
        /// <remarks/>
        public Mnozstvo MernaJednStandDavky {
            get {
                return this.mernaJednStandDavkyField;
            }
            set {
                this.mernaJednStandDavkyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PreskripcneObmedzenie")]
        public IdPolozkaCiselnikaZdravotnickaOdbornost[] PreskripcneObmedzenie {
            get {
                return this.preskripcneObmedzenieField;
            }
            set {
                this.preskripcneObmedzenieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IdLiek")]
        public IdLiek[] IdLiek {
            get {
                return this.idLiekField;
            }
            set {
                this.idLiekField = value;
            }
        }
        
        /// <remarks/>
        public IdPolozkaCiselnikaATC ATC {
            get {
                return this.aTCField;
            }
            set {
                this.aTCField = value;
            }
        }
        
        /// <remarks/>
        public IdPolozkaCiselnikaLiekovaForma LiekovaForma {
            get {
                return this.liekovaFormaField;
            }
            set {
                this.liekovaFormaField = value;
            }
        }
        
        /// <remarks/>
        public IdPolozkaCiselnikaCestaPodania SposobPodania {
            get {
                return this.sposobPodaniaField;
            }
            set {
                this.sposobPodaniaField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class Interakcia_v2 {
        
        private IdInterakcia idInterakciaField;
        
        private string odporucanieField;
        
        private string popisField;
        
        private string dosledokField;
        
        private string zdrojField;
        
        private string poznamkyField;
        
        private Komponent[] komponentField;
        
        private IdPolozkaCiselnikaKvalitaZdroja kvalitaZdrojaField;
        
        private IdPolozkaCiselnikaHodnotenieInterakcie hodnotenieField;
        
        private IdPolozkaCiselnikaZavaznostVarovaniaInterakcie zavaznostField;
        
        private InterakcieDoplnujuceUdaje_v2[] doplnujuciUdajField;
        
        private string nFRIDField;
        
        /// <remarks/>
        public IdInterakcia IdInterakcia {
            get {
                return this.idInterakciaField;
            }
            set {
                this.idInterakciaField = value;
            }
        }
        
        /// <remarks/>
        public string Odporucanie {
            get {
                return this.odporucanieField;
            }
            set {
                this.odporucanieField = value;
            }
        }
        
        /// <remarks/>
        public string Popis {
            get {
                return this.popisField;
            }
            set {
                this.popisField = value;
            }
        }
        
        /// <remarks/>
        public string Dosledok {
            get {
                return this.dosledokField;
            }
            set {
                this.dosledokField = value;
            }
        }
        
        /// <remarks/>
        public string Zdroj {
            get {
                return this.zdrojField;
            }
            set {
                this.zdrojField = value;
            }
        }
        
        /// <remarks/>
        public string Poznamky {
            get {
                return this.poznamkyField;
            }
            set {
                this.poznamkyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Komponent")]
        public Komponent[] Komponent {
            get {
                return this.komponentField;
            }
            set {
                this.komponentField = value;
            }
        }
        
        /// <remarks/>
        public IdPolozkaCiselnikaKvalitaZdroja KvalitaZdroja {
            get {
                return this.kvalitaZdrojaField;
            }
            set {
                this.kvalitaZdrojaField = value;
            }
        }
        
        /// <remarks/>
        public IdPolozkaCiselnikaHodnotenieInterakcie Hodnotenie {
            get {
                return this.hodnotenieField;
            }
            set {
                this.hodnotenieField = value;
            }
        }
        
        /// <remarks/>
        public IdPolozkaCiselnikaZavaznostVarovaniaInterakcie Zavaznost {
            get {
                return this.zavaznostField;
            }
            set {
                this.zavaznostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DoplnujuciUdaj")]
        public InterakcieDoplnujuceUdaje_v2[] DoplnujuciUdaj {
            get {
                return this.doplnujuciUdajField;
            }
            set {
                this.doplnujuciUdajField = value;
            }
        }
        
        /// <remarks/>
        public string NFRID {
            get {
                return this.nFRIDField;
            }
            set {
                this.nFRIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class InterakcieDoplnujuceUdaje_v2 {
        
        private string hodnotaField;
        
        private IdPolozkaCiselnikaTypDoplnujucehoUdajaInterakcie typField;
        
        private IdLiek idLiekField;
        
        /// <remarks/>
        public string Hodnota {
            get {
                return this.hodnotaField;
            }
            set {
                this.hodnotaField = value;
            }
        }
        
        /// <remarks/>
        public IdPolozkaCiselnikaTypDoplnujucehoUdajaInterakcie Typ {
            get {
                return this.typField;
            }
            set {
                this.typField = value;
            }
        }
        
        /// <remarks/>
        public IdLiek IdLiek {
            get {
                return this.idLiekField;
            }
            set {
                this.idLiekField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class LiekovaAlergia_v2 {
        
        private IdLiekovaAlergia idLiekovaAlergiaField;
        
        private string odporucanieField;
        
        private string popisField;
        
        private string dosledokField;
        
        private string zdrojField;
        
        private string poznamkyField;
        
        private Komponent[] latkaNaVstupeField;
        
        private Komponent[] latkaNaVystupeField;
        
        private IdPolozkaCiselnikaKvalitaZdroja kvalitaZdrojaField;
        
        private IdPolozkaCiselnikaTypLiekovejAlergie typAlergieField;
        
        private string nFRIDField;
        
        private IdLiek idLiekField;
        
        /// <remarks/>
        public IdLiekovaAlergia IdLiekovaAlergia {
            get {
                return this.idLiekovaAlergiaField;
            }
            set {
                this.idLiekovaAlergiaField = value;
            }
        }
        
        /// <remarks/>
        public string Odporucanie {
            get {
                return this.odporucanieField;
            }
            set {
                this.odporucanieField = value;
            }
        }
        
        /// <remarks/>
        public string Popis {
            get {
                return this.popisField;
            }
            set {
                this.popisField = value;
            }
        }
        
        /// <remarks/>
        public string Dosledok {
            get {
                return this.dosledokField;
            }
            set {
                this.dosledokField = value;
            }
        }
        
        /// <remarks/>
        public string Zdroj {
            get {
                return this.zdrojField;
            }
            set {
                this.zdrojField = value;
            }
        }
        
        /// <remarks/>
        public string Poznamky {
            get {
                return this.poznamkyField;
            }
            set {
                this.poznamkyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LatkaNaVstupe")]
        public Komponent[] LatkaNaVstupe {
            get {
                return this.latkaNaVstupeField;
            }
            set {
                this.latkaNaVstupeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LatkaNaVystupe")]
        public Komponent[] LatkaNaVystupe {
            get {
                return this.latkaNaVystupeField;
            }
            set {
                this.latkaNaVystupeField = value;
            }
        }
        
        /// <remarks/>
        public IdPolozkaCiselnikaKvalitaZdroja KvalitaZdroja {
            get {
                return this.kvalitaZdrojaField;
            }
            set {
                this.kvalitaZdrojaField = value;
            }
        }
        
        /// <remarks/>
        public IdPolozkaCiselnikaTypLiekovejAlergie TypAlergie {
            get {
                return this.typAlergieField;
            }
            set {
                this.typAlergieField = value;
            }
        }
        
        /// <remarks/>
        public string NFRID {
            get {
                return this.nFRIDField;
            }
            set {
                this.nFRIDField = value;
            }
        }
        
        /// <remarks/>
        public IdLiek IdLiek {
            get {
                return this.idLiekField;
            }
            set {
                this.idLiekField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class Kontraindikacia_v2 {
        
        private IdKontraindikacia idKontraindikaciaField;
        
        private string popisField;
        
        private string odporucanieField;
        
        private string zdrojField;
        
        private string dosledokField;
        
        private string poznamkyField;
        
        private bool dojcenieField;
        
        private bool dojcenieFieldSpecified;
        
        private Komponent komponentField;
        
        private IdPolozkaCiselnikaIndikacie indikaciaField;
        
        private IdPolozkaCiselnikaSex pohlavieField;
        
        private Mnozstvo hmotnostOdField;
        
        private Mnozstvo vekDoField;
        
        private IdPolozkaCiselnikaHodnotenieKontraindikacie hodnotenieField;
        
        private IdPolozkaCiselnikaKvalitaZdroja kvalitaZdrojaField;
        
        private Mnozstvo vekOdField;
        
        private Mnozstvo graviditaDoField;
        
        private Mnozstvo graviditaOdField;
        
        private Mnozstvo hmotnostDoField;
        
        private IdPolozkaCiselnikaZavaznostVarovaniaKontraindikacie zavaznostField;
        
        private KontraindikacieDoplnujuceUdaje_v2[] doplnujuciUdajField;
        
        private IdPolozkaCiselnikaDiagnoza diagnozaField;
        
        private string nFRIDField;
        
        /// <remarks/>
        public IdKontraindikacia IdKontraindikacia {
            get {
                return this.idKontraindikaciaField;
            }
            set {
                this.idKontraindikaciaField = value;
            }
        }
        
        /// <remarks/>
        public string Popis {
            get {
                return this.popisField;
            }
            set {
                this.popisField = value;
            }
        }
        
        /// <remarks/>
        public string Odporucanie {
            get {
                return this.odporucanieField;
            }
            set {
                this.odporucanieField = value;
            }
        }
        
        /// <remarks/>
        public string Zdroj {
            get {
                return this.zdrojField;
            }
            set {
                this.zdrojField = value;
            }
        }
        
        /// <remarks/>
        public string Dosledok {
            get {
                return this.dosledokField;
            }
            set {
                this.dosledokField = value;
            }
        }
        
        /// <remarks/>
        public string Poznamky {
            get {
                return this.poznamkyField;
            }
            set {
                this.poznamkyField = value;
            }
        }
        
        /// <remarks/>
        public bool Dojcenie {
            get {
                return this.dojcenieField;
            }
            set {
                this.dojcenieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DojcenieSpecified {
            get {
                return this.dojcenieFieldSpecified;
            }
            set {
                this.dojcenieFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public Komponent Komponent {
            get {
                return this.komponentField;
            }
            set {
                this.komponentField = value;
            }
        }
        
        /// <remarks/>
        public IdPolozkaCiselnikaIndikacie Indikacia {
            get {
                return this.indikaciaField;
            }
            set {
                this.indikaciaField = value;
            }
        }
        
        /// <remarks/>
        public IdPolozkaCiselnikaSex Pohlavie {
            get {
                return this.pohlavieField;
            }
            set {
                this.pohlavieField = value;
            }
        }
        
        /// <remarks/>
        public Mnozstvo HmotnostOd {
            get {
                return this.hmotnostOdField;
            }
            set {
                this.hmotnostOdField = value;
            }
        }
        
        /// <remarks/>
        public Mnozstvo VekDo {
            get {
                return this.vekDoField;
            }
            set {
                this.vekDoField = value;
            }
        }
        
        /// <remarks/>
        public IdPolozkaCiselnikaHodnotenieKontraindikacie Hodnotenie {
            get {
                return this.hodnotenieField;
            }
            set {
                this.hodnotenieField = value;
            }
        }
        
        /// <remarks/>
        public IdPolozkaCiselnikaKvalitaZdroja KvalitaZdroja {
            get {
                return this.kvalitaZdrojaField;
            }
            set {
                this.kvalitaZdrojaField = value;
            }
        }
        
        /// <remarks/>
        public Mnozstvo VekOd {
            get {
                return this.vekOdField;
            }
            set {
                this.vekOdField = value;
            }
        }
        
        /// <remarks/>
        public Mnozstvo GraviditaDo {
            get {
                return this.graviditaDoField;
            }
            set {
                this.graviditaDoField = value;
            }
        }
        
        /// <remarks/>
        public Mnozstvo GraviditaOd {
            get {
                return this.graviditaOdField;
            }
            set {
                this.graviditaOdField = value;
            }
        }
        
        /// <remarks/>
        public Mnozstvo HmotnostDo {
            get {
                return this.hmotnostDoField;
            }
            set {
                this.hmotnostDoField = value;
            }
        }
        
        /// <remarks/>
        public IdPolozkaCiselnikaZavaznostVarovaniaKontraindikacie Zavaznost {
            get {
                return this.zavaznostField;
            }
            set {
                this.zavaznostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DoplnujuciUdaj")]
        public KontraindikacieDoplnujuceUdaje_v2[] DoplnujuciUdaj {
            get {
                return this.doplnujuciUdajField;
            }
            set {
                this.doplnujuciUdajField = value;
            }
        }
        
        /// <remarks/>
        public IdPolozkaCiselnikaDiagnoza Diagnoza {
            get {
                return this.diagnozaField;
            }
            set {
                this.diagnozaField = value;
            }
        }
        
        /// <remarks/>
        public string NFRID {
            get {
                return this.nFRIDField;
            }
            set {
                this.nFRIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class KontraindikacieDoplnujuceUdaje_v2 {
        
        private string hodnotaField;
        
        private IdPolozkaCiselnikaTypDoplnujucehoUdajaKontraindikacie typField;
        
        private IdLiek idLiekField;
        
        /// <remarks/>
        public string Hodnota {
            get {
                return this.hodnotaField;
            }
            set {
                this.hodnotaField = value;
            }
        }
        
        /// <remarks/>
        public IdPolozkaCiselnikaTypDoplnujucehoUdajaKontraindikacie Typ {
            get {
                return this.typField;
            }
            set {
                this.typField = value;
            }
        }
        
        /// <remarks/>
        public IdLiek IdLiek {
            get {
                return this.idLiekField;
            }
            set {
                this.idLiekField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class ZdravotnaPoistovna {
        
        private IdZP idZPField;
        
        private PobockaZP[] pobockaZPField;
        
        private PersonData personDataField;
        
        private ID kodPoistovneField;
        
        /// <remarks/>
        public IdZP IdZP {
            get {
                return this.idZPField;
            }
            set {
                this.idZPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PobockaZP")]
        public PobockaZP[] PobockaZP {
            get {
                return this.pobockaZPField;
            }
            set {
                this.pobockaZPField = value;
            }
        }
        
        /// <remarks/>
        public PersonData PersonData {
            get {
                return this.personDataField;
            }
            set {
                this.personDataField = value;
            }
        }
        
        /// <remarks/>
        public ID KodPoistovne {
            get {
                return this.kodPoistovneField;
            }
            set {
                this.kodPoistovneField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class PobockaZP {
        
        private IdPobockaZP idPobockaZPField;
        
        private string poznamkaField;
        
        private PhysicalAddress sidloPobockyZPField;
        
        private ID[] kodPobockyZPField;
        
        private Platnost platnostField;
        
        /// <remarks/>
        public IdPobockaZP IdPobockaZP {
            get {
                return this.idPobockaZPField;
            }
            set {
                this.idPobockaZPField = value;
            }
        }
        
        /// <remarks/>
        public string Poznamka {
            get {
                return this.poznamkaField;
            }
            set {
                this.poznamkaField = value;
            }
        }
        
        /// <remarks/>
        public PhysicalAddress SidloPobockyZP {
            get {
                return this.sidloPobockyZPField;
            }
            set {
                this.sidloPobockyZPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("KodPobockyZP")]
        public ID[] KodPobockyZP {
            get {
                return this.kodPobockyZPField;
            }
            set {
                this.kodPobockyZPField = value;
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class PoskytovatelZS {
        
        private IdPZS idPZSField;
        
        private string kodPZSField;
        
        private ZariadeniePZS[] zariadenieField;
        
        private IdPolozkaCiselnikaZriadovatel zriadovatelField;
        
        private PersonData personDataField;
        
        private Platnost platnostField;
        
        /// <remarks/>
        public IdPZS IdPZS {
            get {
                return this.idPZSField;
            }
            set {
                this.idPZSField = value;
            }
        }
        
        /// <remarks/>
        public string KodPZS {
            get {
                return this.kodPZSField;
            }
            set {
                this.kodPZSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Zariadenie")]
        public ZariadeniePZS[] Zariadenie {
            get {
                return this.zariadenieField;
            }
            set {
                this.zariadenieField = value;
            }
        }
        
        /// <remarks/>
        public IdPolozkaCiselnikaZriadovatel Zriadovatel {
            get {
                return this.zriadovatelField;
            }
            set {
                this.zriadovatelField = value;
            }
        }
        
        /// <remarks/>
        public PersonData PersonData {
            get {
                return this.personDataField;
            }
            set {
                this.personDataField = value;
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
