namespace SelroLor.EHealth.Xsd.Vysetrenia {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    public class VyhladajZaznamyOVysetreniachPreZiadatela_v7_Request {
        
        private IdPrjZS pacientField;
        
        private string externyIDVymennehoListkuField;
        
        private Odporucanie_Odpoved odporucanie_OdpovedField;

        private Strankovanie_Metadata strankovanie_MetadataField;

        public IdPrjZS Pacient {
            get {
                return this.pacientField;
            }
            set {
                this.pacientField = value;
            }
        }
        
        public string ExternyIDVymennehoListku {
            get {
                return this.externyIDVymennehoListkuField;
            }
            set {
                this.externyIDVymennehoListkuField = value;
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

        public Strankovanie_Metadata Strankovanie_Metadata {
            get {
                return this.strankovanie_MetadataField;
            }
            set {
                this.strankovanie_MetadataField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    public class DajZakladneUdajeVLPreRezervaciu_Request {
        
        private IdPrjZS pacientField;

        private AIIExternyIDVymennehoListku externyIDVymennehoListkuField;

        private long iDVymennehoListkuField;

        private bool iDVymennehoListkuFieldSpecified;

        public IdPrjZS Pacient {
            get {
                return this.pacientField;
            }
            set {
                this.pacientField = value;
            }
        }
        
        public AIIExternyIDVymennehoListku ExternyIDVymennehoListku {
            get {
                return this.externyIDVymennehoListkuField;
            }
            set {
                this.externyIDVymennehoListkuField = value;
            }
        }
        
        public long IDVymennehoListku {
            get {
                return this.iDVymennehoListkuField;
            }
            set {
                this.iDVymennehoListkuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDVymennehoListkuSpecified {
            get {
                return this.iDVymennehoListkuFieldSpecified;
            }
            set {
                this.iDVymennehoListkuFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    public class DajZakladneUdajeVLPreRezervaciu_Response {
        
        private long iDVymennehoListkuField;
        
        private IdPrjZS pacientField;
        
        private System.DateTime platnostField;
        
        private ACV druhOUField;
        
        private ACV odborneZameranieOUField;
        
        private System.DateTime datumVytvoreniaField;
        
        private ACV urgentnostVysetreniaField;
        
        private string informaciaPrePacientaField;
        
        private string pozadovaneVysetrenieField;
        
        private IdZdrPrac idZdrPracField;
        
        private IdOUPZS idOUPZSField;
        
        public long IDVymennehoListku {
            get {
                return this.iDVymennehoListkuField;
            }
            set {
                this.iDVymennehoListkuField = value;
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
        
        public System.DateTime Platnost {
            get {
                return this.platnostField;
            }
            set {
                this.platnostField = value;
            }
        }
        
        public ACV DruhOU {
            get {
                return this.druhOUField;
            }
            set {
                this.druhOUField = value;
            }
        }
        
        public ACV OdborneZameranieOU {
            get {
                return this.odborneZameranieOUField;
            }
            set {
                this.odborneZameranieOUField = value;
            }
        }
        
        public System.DateTime DatumVytvorenia {
            get {
                return this.datumVytvoreniaField;
            }
            set {
                this.datumVytvoreniaField = value;
            }
        }
        
        public ACV UrgentnostVysetrenia {
            get {
                return this.urgentnostVysetreniaField;
            }
            set {
                this.urgentnostVysetreniaField = value;
            }
        }
        
        public string InformaciaPrePacienta {
            get {
                return this.informaciaPrePacientaField;
            }
            set {
                this.informaciaPrePacientaField = value;
            }
        }
        
        public string PozadovaneVysetrenie {
            get {
                return this.pozadovaneVysetrenieField;
            }
            set {
                this.pozadovaneVysetrenieField = value;
            }
        }
        
        public IdZdrPrac IdZdrPrac {
            get {
                return this.idZdrPracField;
            }
            set {
                this.idZdrPracField = value;
            }
        }
        
        public IdOUPZS IdOUPZS {
            get {
                return this.idOUPZSField;
            }
            set {
                this.idOUPZSField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    public class VyhladajMojeRestrikcieZaznamov_Request {
        
        private System.DateTime datumRestrikcieField;
        
        private IdPrjZS pacientField;
        
        private string[] typVysetreniaField;

        private Strankovanie_Metadata strankovanie_MetadataField;

        public System.DateTime DatumRestrikcie {
            get {
                return this.datumRestrikcieField;
            }
            set {
                this.datumRestrikcieField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("TypVysetrenia")]
        public string[] TypVysetrenia {
            get {
                return this.typVysetreniaField;
            }
            set {
                this.typVysetreniaField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    public class VyhladajMojeRestrikcieZaznamov_v2_Request {
        
        private System.DateTime datumRestrikcieField;
        
        private bool datumRestrikcieFieldSpecified;
        
        private AIIIDRestrikcieZaznamu idRestrikcieField;
        
        private bool idRestrikcieFieldSpecified;
        
        private AIIIDZaznamuVysetrenia idZaznamuField;
        
        private bool idZaznamuFieldSpecified;

        private IdPrjZS pacientField;
        
        private string[] typVysetreniaField;

        private Strankovanie_Metadata strankovanie_MetadataField;

        public System.DateTime DatumRestrikcie {
            get {
                return this.datumRestrikcieField;
            }
            set {
                this.datumRestrikcieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumRestrikcieSpecified {
            get {
                return this.datumRestrikcieFieldSpecified;
            }
            set {
                this.datumRestrikcieFieldSpecified = value;
            }
        }
        
        public AIIIDRestrikcieZaznamu IdRestrikcie {
            get {
                return this.idRestrikcieField;
            }
            set {
                this.idRestrikcieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdRestrikcieSpecified {
            get {
                return this.idRestrikcieFieldSpecified;
            }
            set {
                this.idRestrikcieFieldSpecified = value;
            }
        }
        
        public AIIIDZaznamuVysetrenia IdZaznamu {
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
        
        public IdPrjZS Pacient {
            get {
                return this.pacientField;
            }
            set {
                this.pacientField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TypVysetrenia")]
        public string[] TypVysetrenia {
            get {
                return this.typVysetreniaField;
            }
            set {
                this.typVysetreniaField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    public class VyhladajMojeRestrikcieZaznamov_Response {
        
        private RestrikciaZaznamu[] restrikciaZaznamuField;
        
        [System.Xml.Serialization.XmlElementAttribute("RestrikciaZaznamu")]
        public RestrikciaZaznamu[] RestrikciaZaznamu {
            get {
                return this.restrikciaZaznamuField;
            }
            set {
                this.restrikciaZaznamuField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    public class PrevezmiVymennyListok_Request {
        
        private IdPrjZS idPrjZSField;
        
        private AIIIDVymennehoListku iDVymennehoListkuField;
        
        public IdPrjZS IdPrjZS {
            get {
                return this.idPrjZSField;
            }
            set {
                this.idPrjZSField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    public class PrevezmiVymennyListok_Response {
        
        private System.DateTime datumDoField;
        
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
