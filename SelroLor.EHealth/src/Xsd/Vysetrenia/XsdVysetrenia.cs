namespace SelroLor.EHealth.Xsd.Vysetrenia {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    public class ZaznamOVysetreniCriteria_v3 {
        
        private System.DateTime datumDoField;

        private bool datumDoFieldSpecified;

        private System.DateTime datumOdField;

        private bool datumOdFieldSpecified;

        private IdPrjZS pacientField;

        private long idZaznamuField;

        private bool idZaznamuFieldSpecified;

        private TypLekarskehoVysetreniaEnum[] typVysetreniaField;

        private IdPolozkaCiselnika odborneZameranieField;

        private IdOUPZS odbornyUtvarPZSField;

        private IdPZS poskytovatelZSField;

        private AIIIDVymennehoListku iDVymennehoListkuField;

        private AIIIDZaznamuVysetrenia iDZaznamuVysetreniaField;

        private Odporucanie_Odpoved odporucanie_OdpovedField;

        private bool odporucanie_OdpovedFieldSpecified;

        private System.DateTime datumVysetreniaOdField;

        private bool datumVysetreniaOdFieldSpecified;

        private System.DateTime datumVysetreniaDoField;

        private bool datumVysetreniaDoFieldSpecified;

        private CVZdravotnickaOdbornost zdravotnickaOdbornostField;

        private bool kompletnyZaznamField;

        private bool kompletnyZaznamFieldSpecified;

        private Strankovanie_Metadata strankovanie_MetadataField;

        private Triedenie_VysetreniaPacienta triedenie_MetadataField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumDo {
            get {
                return this.datumDoField;
            }
            set {
                this.datumDoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumDoSpecified {
            get {
                return this.datumDoFieldSpecified;
            }
            set {
                this.datumDoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumOd {
            get {
                return this.datumOdField;
            }
            set {
                this.datumOdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumOdSpecified {
            get {
                return this.datumOdFieldSpecified;
            }
            set {
                this.datumOdFieldSpecified = value;
            }
        }
        
        public IdPrjZS Pacient {
            get {
                return this.pacientField;
            }
            set {
                this.pacientField = value;
            }
        }
        
        public long IdZaznamu {
            get {
                return this.idZaznamuField;
            }
            set {
                this.idZaznamuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdZaznamuSpecified {
            get {
                return this.idZaznamuFieldSpecified;
            }
            set {
                this.idZaznamuFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TypVysetrenia")]
        public TypLekarskehoVysetreniaEnum[] TypVysetrenia {
            get {
                return this.typVysetreniaField;
            }
            set {
                this.typVysetreniaField = value;
            }
        }
        
        public IdPolozkaCiselnika OdborneZameranie {
            get {
                return this.odborneZameranieField;
            }
            set {
                this.odborneZameranieField = value;
            }
        }
        
        public IdOUPZS OdbornyUtvarPZS {
            get {
                return this.odbornyUtvarPZSField;
            }
            set {
                this.odbornyUtvarPZSField = value;
            }
        }
        
        public IdPZS PoskytovatelZS {
            get {
                return this.poskytovatelZSField;
            }
            set {
                this.poskytovatelZSField = value;
            }
        }
        
        public AIIIDVymennehoListku IDVymennehoListku {
            get {
                return this.iDVymennehoListkuField;
            }
            set {
                this.iDVymennehoListkuField = value;
            }
        }
        
        public AIIIDZaznamuVysetrenia IDZaznamuVysetrenia {
            get {
                return this.iDZaznamuVysetreniaField;
            }
            set {
                this.iDZaznamuVysetreniaField = value;
            }
        }
        
        public Odporucanie_Odpoved Odporucanie_Odpoved {
            get {
                return this.odporucanie_OdpovedField;
            }
            set {
                this.odporucanie_OdpovedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Odporucanie_OdpovedSpecified {
            get {
                return this.odporucanie_OdpovedFieldSpecified;
            }
            set {
                this.odporucanie_OdpovedFieldSpecified = value;
            }
        }
        
        public System.DateTime DatumVysetreniaOd {
            get {
                return this.datumVysetreniaOdField;
            }
            set {
                this.datumVysetreniaOdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumVysetreniaOdSpecified {
            get {
                return this.datumVysetreniaOdFieldSpecified;
            }
            set {
                this.datumVysetreniaOdFieldSpecified = value;
            }
        }
        
        public System.DateTime DatumVysetreniaDo {
            get {
                return this.datumVysetreniaDoField;
            }
            set {
                this.datumVysetreniaDoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumVysetreniaDoSpecified {
            get {
                return this.datumVysetreniaDoFieldSpecified;
            }
            set {
                this.datumVysetreniaDoFieldSpecified = value;
            }
        }
        
        public CVZdravotnickaOdbornost ZdravotnickaOdbornost {
            get {
                return this.zdravotnickaOdbornostField;
            }
            set {
                this.zdravotnickaOdbornostField = value;
            }
        }
        
        public bool KompletnyZaznam {
            get {
                return this.kompletnyZaznamField;
            }
            set {
                this.kompletnyZaznamField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KompletnyZaznamSpecified {
            get {
                return this.kompletnyZaznamFieldSpecified;
            }
            set {
                this.kompletnyZaznamFieldSpecified = value;
            }
        }
        
        public Strankovanie_Metadata Strankovanie_Metadata {
            get {
                return this.strankovanie_MetadataField;
            }
            set {
                this.strankovanie_MetadataField = value;
            }
        }
        
        public Triedenie_VysetreniaPacienta Triedenie_Metadata {
            get {
                return this.triedenie_MetadataField;
            }
            set {
                this.triedenie_MetadataField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    public class ZaznamOVysetreniCriteria_v5 {
        
        private System.DateTime datumDoField;

        private bool datumDoFieldSpecified;

        private System.DateTime datumOdField;

        private bool datumOdFieldSpecified;

        private IdPrjZS pacientField;

        private long idZaznamuField;

        private bool idZaznamuFieldSpecified;

        private TypLekarskehoVysetreniaEnum[] typVysetreniaField;

        private string nazovVysetreniaField;

        private bool vlastneZaznamyField;

        private bool vlastneZaznamyFieldSpecified;

        private bool kompletnyZaznamField;

        private bool kompletnyZaznamFieldSpecified;

        private string citlivostField;

        private bool popisMedikacnychZaznamovField;

        private bool popisMedikacnychZaznamovFieldSpecified;

        private IdOdborneZameranieUtvaru odborneZameranieField;

        private IdOUPZS odbornyUtvarPZSField;

        private IdPZS poskytovatelZSField;

        private AIIIDVymennehoListku iDVymennehoListkuField;

        private AIIIDZaznamuVysetrenia iDZaznamuVysetreniaField;

        private Odporucanie_Odpoved odporucanie_OdpovedField;

        private bool odporucanie_OdpovedFieldSpecified;

        private System.DateTime datumVysetreniaOdField;

        private bool datumVysetreniaOdFieldSpecified;

        private System.DateTime datumVysetreniaDoField;

        private bool datumVysetreniaDoFieldSpecified;

        private CVZdravotnickaOdbornost zdravotnickaOdbornostField;

        private Strankovanie_Metadata strankovanie_MetadataField;

        private Triedenie_VysetreniaPacienta triedenie_MetadataField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumDo {
            get {
                return this.datumDoField;
            }
            set {
                this.datumDoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumDoSpecified {
            get {
                return this.datumDoFieldSpecified;
            }
            set {
                this.datumDoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumOd {
            get {
                return this.datumOdField;
            }
            set {
                this.datumOdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumOdSpecified {
            get {
                return this.datumOdFieldSpecified;
            }
            set {
                this.datumOdFieldSpecified = value;
            }
        }
        
        public IdPrjZS Pacient {
            get {
                return this.pacientField;
            }
            set {
                this.pacientField = value;
            }
        }
        
        public long IdZaznamu {
            get {
                return this.idZaznamuField;
            }
            set {
                this.idZaznamuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdZaznamuSpecified {
            get {
                return this.idZaznamuFieldSpecified;
            }
            set {
                this.idZaznamuFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TypVysetrenia")]
        public TypLekarskehoVysetreniaEnum[] TypVysetrenia {
            get {
                return this.typVysetreniaField;
            }
            set {
                this.typVysetreniaField = value;
            }
        }
        
        public string NazovVysetrenia {
            get {
                return this.nazovVysetreniaField;
            }
            set {
                this.nazovVysetreniaField = value;
            }
        }
        
        public bool VlastneZaznamy {
            get {
                return this.vlastneZaznamyField;
            }
            set {
                this.vlastneZaznamyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VlastneZaznamySpecified {
            get {
                return this.vlastneZaznamyFieldSpecified;
            }
            set {
                this.vlastneZaznamyFieldSpecified = value;
            }
        }
        
        public bool KompletnyZaznam {
            get {
                return this.kompletnyZaznamField;
            }
            set {
                this.kompletnyZaznamField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KompletnyZaznamSpecified {
            get {
                return this.kompletnyZaznamFieldSpecified;
            }
            set {
                this.kompletnyZaznamFieldSpecified = value;
            }
        }
        
        public string Citlivost {
            get {
                return this.citlivostField;
            }
            set {
                this.citlivostField = value;
            }
        }
        
        public bool PopisMedikacnychZaznamov {
            get {
                return this.popisMedikacnychZaznamovField;
            }
            set {
                this.popisMedikacnychZaznamovField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PopisMedikacnychZaznamovSpecified {
            get {
                return this.popisMedikacnychZaznamovFieldSpecified;
            }
            set {
                this.popisMedikacnychZaznamovFieldSpecified = value;
            }
        }
        
        public IdOdborneZameranieUtvaru OdborneZameranie {
            get {
                return this.odborneZameranieField;
            }
            set {
                this.odborneZameranieField = value;
            }
        }
        
        public IdOUPZS OdbornyUtvarPZS {
            get {
                return this.odbornyUtvarPZSField;
            }
            set {
                this.odbornyUtvarPZSField = value;
            }
        }
        
        public IdPZS PoskytovatelZS {
            get {
                return this.poskytovatelZSField;
            }
            set {
                this.poskytovatelZSField = value;
            }
        }
        
        public AIIIDVymennehoListku IDVymennehoListku {
            get {
                return this.iDVymennehoListkuField;
            }
            set {
                this.iDVymennehoListkuField = value;
            }
        }
        
        public AIIIDZaznamuVysetrenia IDZaznamuVysetrenia {
            get {
                return this.iDZaznamuVysetreniaField;
            }
            set {
                this.iDZaznamuVysetreniaField = value;
            }
        }
        
        public Odporucanie_Odpoved Odporucanie_Odpoved {
            get {
                return this.odporucanie_OdpovedField;
            }
            set {
                this.odporucanie_OdpovedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Odporucanie_OdpovedSpecified {
            get {
                return this.odporucanie_OdpovedFieldSpecified;
            }
            set {
                this.odporucanie_OdpovedFieldSpecified = value;
            }
        }
        
        public System.DateTime DatumVysetreniaOd {
            get {
                return this.datumVysetreniaOdField;
            }
            set {
                this.datumVysetreniaOdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumVysetreniaOdSpecified {
            get {
                return this.datumVysetreniaOdFieldSpecified;
            }
            set {
                this.datumVysetreniaOdFieldSpecified = value;
            }
        }
        
        public System.DateTime DatumVysetreniaDo {
            get {
                return this.datumVysetreniaDoField;
            }
            set {
                this.datumVysetreniaDoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumVysetreniaDoSpecified {
            get {
                return this.datumVysetreniaDoFieldSpecified;
            }
            set {
                this.datumVysetreniaDoFieldSpecified = value;
            }
        }
        
        public CVZdravotnickaOdbornost ZdravotnickaOdbornost {
            get {
                return this.zdravotnickaOdbornostField;
            }
            set {
                this.zdravotnickaOdbornostField = value;
            }
        }
        
        public Strankovanie_Metadata Strankovanie_Metadata {
            get {
                return this.strankovanie_MetadataField;
            }
            set {
                this.strankovanie_MetadataField = value;
            }
        }
        
        public Triedenie_VysetreniaPacienta Triedenie_Metadata {
            get {
                return this.triedenie_MetadataField;
            }
            set {
                this.triedenie_MetadataField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    public class ZoznamZaznamovOVysetreni {
        
        private ZaznamOVysetreni[] itemsField;

        private int celkovyPocetZaznamovField;
        
        public ZoznamZaznamovOVysetreni() {
            this.celkovyPocetZaznamovField = 0;
        }

        [System.Xml.Serialization.XmlElementAttribute("LekarskaPrepustaciaSprava", typeof(LekarskaPrepustaciaSprava))]
        [System.Xml.Serialization.XmlElementAttribute("ZaznamOOdbornomVysetreni", typeof(ZaznamOOdbornomVysetreni))]
        [System.Xml.Serialization.XmlElementAttribute("ZaznamOZobrazovacomVysetreni", typeof(ZaznamOZobrazovacomVysetreni))]
        public ZaznamOVysetreni[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int CelkovyPocetZaznamov {
            get {
                return this.celkovyPocetZaznamovField;
            }
            set {
                this.celkovyPocetZaznamovField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    public class IdZaznamuVysetrenia {
        
        private string externyIDVymennehoListkuField;

        private IdLekarskehoVysetrenia idLekarskehoVysetreniaField;
        
        public string ExternyIDVymennehoListku {
            get {
                return this.externyIDVymennehoListkuField;
            }
            set {
                this.externyIDVymennehoListkuField = value;
            }
        }
        
        public IdLekarskehoVysetrenia IdLekarskehoVysetrenia {
            get {
                return this.idLekarskehoVysetreniaField;
            }
            set {
                this.idLekarskehoVysetreniaField = value;
            }
        }
    }
}
