namespace SelroLor.EHealth.Xsd.Medikacie {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/MPD/v1")]
    [System.Xml.Serialization.XmlRootAttribute("StavPacienta", Namespace="http://eHealth.gov.sk/MPD/v1", IsNullable=false)]
    public class StavPacienta {
        
        private IdPolozkaCiselnikaDiagnoza[] diagnozaField;
        
        private bool dojcenieField;
        
        private int hmotnostField;
        
        private bool hmotnostFieldSpecified;
        
        private IdPolozkaCiselnikaSex pohlavieField;
        
        private Mnozstvo tehotenstvoField;
        
        private Mnozstvo vekField;
        
        [System.Xml.Serialization.XmlElementAttribute("Diagnoza")]
        public IdPolozkaCiselnikaDiagnoza[] Diagnoza {
            get {
                return this.diagnozaField;
            }
            set {
                this.diagnozaField = value;
            }
        }
        
        public bool Dojcenie {
            get {
                return this.dojcenieField;
            }
            set {
                this.dojcenieField = value;
            }
        }
        
        public int Hmotnost {
            get {
                return this.hmotnostField;
            }
            set {
                this.hmotnostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HmotnostSpecified {
            get {
                return this.hmotnostFieldSpecified;
            }
            set {
                this.hmotnostFieldSpecified = value;
            }
        }
        
        public IdPolozkaCiselnikaSex Pohlavie {
            get {
                return this.pohlavieField;
            }
            set {
                this.pohlavieField = value;
            }
        }
        
        public Mnozstvo Tehotenstvo {
            get {
                return this.tehotenstvoField;
            }
            set {
                this.tehotenstvoField = value;
            }
        }
        
        public Mnozstvo Vek {
            get {
                return this.vekField;
            }
            set {
                this.vekField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/MPD/v1")]
    [System.Xml.Serialization.XmlRootAttribute("Zdroj_LatkaZS", Namespace="http://eHealth.gov.sk/MPD/v1", IsNullable=false)]
    public class Zdroj_LatkaZS : ZdrojInformacieZS {
        
        private IdPolozkaCiselnikaATC aTCField;
        
        private IdPolozkaCiselnikaCestaPodania cestaPodaniaField;

        private IdPolozkaCiselnikaINN iNNField;
        
        private IdPolozkaCiselnikaLiekovaForma liekovaFormaLiecivaField;
        
        private NachadzaSaV[] nachadzaSaVField;
        
        public IdPolozkaCiselnikaATC ATC {
            get {
                return this.aTCField;
            }
            set {
                this.aTCField = value;
            }
        }
        
        public IdPolozkaCiselnikaCestaPodania CestaPodania {
            get {
                return this.cestaPodaniaField;
            }
            set {
                this.cestaPodaniaField = value;
            }
        }
        
        public IdPolozkaCiselnikaINN INN {
            get {
                return this.iNNField;
            }
            set {
                this.iNNField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("NachadzaSaV")]
        public NachadzaSaV[] NachadzaSaV {
            get {
                return this.nachadzaSaVField;
            }
            set {
                this.nachadzaSaVField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/MPD/v1")]
    [System.Xml.Serialization.XmlRootAttribute("NachadzaSaV", Namespace="http://eHealth.gov.sk/MPD/v1", IsNullable=false)]
    public class NachadzaSaV {
        
        private II idMedikacnehoZaznamuField;
        
        private II idReceptuField;
        
        private LiekPreZnalostnySystem liekField;
        
        private LiecivoPreZnalostnySystem liecivoField;

        private FarmaceutickaSurovinaPreZnalostnySystem farmSurovinaField;

        private MagistraLiterPreZnalostnySystem magistraLiterField;
        
        private TypZdroja typZdrojaField;
        
        public II IdMedikacnehoZaznamu {
            get {
                return this.idMedikacnehoZaznamuField;
            }
            set {
                this.idMedikacnehoZaznamuField = value;
            }
        }
        
        public II IdReceptu {
            get {
                return this.idReceptuField;
            }
            set {
                this.idReceptuField = value;
            }
        }
        
        public LiekPreZnalostnySystem Liek {
            get {
                return this.liekField;
            }
            set {
                this.liekField = value;
            }
        }
        
        public LiecivoPreZnalostnySystem Liecivo {
            get {
                return this.liecivoField;
            }
            set {
                this.liecivoField = value;
            }
        }
        
        public FarmaceutickaSurovinaPreZnalostnySystem FarmSurovina {
            get {
                return this.farmSurovinaField;
            }
            set {
                this.farmSurovinaField = value;
            }
        }
        
        public MagistraLiterPreZnalostnySystem MagistraLiter {
            get {
                return this.magistraLiterField;
            }
            set {
                this.magistraLiterField = value;
            }
        }
        
        public TypZdroja TypZdroja {
            get {
                return this.typZdrojaField;
            }
            set {
                this.typZdrojaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/MPD/v1")]
    [System.Xml.Serialization.XmlRootAttribute("Zdroj_Alergen", Namespace="http://eHealth.gov.sk/MPD/v1", IsNullable=false)]
    public class Zdroj_Alergen : ZdrojInformacieZS {
        
        private IdPolozkaCiselnikaATC aTCField;
        
        private NachadzaSaV[] nachadzaSaVField;
        
        public IdPolozkaCiselnikaATC ATC {
            get {
                return this.aTCField;
            }
            set {
                this.aTCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NachadzaSaV")]
        public NachadzaSaV[] NachadzaSaV {
            get {
                return this.nachadzaSaVField;
            }
            set {
                this.nachadzaSaVField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/MPD/v1")]
    [System.Xml.Serialization.XmlRootAttribute("Zdroj_StavPacienta", Namespace="http://eHealth.gov.sk/MPD/v1", IsNullable=false)]
    public class Zdroj_StavPacienta : ZdrojInformacieZS {
        
        private IdPolozkaCiselnikaDiagnoza diagnozaField;
        
        private bool dojcenieField;
        
        private bool dojcenieFieldSpecified;
        
        private Mnozstvo tehotenstvoField;
        
        private Mnozstvo hmotnostField;
        
        private IdPolozkaCiselnikaSex pohlavieField;
        
        private Mnozstvo vekField;
        
        public IdPolozkaCiselnikaDiagnoza Diagnoza {
            get {
                return this.diagnozaField;
            }
            set {
                this.diagnozaField = value;
            }
        }
        
        public bool Dojcenie {
            get {
                return this.dojcenieField;
            }
            set {
                this.dojcenieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DojcenieSpecified {
            get {
                return this.dojcenieFieldSpecified;
            }
            set {
                this.dojcenieFieldSpecified = value;
            }
        }
        
        public Mnozstvo Tehotenstvo {
            get {
                return this.tehotenstvoField;
            }
            set {
                this.tehotenstvoField = value;
            }
        }
        
        public Mnozstvo Hmotnost {
            get {
                return this.hmotnostField;
            }
            set {
                this.hmotnostField = value;
            }
        }
        
        public IdPolozkaCiselnikaSex Pohlavie {
            get {
                return this.pohlavieField;
            }
            set {
                this.pohlavieField = value;
            }
        }
        
        public Mnozstvo Vek {
            get {
                return this.vekField;
            }
            set {
                this.vekField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/MPD/v1")]
    [System.Xml.Serialization.XmlRootAttribute("VarovanieZnalostnehoSystemu", Namespace="http://eHealth.gov.sk/MPD/v1", IsNullable=false)]
    public class VarovanieZnalostnehoSystemu : VystupneVarovanie {
        
        private II idZnalostnejInformacieField;
        
        private TypInformacieZS typVarovaniaField;
        
        private ZdrojInformacieZS[] zdrojeField;
        
        public II IdZnalostnejInformacie {
            get {
                return this.idZnalostnejInformacieField;
            }
            set {
                this.idZnalostnejInformacieField = value;
            }
        }
        
        public TypInformacieZS TypVarovania {
            get {
                return this.typVarovaniaField;
            }
            set {
                this.typVarovaniaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Zdroje")]
        public ZdrojInformacieZS[] Zdroje {
            get {
                return this.zdrojeField;
            }
            set {
                this.zdrojeField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MedikacneVarovanie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VarovanieZnalostnehoSystemu))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/MPD/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/MPD/v1", IsNullable=false)]
    public abstract class VystupneVarovanie {
        
        private string popisField;
        
        public string Popis {
            get {
                return this.popisField;
            }
            set {
                this.popisField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/MPD/v1")]
    [System.Xml.Serialization.XmlRootAttribute("ZapisMedikacnyZaznamVystup", Namespace="http://eHealth.gov.sk/MPD/v1", IsNullable=false)]
    public class ZapisMedikacnyZaznamVystup {
        
        private II idMedikacnehoZaznamuField;
        
        private bool zapisUspesnyField;
        
        private VystupneVarovanie[] varovanieField;
        
        public II IdMedikacnehoZaznamu {
            get {
                return this.idMedikacnehoZaznamuField;
            }
            set {
                this.idMedikacnehoZaznamuField = value;
            }
        }
        
        public bool ZapisUspesny {
            get {
                return this.zapisUspesnyField;
            }
            set {
                this.zapisUspesnyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Varovanie")]
        public VystupneVarovanie[] Varovanie {
            get {
                return this.varovanieField;
            }
            set {
                this.varovanieField = value;
            }
        }
    }
}
