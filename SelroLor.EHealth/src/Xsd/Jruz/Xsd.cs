namespace SelroLor.EHealth.Xsd.Jruz {
    using SelroLor.EHealth.Xsd.SocialnePoistenie;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("DajPZS_Request", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public class DajPZS_Request {
        
        private IdPZS idPZSField;
        
        private IdZariadeniePZS idZariadeniePZSField;
        
        private Aktualnost_Metadata aktualnost_MetadataField;
        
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
        public IdZariadeniePZS IdZariadeniePZS {
            get {
                return this.idZariadeniePZSField;
            }
            set {
                this.idZariadeniePZSField = value;
            }
        }
        
        /// <remarks/>
        public Aktualnost_Metadata Aktualnost_Metadata {
            get {
                return this.aktualnost_MetadataField;
            }
            set {
                this.aktualnost_MetadataField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("DajZP_Request", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public class DajZP_Request {
        
        private IdPobockaZP idPobockaZPField;
        
        private IdZP idZPField;
        
        private Aktualnost_Metadata aktualnost_MetadataField;
        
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
        public IdZP IdZP {
            get {
                return this.idZPField;
            }
            set {
                this.idZPField = value;
            }
        }
        
        /// <remarks/>
        public Aktualnost_Metadata Aktualnost_Metadata {
            get {
                return this.aktualnost_MetadataField;
            }
            set {
                this.aktualnost_MetadataField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("VyhladajZP_Kriteria", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public class VyhladajZP_Kriteria {
        
        private string kodZPField;
        
        private string nazovZPField;
        
        private string kodPobockyZPField;
        
        private string nazovPobockyZPField;
        
        private IdZP iDZdrPoiField;
        
        private IdPobockaZP iDPobockaZdrPoiField;
        
        /// <remarks/>
        public string KodZP {
            get {
                return this.kodZPField;
            }
            set {
                this.kodZPField = value;
            }
        }
        
        /// <remarks/>
        public string NazovZP {
            get {
                return this.nazovZPField;
            }
            set {
                this.nazovZPField = value;
            }
        }
        
        /// <remarks/>
        public string KodPobockyZP {
            get {
                return this.kodPobockyZPField;
            }
            set {
                this.kodPobockyZPField = value;
            }
        }
        
        /// <remarks/>
        public string NazovPobockyZP {
            get {
                return this.nazovPobockyZPField;
            }
            set {
                this.nazovPobockyZPField = value;
            }
        }
        
        /// <remarks/>
        public IdZP IDZdrPoi {
            get {
                return this.iDZdrPoiField;
            }
            set {
                this.iDZdrPoiField = value;
            }
        }
        
        /// <remarks/>
        public IdPobockaZP IDPobockaZdrPoi {
            get {
                return this.iDPobockaZdrPoiField;
            }
            set {
                this.iDPobockaZdrPoiField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("OverVztahOUPZSaZPr_Request", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public class OverVztahOUPZSaZPr_Request {
        
        private IdPZS idPZSField;
        
        private IdZPr idZPrField;
        
        private IdOUPZS idOUPZSField;
        
        private IdPolozkaCiselnikaPovolaniaZPr idPovolanieZPrField;
        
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
        public IdZPr IdZPr {
            get {
                return this.idZPrField;
            }
            set {
                this.idZPrField = value;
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
        public IdPolozkaCiselnikaPovolaniaZPr IdPovolanieZPr {
            get {
                return this.idPovolanieZPrField;
            }
            set {
                this.idPovolanieZPrField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("VyhladajZPr_Kriteria", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public class VyhladajZPr_Kriteria {
        
        private string kodLekaraField;
        
        private string kodOUPZSField;
        
        private string menoField;
        
        private string priezviskoField;
        
        private string obecField;
        
        private IdZPr idZPrField;
        
        private IdPolozkaCiselnikaOdborneZameranieOU odborneZameranieOUField;
        
        private IdPolozkaCiselnikaZdravotnickaOdbornost zdravotnickaOdbornostField;
        
        /// <remarks/>
        public string kodLekara {
            get {
                return this.kodLekaraField;
            }
            set {
                this.kodLekaraField = value;
            }
        }
        
        /// <remarks/>
        public string kodOUPZS {
            get {
                return this.kodOUPZSField;
            }
            set {
                this.kodOUPZSField = value;
            }
        }
        
        /// <remarks/>
        public string meno {
            get {
                return this.menoField;
            }
            set {
                this.menoField = value;
            }
        }
        
        /// <remarks/>
        public string priezvisko {
            get {
                return this.priezviskoField;
            }
            set {
                this.priezviskoField = value;
            }
        }
        
        /// <remarks/>
        public string obec {
            get {
                return this.obecField;
            }
            set {
                this.obecField = value;
            }
        }
        
        /// <remarks/>
        public IdZPr IdZPr {
            get {
                return this.idZPrField;
            }
            set {
                this.idZPrField = value;
            }
        }
        
        /// <remarks/>
        public IdPolozkaCiselnikaOdborneZameranieOU odborneZameranieOU {
            get {
                return this.odborneZameranieOUField;
            }
            set {
                this.odborneZameranieOUField = value;
            }
        }
        
        /// <remarks/>
        public IdPolozkaCiselnikaZdravotnickaOdbornost ZdravotnickaOdbornost {
            get {
                return this.zdravotnickaOdbornostField;
            }
            set {
                this.zdravotnickaOdbornostField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("VyhladajPrZS_v2_Kriteria", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public class VyhladajPrZS_v2_Kriteria {
        
        private string menoField;
        
        private string priezviskoField;
        
        private IdentifikacnyPredmet_Kriteria identifikacnyPredmet_KriteriaField;
        
        private ID idField;
        
        /// <remarks/>
        public string Meno {
            get {
                return this.menoField;
            }
            set {
                this.menoField = value;
            }
        }
        
        /// <remarks/>
        public string Priezvisko {
            get {
                return this.priezviskoField;
            }
            set {
                this.priezviskoField = value;
            }
        }
        
        /// <remarks/>
        public IdentifikacnyPredmet_Kriteria IdentifikacnyPredmet_Kriteria {
            get {
                return this.identifikacnyPredmet_KriteriaField;
            }
            set {
                this.identifikacnyPredmet_KriteriaField = value;
            }
        }
        
        /// <remarks/>
        public ID ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("VyhladajOckovaciKalendar_Kriteria", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public class VyhladajOckovaciKalendar_Kriteria {
        
        private int rokField;
        
        private bool rokFieldSpecified;
        
        private string nazovField;
        
        /// <remarks/>
        public int rok {
            get {
                return this.rokField;
            }
            set {
                this.rokField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rokSpecified {
            get {
                return this.rokFieldSpecified;
            }
            set {
                this.rokFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string nazov {
            get {
                return this.nazovField;
            }
            set {
                this.nazovField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("VyhladajReferencnuSkupinu_Kriteria", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public class VyhladajReferencnuSkupinu_Kriteria {
        
        private string aTCField;
        
        private string nazovField;
        
        private IdReferencnaSkupina idReferencnaSkupinaField;
        
        /// <remarks/>
        public string ATC {
            get {
                return this.aTCField;
            }
            set {
                this.aTCField = value;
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
        public IdReferencnaSkupina IdReferencnaSkupina {
            get {
                return this.idReferencnaSkupinaField;
            }
            set {
                this.idReferencnaSkupinaField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("VyhladajLiek_Kriteria", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public class VyhladajLiek_Kriteria {
        
        private string aTCField;
        
        private string kodSuklField;
        
        private string nazovField;
        
        private IdLiek idLiekField;
        
        /// <remarks/>
        public string ATC {
            get {
                return this.aTCField;
            }
            set {
                this.aTCField = value;
            }
        }
        
        /// <remarks/>
        public string KodSukl {
            get {
                return this.kodSuklField;
            }
            set {
                this.kodSuklField = value;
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
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("VyhladajLiek_Request", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public class VyhladajLiek_Request {
        
        private int strankaField;
        
        private VyhladajLiek_Kriteria vyhladajLiek_KriteriaField;
        
        private Strankovanie_Metadata strankovanie_MetadataField;
        
        /// <remarks/>
        public int stranka {
            get {
                return this.strankaField;
            }
            set {
                this.strankaField = value;
            }
        }
        
        /// <remarks/>
        public VyhladajLiek_Kriteria VyhladajLiek_Kriteria {
            get {
                return this.vyhladajLiek_KriteriaField;
            }
            set {
                this.vyhladajLiek_KriteriaField = value;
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
}
