namespace SelroLor.EHealth.Xsd.Vysetrenia {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    public partial class LekarskaPrepustaciaSprava : ZaznamOVysetreni {
        
        private string anamnezaField;
        
        private System.DateTime datumPrepusteniaField;
        
        private bool datumPrepusteniaFieldSpecified;
        
        private System.DateTime datumPrijatiaField;
        
        private bool datumPrijatiaFieldSpecified;
        
        private string epikrizaField;
        
        private Medikacia[] medikacieField;
        
        private string objektivnyNalezField;
        
        private string odporucanieField;
        
        private OperacnyVykon[] operacneVykonyField;
        
        private PracovnikOdbornehoUtvaru odbornyZastupcaField;
        
        private string terajsieOchoreniaField;
        
        private string vysledokVykonanehoVysetreniaField;
        
        private string vysledokVykonanehoVysetreniaHTMLField;
        
        private string zaverPriPrijatiField;
        
        private System.DateTime predpokladanyDatumPoroduField;
        
        private bool predpokladanyDatumPoroduFieldSpecified;
        
        private ImplantovanaZdravotnickaPomocka[] implantovanaZdravotnickaPomockaField;
        
        private string[] identifikatorHospitalizacnehoPripaduField;
        
        public string Anamneza {
            get {
                return this.anamnezaField;
            }
            set {
                this.anamnezaField = value;
            }
        }
        
        public System.DateTime DatumPrepustenia {
            get {
                return this.datumPrepusteniaField;
            }
            set {
                this.datumPrepusteniaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumPrepusteniaSpecified {
            get {
                return this.datumPrepusteniaFieldSpecified;
            }
            set {
                this.datumPrepusteniaFieldSpecified = value;
            }
        }
        
        public System.DateTime DatumPrijatia {
            get {
                return this.datumPrijatiaField;
            }
            set {
                this.datumPrijatiaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumPrijatiaSpecified {
            get {
                return this.datumPrijatiaFieldSpecified;
            }
            set {
                this.datumPrijatiaFieldSpecified = value;
            }
        }
        
        public string Epikriza {
            get {
                return this.epikrizaField;
            }
            set {
                this.epikrizaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Medikacia[] Medikacie {
            get {
                return this.medikacieField;
            }
            set {
                this.medikacieField = value;
            }
        }
        
        public string ObjektivnyNalez {
            get {
                return this.objektivnyNalezField;
            }
            set {
                this.objektivnyNalezField = value;
            }
        }
        
        public string Odporucanie {
            get {
                return this.odporucanieField;
            }
            set {
                this.odporucanieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public OperacnyVykon[] OperacneVykony {
            get {
                return this.operacneVykonyField;
            }
            set {
                this.operacneVykonyField = value;
            }
        }
        
        public PracovnikOdbornehoUtvaru OdbornyZastupca {
            get {
                return this.odbornyZastupcaField;
            }
            set {
                this.odbornyZastupcaField = value;
            }
        }
        
        public string TerajsieOchorenia {
            get {
                return this.terajsieOchoreniaField;
            }
            set {
                this.terajsieOchoreniaField = value;
            }
        }
        
        public string VysledokVykonanehoVysetrenia {
            get {
                return this.vysledokVykonanehoVysetreniaField;
            }
            set {
                this.vysledokVykonanehoVysetreniaField = value;
            }
        }
        
        public string VysledokVykonanehoVysetreniaHTML {
            get {
                return this.vysledokVykonanehoVysetreniaHTMLField;
            }
            set {
                this.vysledokVykonanehoVysetreniaHTMLField = value;
            }
        }
        
        public string ZaverPriPrijati {
            get {
                return this.zaverPriPrijatiField;
            }
            set {
                this.zaverPriPrijatiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime PredpokladanyDatumPorodu {
            get {
                return this.predpokladanyDatumPoroduField;
            }
            set {
                this.predpokladanyDatumPoroduField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PredpokladanyDatumPoroduSpecified {
            get {
                return this.predpokladanyDatumPoroduFieldSpecified;
            }
            set {
                this.predpokladanyDatumPoroduFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ImplantovanaZdravotnickaPomocka")]
        public ImplantovanaZdravotnickaPomocka[] ImplantovanaZdravotnickaPomocka {
            get {
                return this.implantovanaZdravotnickaPomockaField;
            }
            set {
                this.implantovanaZdravotnickaPomockaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("IdentifikatorHospitalizacnehoPripadu")]
        public string[] IdentifikatorHospitalizacnehoPripadu {
            get {
                return this.identifikatorHospitalizacnehoPripaduField;
            }
            set {
                this.identifikatorHospitalizacnehoPripaduField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    public partial class ZaznamOZobrazovacomVysetreni : ZaznamOVysetreni {
        
        private System.DateTime datumVysetreniaField;
        
        private bool datumVysetreniaFieldSpecified;
        
        private string popisVysetreniaField;
        
        private string popisVysetreniaHTMLField;
        
        private string modalitaZobrazovaciehoVysetreniaField;
        
        public System.DateTime DatumVysetrenia {
            get {
                return this.datumVysetreniaField;
            }
            set {
                this.datumVysetreniaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumVysetreniaSpecified {
            get {
                return this.datumVysetreniaFieldSpecified;
            }
            set {
                this.datumVysetreniaFieldSpecified = value;
            }
        }
        
        public string PopisVysetrenia {
            get {
                return this.popisVysetreniaField;
            }
            set {
                this.popisVysetreniaField = value;
            }
        }
        
        public string PopisVysetreniaHTML {
            get {
                return this.popisVysetreniaHTMLField;
            }
            set {
                this.popisVysetreniaHTMLField = value;
            }
        }
        
        public string ModalitaZobrazovaciehoVysetrenia {
            get {
                return this.modalitaZobrazovaciehoVysetreniaField;
            }
            set {
                this.modalitaZobrazovaciehoVysetreniaField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    public partial class ZaznamOOdbornomVysetreni : ZaznamOVysetreni {
        
        private string anamnezaField;
        
        private System.DateTime datumVysetreniaField;
        
        private bool datumVysetreniaFieldSpecified;
        
        private bool dispenzarizovanostPacientaField;

        private bool dispenzarizovanostPacientaFieldSpecified;
        
        private string odporucenieField;
        
        private string popisVysetreniaField;
        
        private string popisVysetreniaHTMLField;
        
        private OdporucaneVysetrenie[] odporucaneVysetrenieField;
        
        private bool lenVymennyListokField;

        private bool lenVymennyListokFieldSpecified;
        
        private Medikacia[] medikacieField;
        
        private System.DateTime predpokladanyDatumPoroduField;
        
        private bool predpokladanyDatumPoroduFieldSpecified;
        
        private ImplantovanaZdravotnickaPomocka[] implantovanaZdravotnickaPomockaField;
        
        private Alergen[] alergenField;
        
        public string Anamneza {
            get {
                return this.anamnezaField;
            }
            set {
                this.anamnezaField = value;
            }
        }
        
        public System.DateTime DatumVysetrenia {
            get {
                return this.datumVysetreniaField;
            }
            set {
                this.datumVysetreniaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumVysetreniaSpecified {
            get {
                return this.datumVysetreniaFieldSpecified;
            }
            set {
                this.datumVysetreniaFieldSpecified = value;
            }
        }
        
        public bool DispenzarizovanostPacienta {
            get {
                return this.dispenzarizovanostPacientaField;
            }
            set {
                this.dispenzarizovanostPacientaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DispenzarizovanostPacientaSpecified {
            get {
                return this.dispenzarizovanostPacientaFieldSpecified;
            }
            set {
                this.dispenzarizovanostPacientaFieldSpecified = value;
            }
        }
        
        public string Odporucenie {
            get {
                return this.odporucenieField;
            }
            set {
                this.odporucenieField = value;
            }
        }
        
        public string PopisVysetrenia {
            get {
                return this.popisVysetreniaField;
            }
            set {
                this.popisVysetreniaField = value;
            }
        }
        
        public string PopisVysetreniaHTML {
            get {
                return this.popisVysetreniaHTMLField;
            }
            set {
                this.popisVysetreniaHTMLField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OdporucaneVysetrenie")]
        public OdporucaneVysetrenie[] OdporucaneVysetrenie {
            get {
                return this.odporucaneVysetrenieField;
            }
            set {
                this.odporucaneVysetrenieField = value;
            }
        }
        
        public bool LenVymennyListok {
            get {
                return this.lenVymennyListokField;
            }
            set {
                this.lenVymennyListokField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LenVymennyListokSpecified {
            get {
                return this.lenVymennyListokFieldSpecified;
            }
            set {
                this.lenVymennyListokFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Medikacia[] Medikacie {
            get {
                return this.medikacieField;
            }
            set {
                this.medikacieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime PredpokladanyDatumPorodu {
            get {
                return this.predpokladanyDatumPoroduField;
            }
            set {
                this.predpokladanyDatumPoroduField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PredpokladanyDatumPoroduSpecified {
            get {
                return this.predpokladanyDatumPoroduFieldSpecified;
            }
            set {
                this.predpokladanyDatumPoroduFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ImplantovanaZdravotnickaPomocka")]
        public ImplantovanaZdravotnickaPomocka[] ImplantovanaZdravotnickaPomocka {
            get {
                return this.implantovanaZdravotnickaPomockaField;
            }
            set {
                this.implantovanaZdravotnickaPomockaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Alergen")]
        public Alergen[] Alergen {
            get {
                return this.alergenField;
            }
            set {
                this.alergenField = value;
            }
        }
    }


    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Triedenie_OckovaniaPacienta))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Triedenie_VysetreniaPacienta))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Triedenie_LabVysetreniaPacienta))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    public partial class Triedenie_Metadata {
        
        private string poleField;
        
        private string typField;
        
        public string Pole {
            get {
                return this.poleField;
            }
            set {
                this.poleField = value;
            }
        }
        
        public string Typ {
            get {
                return this.typField;
            }
            set {
                this.typField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    public partial class AIIExternyIDVymennehoListku {
        private string externyIDVymennehoListku_RTField;
        private string externyIDVymennehoListku_EXField;
        
        public AIIExternyIDVymennehoListku() {
            this.externyIDVymennehoListku_RTField = "1.3.158.00165387.100.60.110";
        }
        
        public string ExternyIDVymennehoListku_RT {
            get {
                return this.externyIDVymennehoListku_RTField;
            }
            set {
                this.externyIDVymennehoListku_RTField = value;
            }
        }
        
        public string ExternyIDVymennehoListku_EX {
            get {
                return this.externyIDVymennehoListku_EXField;
            }
            set {
                this.externyIDVymennehoListku_EXField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    public partial class OdporucanieNaVysetrenieAnon {
        
        private IdOdporucaniaNaVysetrenie idVLField;
        
        private CVDruhOU druhOdbornehoUtvaruField;
        
        private CVOdborneZameranieOU odborneZameranieUtvaruField;
        
        public IdOdporucaniaNaVysetrenie IdVL {
            get {
                return this.idVLField;
            }
            set {
                this.idVLField = value;
            }
        }
        
        public CVDruhOU DruhOdbornehoUtvaru {
            get {
                return this.druhOdbornehoUtvaruField;
            }
            set {
                this.druhOdbornehoUtvaruField = value;
            }
        }
        
        public CVOdborneZameranieOU OdborneZameranieUtvaru {
            get {
                return this.odborneZameranieUtvaruField;
            }
            set {
                this.odborneZameranieUtvaruField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute("IdOdporucaniaNaVysetrenie", Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    public partial class IdOdporucaniaNaVysetrenie : II {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    public partial class Interval {
        
        private System.DateTime datumOdField;
        
        private System.DateTime datumDoField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumOd {
            get {
                return this.datumOdField;
            }
            set {
                this.datumOdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumDo {
            get {
                return this.datumDoField;
            }
            set {
                this.datumDoField = value;
            }
        }
    }
}
