namespace SelroLor.EHealth.Xsd.Vysetrenia {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute("ZaznamOVysetreni", Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    public partial class ZaznamOVysetreniAnon {
        
        private IdZdrPrac autorField;
        
        private IdPrjZS pacientField;
        
        private IdLekarskehoVysetrenia idZaznamuField;
        
        private System.DateTime datumVysetreniaField;
        
        private bool datumVysetreniaFieldSpecified;
        
        private System.DateTime datumVznikuVysetreniaVNZISField;
        
        private IdOUPZS oUPZSField;
        
        private TypLekarskehoVysetreniaAnonEnum typVysetreniaField;
        
        private DiagnozaAnon[] diagnozaPriOdoslaniField;
        
        private DiagnostickyZaverAnon[] diagnostickyZaverField;
        
        private OdporucanieNaVysetrenieAnon[] odporucanieNaVysetrenieField;
        
        public IdZdrPrac Autor {
            get {
                return this.autorField;
            }
            set {
                this.autorField = value;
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
        
        public IdLekarskehoVysetrenia IdZaznamu {
            get {
                return this.idZaznamuField;
            }
            set {
                this.idZaznamuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumVznikuVysetreniaVNZIS {
            get {
                return this.datumVznikuVysetreniaVNZISField;
            }
            set {
                this.datumVznikuVysetreniaVNZISField = value;
            }
        }
        
        public IdOUPZS OUPZS {
            get {
                return this.oUPZSField;
            }
            set {
                this.oUPZSField = value;
            }
        }
        
        public TypLekarskehoVysetreniaAnonEnum TypVysetrenia {
            get {
                return this.typVysetreniaField;
            }
            set {
                this.typVysetreniaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DiagnozaPriOdoslani")]
        public DiagnozaAnon[] DiagnozaPriOdoslani {
            get {
                return this.diagnozaPriOdoslaniField;
            }
            set {
                this.diagnozaPriOdoslaniField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DiagnostickyZaver")]
        public DiagnostickyZaverAnon[] DiagnostickyZaver {
            get {
                return this.diagnostickyZaverField;
            }
            set {
                this.diagnostickyZaverField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OdporucanieNaVysetrenie")]
        public OdporucanieNaVysetrenieAnon[] OdporucanieNaVysetrenie {
            get {
                return this.odporucanieNaVysetrenieField;
            }
            set {
                this.odporucanieNaVysetrenieField = value;
            }
        }
    }
}
