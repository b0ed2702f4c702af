namespace SelroLor.EHealth.Xsd.Vysetrenia {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    public partial class VyhladajRestrikcieZaznamovPSURequest {
        
        private IdPrjZS idPrjZSField;
        
        private AIIIDZaznamuVysetrenia idZaznamuField;
        
        private System.DateTime datumRestrikcieField;
        
        private bool datumRestrikcieFieldSpecified;
        
        private Strankovanie_Metadata strankovanie_MetadataField;
        
        /// <remarks/>
        public IdPrjZS IdPrjZS {
            get {
                return this.idPrjZSField;
            }
            set {
                this.idPrjZSField = value;
            }
        }
        
        /// <remarks/>
        public AIIIDZaznamuVysetrenia IdZaznamu {
            get {
                return this.idZaznamuField;
            }
            set {
                this.idZaznamuField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DatumRestrikcie {
            get {
                return this.datumRestrikcieField;
            }
            set {
                this.datumRestrikcieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumRestrikcieSpecified {
            get {
                return this.datumRestrikcieFieldSpecified;
            }
            set {
                this.datumRestrikcieFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public Strankovanie_Metadata Strankovanie_Metadata {
            get {
                return this.strankovanie_MetadataField;
            }
            set {
                this.strankovanie_MetadataField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    public partial class VyhladajRestrikcieZaznamovPSUResponse {
        
        private RestrikciaZaznamuPrePSU[] restrikciaZaznamuPrePSUField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RestrikciaZaznamuPrePSU")]
        public RestrikciaZaznamuPrePSU[] RestrikciaZaznamuPrePSU {
            get {
                return this.restrikciaZaznamuPrePSUField;
            }
            set {
                this.restrikciaZaznamuPrePSUField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute("DajPotvrdeniePrePPN_v1_Request", Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    public partial class DajPotvrdeniePrePPN_v1_Request {
        
        private IdPrjZS pacientField;
        
        private System.DateTime datumPoroduField;
        
        /// <remarks/>
        public IdPrjZS Pacient {
            get {
                return this.pacientField;
            }
            set {
                this.pacientField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumPorodu {
            get {
                return this.datumPoroduField;
            }
            set {
                this.datumPoroduField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute("DajPotvrdeniePrePPN_v1_Response", Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    public partial class DajPotvrdeniePrePPN_v1_Response {
        
        private System.DateTime datumPoroduField;
        
        private int poradiePoroduField;
        
        private bool poradiePoroduFieldSpecified;
        
        private bool prehliadkyField;
        
        private bool prehliadkyFieldSpecified;
        
        private bool ukoncenieVRozporeField;
        
        private bool ukoncenieVRozporeFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumPorodu {
            get {
                return this.datumPoroduField;
            }
            set {
                this.datumPoroduField = value;
            }
        }
        
        /// <remarks/>
        public int PoradiePorodu {
            get {
                return this.poradiePoroduField;
            }
            set {
                this.poradiePoroduField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PoradiePoroduSpecified {
            get {
                return this.poradiePoroduFieldSpecified;
            }
            set {
                this.poradiePoroduFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool Prehliadky {
            get {
                return this.prehliadkyField;
            }
            set {
                this.prehliadkyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrehliadkySpecified {
            get {
                return this.prehliadkyFieldSpecified;
            }
            set {
                this.prehliadkyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool UkoncenieVRozpore {
            get {
                return this.ukoncenieVRozporeField;
            }
            set {
                this.ukoncenieVRozporeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UkoncenieVRozporeSpecified {
            get {
                return this.ukoncenieVRozporeFieldSpecified;
            }
            set {
                this.ukoncenieVRozporeFieldSpecified = value;
            }
        }
    }
}
