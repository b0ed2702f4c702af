namespace SelroLor.EHealth.Xsd.Dpn {
    using System.Xml.Serialization;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute("IdLaboratornaVzorkaCriteria", Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    public partial class IdLaboratornaVzorkaCriteria {
        
        private IdLaboratornaVzorka idLaboratornaVzorkaField;
        
        private string eXIdLaboratornaVzorkaField;
        
        public IdLaboratornaVzorka IdLaboratornaVzorka {
            get {
                return this.idLaboratornaVzorkaField;
            }
            set {
                this.idLaboratornaVzorkaField = value;
            }
        }
        
        public string EXIdLaboratornaVzorka {
            get {
                return this.eXIdLaboratornaVzorkaField;
            }
            set {
                this.eXIdLaboratornaVzorkaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute("IdZaznamOOckovani", Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    public partial class IdZaznamOOckovani : II {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute("IdPripomenutieOckovania", Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    public partial class IdPripomenutieOckovania : II {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute("IdPripomenutiePreventivnejPrehliadky", Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    public partial class IdPripomenutiePreventivnejPrehliadky : II {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute("IdZaznamOZobrazovacomVysetreni", Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    public partial class IdZaznamOZobrazovacomVysetreni : II {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute("IdZaznamOOdbornomVysetreni", Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    public partial class IdZaznamOOdbornomVysetreni : II {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute("IdLekarskaPrepustaciaSprava", Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    public partial class IdLekarskaPrepustaciaSprava : II {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute("IdLekarskehoVysetrenia", Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    public partial class IdLekarskehoVysetrenia : II {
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
    [System.Xml.Serialization.XmlRootAttribute("IdPotvrdeniaDPN", Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    public partial class IdPotvrdeniaDPN : II {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute("Strankovanie_Metadata", Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    public partial class Strankovanie_Metadata {
        
        private int velkostStrankyField;
        
        private int indexField;
        
        public int VelkostStranky {
            get {
                return this.velkostStrankyField;
            }
            set {
                this.velkostStrankyField = value;
            }
        }
        
        public int Index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute("VyhladajPotvrdenieDPN_Criteria", Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    public partial class VyhladajPotvrdenieDPN_Criteria {
        
        private IdPrjZS pacientField;
        
        private IdPotvrdeniaDPN idPotvrdeniaDPNField;
        
        private bool bezKoncaPlatnostiField;
        
        private bool bezKoncaPlatnostiFieldSpecified;
        
        private System.DateTime datumVznikuZaznamuOdField;
        
        private bool datumVznikuZaznamuOdFieldSpecified;
        
        private System.DateTime datumVznikuZaznamuDoField;
        
        private bool datumVznikuZaznamuDoFieldSpecified;
        
        private System.DateTime koniecPlatnostiOdField;
        
        private bool koniecPlatnostiOdFieldSpecified;
        
        private System.DateTime koniecPlatnostiDoField;
        
        private bool koniecPlatnostiDoFieldSpecified;
        
        private AIIComHealthcareFacility odbornyUtvarField;
        
        private AIIIdentifikaciaZPrac zdravotnickyPracovnikField;
        
        private System.DateTime zaciatokPlatnostiOdField;
        
        private bool zaciatokPlatnostiOdFieldSpecified;
        
        private System.DateTime zaciatokPlatnostiDoField;
        
        private bool zaciatokPlatnostiDoFieldSpecified;
        
        private bool ajStornovaneZaznamyField;
        
        private bool ajStornovaneZaznamyFieldSpecified;
        
        private Strankovanie_Metadata strankovanie_MetadataField;
        
        private Triedenie_Metada_DPN triedenie_MetadataField;
        
        public IdPrjZS Pacient {
            get {
                return this.pacientField;
            }
            set {
                this.pacientField = value;
            }
        }
        
        public IdPotvrdeniaDPN IdPotvrdeniaDPN {
            get {
                return this.idPotvrdeniaDPNField;
            }
            set {
                this.idPotvrdeniaDPNField = value;
            }
        }
        
        public bool BezKoncaPlatnosti {
            get {
                return this.bezKoncaPlatnostiField;
            }
            set {
                this.bezKoncaPlatnostiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BezKoncaPlatnostiSpecified {
            get {
                return this.bezKoncaPlatnostiFieldSpecified;
            }
            set {
                this.bezKoncaPlatnostiFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumVznikuZaznamuOd {
            get {
                return this.datumVznikuZaznamuOdField;
            }
            set {
                this.datumVznikuZaznamuOdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumVznikuZaznamuOdSpecified {
            get {
                return this.datumVznikuZaznamuOdFieldSpecified;
            }
            set {
                this.datumVznikuZaznamuOdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumVznikuZaznamuDo {
            get {
                return this.datumVznikuZaznamuDoField;
            }
            set {
                this.datumVznikuZaznamuDoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumVznikuZaznamuDoSpecified {
            get {
                return this.datumVznikuZaznamuDoFieldSpecified;
            }
            set {
                this.datumVznikuZaznamuDoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime KoniecPlatnostiOd {
            get {
                return this.koniecPlatnostiOdField;
            }
            set {
                this.koniecPlatnostiOdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KoniecPlatnostiOdSpecified {
            get {
                return this.koniecPlatnostiOdFieldSpecified;
            }
            set {
                this.koniecPlatnostiOdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime KoniecPlatnostiDo {
            get {
                return this.koniecPlatnostiDoField;
            }
            set {
                this.koniecPlatnostiDoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KoniecPlatnostiDoSpecified {
            get {
                return this.koniecPlatnostiDoFieldSpecified;
            }
            set {
                this.koniecPlatnostiDoFieldSpecified = value;
            }
        }
        
        public AIIComHealthcareFacility OdbornyUtvar {
            get {
                return this.odbornyUtvarField;
            }
            set {
                this.odbornyUtvarField = value;
            }
        }
        
        public AIIIdentifikaciaZPrac ZdravotnickyPracovnik {
            get {
                return this.zdravotnickyPracovnikField;
            }
            set {
                this.zdravotnickyPracovnikField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ZaciatokPlatnostiOd {
            get {
                return this.zaciatokPlatnostiOdField;
            }
            set {
                this.zaciatokPlatnostiOdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZaciatokPlatnostiOdSpecified {
            get {
                return this.zaciatokPlatnostiOdFieldSpecified;
            }
            set {
                this.zaciatokPlatnostiOdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ZaciatokPlatnostiDo {
            get {
                return this.zaciatokPlatnostiDoField;
            }
            set {
                this.zaciatokPlatnostiDoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZaciatokPlatnostiDoSpecified {
            get {
                return this.zaciatokPlatnostiDoFieldSpecified;
            }
            set {
                this.zaciatokPlatnostiDoFieldSpecified = value;
            }
        }
        
        public bool AjStornovaneZaznamy {
            get {
                return this.ajStornovaneZaznamyField;
            }
            set {
                this.ajStornovaneZaznamyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AjStornovaneZaznamySpecified {
            get {
                return this.ajStornovaneZaznamyFieldSpecified;
            }
            set {
                this.ajStornovaneZaznamyFieldSpecified = value;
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
        
        public Triedenie_Metada_DPN Triedenie_Metadata {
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
    [System.Xml.Serialization.XmlRootAttribute("VyhladajHistoriuPotvrdeniaDPN_v1_Request", Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    public partial class VyhladajHistoriuPotvrdeniaDPN_v1_Request {
        
        private IdPrjZS pacientField;
        
        private IdPotvrdeniaDPN idPotvrdeniaDPNField;
        
        private Strankovanie_Metadata strankovanie_MetadataField;
        
        private Triedenie_Metada_DPN triedenie_MetadataField;
        
        public IdPrjZS Pacient {
            get {
                return this.pacientField;
            }
            set {
                this.pacientField = value;
            }
        }
        
        public IdPotvrdeniaDPN IdPotvrdeniaDPN {
            get {
                return this.idPotvrdeniaDPNField;
            }
            set {
                this.idPotvrdeniaDPNField = value;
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
        
        public Triedenie_Metada_DPN Triedenie_Metadata {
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
    [System.Xml.Serialization.XmlRootAttribute("VyhladajPotvrdenieDPN_EZKO_Request", Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    public partial class VyhladajPotvrdenieDPN_EZKO_Request {
        
        private IdPrjZS pacientField;
        
        private IdPotvrdeniaDPN idPotvrdeniaDPNField;
        
        private System.DateTime koniecPlatnostiOdField;
        
        private bool koniecPlatnostiOdFieldSpecified;
        
        private System.DateTime koniecPlatnostiDoField;
        
        private bool koniecPlatnostiDoFieldSpecified;
        
        private string stavField;
        
        private bool stavFieldSpecified;
        
        private System.DateTime zaciatokPlatnostiOdField;
        
        private bool zaciatokPlatnostiOdFieldSpecified;
        
        private System.DateTime zaciatokPlatnostiDoField;
        
        private bool zaciatokPlatnostiDoFieldSpecified;
        
        private bool ajStornovaneZaznamyField;
        
        private bool ajStornovaneZaznamyFieldSpecified;
        
        private Strankovanie_Metadata strankovanie_MetadataField;
        
        private VyhladajPotvrdenieDPN_EZKO_RequestTriedenie_Metadata triedenie_MetadataField;
        
        public IdPrjZS Pacient {
            get {
                return this.pacientField;
            }
            set {
                this.pacientField = value;
            }
        }
        
        public IdPotvrdeniaDPN IdPotvrdeniaDPN {
            get {
                return this.idPotvrdeniaDPNField;
            }
            set {
                this.idPotvrdeniaDPNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime KoniecPlatnostiOd {
            get {
                return this.koniecPlatnostiOdField;
            }
            set {
                this.koniecPlatnostiOdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KoniecPlatnostiOdSpecified {
            get {
                return this.koniecPlatnostiOdFieldSpecified;
            }
            set {
                this.koniecPlatnostiOdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime KoniecPlatnostiDo {
            get {
                return this.koniecPlatnostiDoField;
            }
            set {
                this.koniecPlatnostiDoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KoniecPlatnostiDoSpecified {
            get {
                return this.koniecPlatnostiDoFieldSpecified;
            }
            set {
                this.koniecPlatnostiDoFieldSpecified = value;
            }
        }
        
        public string Stav {
            get {
                return this.stavField;
            }
            set {
                this.stavField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StavSpecified {
            get {
                return this.stavFieldSpecified;
            }
            set {
                this.stavFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ZaciatokPlatnostiOd {
            get {
                return this.zaciatokPlatnostiOdField;
            }
            set {
                this.zaciatokPlatnostiOdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZaciatokPlatnostiOdSpecified {
            get {
                return this.zaciatokPlatnostiOdFieldSpecified;
            }
            set {
                this.zaciatokPlatnostiOdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ZaciatokPlatnostiDo {
            get {
                return this.zaciatokPlatnostiDoField;
            }
            set {
                this.zaciatokPlatnostiDoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZaciatokPlatnostiDoSpecified {
            get {
                return this.zaciatokPlatnostiDoFieldSpecified;
            }
            set {
                this.zaciatokPlatnostiDoFieldSpecified = value;
            }
        }
        
        public bool AjStornovaneZaznamy {
            get {
                return this.ajStornovaneZaznamyField;
            }
            set {
                this.ajStornovaneZaznamyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AjStornovaneZaznamySpecified {
            get {
                return this.ajStornovaneZaznamyFieldSpecified;
            }
            set {
                this.ajStornovaneZaznamyFieldSpecified = value;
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
        
        public VyhladajPotvrdenieDPN_EZKO_RequestTriedenie_Metadata Triedenie_Metadata {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://eHealth.gov.sk/Allocation/v1")]
    public partial class VyhladajPotvrdenieDPN_EZKO_RequestTriedenie_Metadata : Triedenie_Metadata {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute("IdentifikatorPotvrdeniaDPN", Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    public partial class IdentifikatorPotvrdeniaDPN {
        
        private IdPotvrdeniaDPN idPotvrdeniaDPNField;
        
        private IdPrjZS pacientField;
        
        public IdPotvrdeniaDPN IdPotvrdeniaDPN {
            get {
                return this.idPotvrdeniaDPNField;
            }
            set {
                this.idPotvrdeniaDPNField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkPersonalDataManagement/v1")]
    [System.Xml.Serialization.XmlRootAttribute("Kontakt", Namespace="http://eHealth.gov.sk/EzkPersonalDataManagement/v1", IsNullable=true)]
    public partial class Kontakt {
        
        private string telefonickyKontaktField;
        
        public string TelefonickyKontakt {
            get {
                return this.telefonickyKontaktField;
            }
            set {
                this.telefonickyKontaktField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkPersonalDataManagement/v1")]
    [System.Xml.Serialization.XmlRootAttribute("PobytVCasePraceneschopnosti", Namespace="http://eHealth.gov.sk/EzkPersonalDataManagement/v1", IsNullable=false)]
    public partial class PobytVCasePraceneschopnosti {
        
        private string poschodieField;
        
        private string cisloBytuField;
        
        private string poznamkaField;
        
        private PobytVCasePraceneschopnostiAdresa adresaField;

        private System.DateTime datumPlatnostiOdField;

        private bool datumPlatnostiOdFieldSpecified;

        public string Poschodie {
            get {
                return this.poschodieField;
            }
            set {
                this.poschodieField = value;
            }
        }
        
        public string CisloBytu {
            get {
                return this.cisloBytuField;
            }
            set {
                this.cisloBytuField = value;
            }
        }
        
        public string Poznamka {
            get {
                return this.poznamkaField;
            }
            set {
                this.poznamkaField = value;
            }
        }
        
        public PobytVCasePraceneschopnostiAdresa Adresa {
            get {
                return this.adresaField;
            }
            set {
                this.adresaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumPlatnostiOd {
            get {
                return this.datumPlatnostiOdField;
            }
            set {
                this.datumPlatnostiOdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumPlatnostiOdSpecified {
            get {
                return this.datumPlatnostiOdFieldSpecified;
            }
            set {
                this.datumPlatnostiOdFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://eHealth.gov.sk/EzkPersonalDataManagement/v1")]
    public partial class PobytVCasePraceneschopnostiAdresa {
        
        private string krajinaField;
        
        private string mestoField;
        
        private string ulicaField;
        
        private string popisneCisloField;
        
        private string orientacneCisloField;
        
        private string pscField;
        
        public string Krajina {
            get {
                return this.krajinaField;
            }
            set {
                this.krajinaField = value;
            }
        }
        
        public string Mesto {
            get {
                return this.mestoField;
            }
            set {
                this.mestoField = value;
            }
        }
        
        public string Ulica {
            get {
                return this.ulicaField;
            }
            set {
                this.ulicaField = value;
            }
        }
        
        public string PopisneCislo {
            get {
                return this.popisneCisloField;
            }
            set {
                this.popisneCisloField = value;
            }
        }
        
        public string OrientacneCislo {
            get {
                return this.orientacneCisloField;
            }
            set {
                this.orientacneCisloField = value;
            }
        }
        
        public string Psc {
            get {
                return this.pscField;
            }
            set {
                this.pscField = value;
            }
        }
    }
}
