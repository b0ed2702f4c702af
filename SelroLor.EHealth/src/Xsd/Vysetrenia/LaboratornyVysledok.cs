namespace SelroLor.EHealth.Xsd.Vysetrenia {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    public partial class LaboratornyVysledok {
        
        private IdPrjZS pacientField;
        
        private System.DateTime datumOdberuVzorkyField;
        
        private System.DateTime datumZaznameniaVysetreniaField;
        
        private IdPolozkaCiselnika typVzorkyField;
        
        private IdOUPZS vysetrenieVykonalOUPZSField;
        
        private IdOUPZS ziadatelOVysetrenieOUPZSField;
        
        private VysledokTestuAnon[] polozkyField;
        
        public IdPrjZS Pacient {
            get {
                return this.pacientField;
            }
            set {
                this.pacientField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumOdberuVzorky {
            get {
                return this.datumOdberuVzorkyField;
            }
            set {
                this.datumOdberuVzorkyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumZaznameniaVysetrenia {
            get {
                return this.datumZaznameniaVysetreniaField;
            }
            set {
                this.datumZaznameniaVysetreniaField = value;
            }
        }
        
        public IdPolozkaCiselnika TypVzorky {
            get {
                return this.typVzorkyField;
            }
            set {
                this.typVzorkyField = value;
            }
        }
        
        public IdOUPZS VysetrenieVykonalOUPZS {
            get {
                return this.vysetrenieVykonalOUPZSField;
            }
            set {
                this.vysetrenieVykonalOUPZSField = value;
            }
        }
        
        public IdOUPZS ZiadatelOVysetrenieOUPZS {
            get {
                return this.ziadatelOVysetrenieOUPZSField;
            }
            set {
                this.ziadatelOVysetrenieOUPZSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Polozky")]
        public VysledokTestuAnon[] Polozky {
            get {
                return this.polozkyField;
            }
            set {
                this.polozkyField = value;
            }
        }
    }
}
