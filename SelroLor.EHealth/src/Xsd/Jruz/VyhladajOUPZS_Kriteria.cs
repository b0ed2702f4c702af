#pragma warning disable 1591

namespace SelroLor.EHealth.Xsd.Jruz {
    using SelroLor.EHealth.Xsd.SocialnePoistenie;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("VyhladajOUPZS_Kriteria", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public class VyhladajOUPZS_Kriteria {
        
        private string nazovPZSField;
        
        private string kodOUPZSField;
        
        private string nazovOUPZSField;
        
        private string kodLekaraField;
        
        private string municipalityField;
        
        private string countyCVField;
        
        private string regionCVField;
        
        private string municipalityCVField;
        
        private IdPolozkaCiselnikaDruhUtvaru druhUtvaruField;
        
        private IdOUPZS idOUPZSField;
        
        private IdPZS idPZSField;
        
        private IdPolozkaCiselnikaOdborneZameranieOU odborneZameranieOUField;
        
        private string fulltextNazovField;
        
        /// <remarks/>
        public string NazovPZS {
            get {
                return this.nazovPZSField;
            }
            set {
                this.nazovPZSField = value;
            }
        }
        
        /// <remarks/>
        public string KodOUPZS {
            get {
                return this.kodOUPZSField;
            }
            set {
                this.kodOUPZSField = value;
            }
        }
        
        /// <remarks/>
        public string NazovOUPZS {
            get {
                return this.nazovOUPZSField;
            }
            set {
                this.nazovOUPZSField = value;
            }
        }
        
        /// <remarks/>
        public string KodLekara {
            get {
                return this.kodLekaraField;
            }
            set {
                this.kodLekaraField = value;
            }
        }
        
        /// <remarks/>
        public string Municipality {
            get {
                return this.municipalityField;
            }
            set {
                this.municipalityField = value;
            }
        }
        
        /// <remarks/>
        public string CountyCV {
            get {
                return this.countyCVField;
            }
            set {
                this.countyCVField = value;
            }
        }
        
        /// <remarks/>
        public string RegionCV {
            get {
                return this.regionCVField;
            }
            set {
                this.regionCVField = value;
            }
        }
        
        /// <remarks/>
        public string MunicipalityCV {
            get {
                return this.municipalityCVField;
            }
            set {
                this.municipalityCVField = value;
            }
        }
        
        /// <remarks/>
        public IdPolozkaCiselnikaDruhUtvaru DruhUtvaru {
            get {
                return this.druhUtvaruField;
            }
            set {
                this.druhUtvaruField = value;
            }
        }
        
        /// <remarks/>
        public IdOUPZS IdOUPZS {
            get {
                return this.idOUPZSField;
            }
            set {
                this.idOUPZSField = value;
            }
        }
        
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
        public IdPolozkaCiselnikaOdborneZameranieOU OdborneZameranieOU {
            get {
                return this.odborneZameranieOUField;
            }
            set {
                this.odborneZameranieOUField = value;
            }
        }
        
        /// <remarks/>
        public string FulltextNazov {
            get {
                return this.fulltextNazovField;
            }
            set {
                this.fulltextNazovField = value;
            }
        }
    }
}

#pragma warning restore 1591
