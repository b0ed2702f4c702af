namespace SelroLor.EHealth.Xsd.Jruz {
    using SelroLor.EHealth.Xsd.SocialnePoistenie;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class DajUdajePrZSPreVyhodnotenieMPD_Response {
        
        private bool uhradenePoistneField;
        
        private System.DateTime pribliznyDatumNarodeniaField;
        
        private IdPolozkaCiselnikaSex sexField;
        
        private IdPolozkaCiselnikaExistencnyStav existencnyStavField;
        
        public bool UhradenePoistne {
            get {
                return this.uhradenePoistneField;
            }
            set {
                this.uhradenePoistneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime PribliznyDatumNarodenia {
            get {
                return this.pribliznyDatumNarodeniaField;
            }
            set {
                this.pribliznyDatumNarodeniaField = value;
            }
        }
        
        public IdPolozkaCiselnikaSex Sex {
            get {
                return this.sexField;
            }
            set {
                this.sexField = value;
            }
        }
        
        public IdPolozkaCiselnikaExistencnyStav ExistencnyStav {
            get {
                return this.existencnyStavField;
            }
            set {
                this.existencnyStavField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class DajCiselnik_Request {
        
        private DajCiselnik_Kriteria dajCiselnik_KriteriaField;
        
        private Strankovanie_Metadata strankovanie_MetadataField;
        
        private Aktualnost_Metadata aktualnost_MetadataField;
        
        public DajCiselnik_Kriteria DajCiselnik_Kriteria {
            get {
                return this.dajCiselnik_KriteriaField;
            }
            set {
                this.dajCiselnik_KriteriaField = value;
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
        
        public Aktualnost_Metadata Aktualnost_Metadata {
            get {
                return this.aktualnost_MetadataField;
            }
            set {
                this.aktualnost_MetadataField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class DajDavkuOsobneUdajePrZS_Kriteria {
        
        private DajDavkuOsobneUdajePrZS_Kriterium[] dajDavkuOsobneUdajePrZS_KriteriumField;
        
        private Strankovanie_Metadata strankovanie_MetadataField;
        
        [System.Xml.Serialization.XmlElementAttribute("DajDavkuOsobneUdajePrZS_Kriterium")]
        public DajDavkuOsobneUdajePrZS_Kriterium[] DajDavkuOsobneUdajePrZS_Kriterium {
            get {
                return this.dajDavkuOsobneUdajePrZS_KriteriumField;
            }
            set {
                this.dajDavkuOsobneUdajePrZS_KriteriumField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class DajDavkuOsobneUdajePrZS_Kriterium {
        
        private int poradieField;
        
        private IdPrZS idPrZSField;
        
        private Aktualnost_Metadata aktualnost_MetadataField;
        
        public int Poradie {
            get {
                return this.poradieField;
            }
            set {
                this.poradieField = value;
            }
        }
        
        public IdPrZS IdPrZS {
            get {
                return this.idPrZSField;
            }
            set {
                this.idPrZSField = value;
            }
        }
        
        public Aktualnost_Metadata Aktualnost_Metadata {
            get {
                return this.aktualnost_MetadataField;
            }
            set {
                this.aktualnost_MetadataField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class DajZmenyPrZS_Request {
        
        private Aktualnost_Metadata aktualnost_MetadataField;
        
        private Strankovanie_Metadata strankovanie_MetadataField;
        
        private IdPrZS[] idPrZSField;
        
        public Aktualnost_Metadata Aktualnost_Metadata {
            get {
                return this.aktualnost_MetadataField;
            }
            set {
                this.aktualnost_MetadataField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("IdPrZS")]
        public IdPrZS[] IdPrZS {
            get {
                return this.idPrZSField;
            }
            set {
                this.idPrZSField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class OverExistenciuEIIdentifikacnehoPredmetu_v2_Kriteria {
        
        private IdPolozkaCiselnikaTypIdentifikacnehoPredmetu[] typEIDPredmetuField;
        
        private IdPrZS idPrZSField;
        
        [System.Xml.Serialization.XmlElementAttribute("TypEIDPredmetu")]
        public IdPolozkaCiselnikaTypIdentifikacnehoPredmetu[] TypEIDPredmetu {
            get {
                return this.typEIDPredmetuField;
            }
            set {
                this.typEIDPredmetuField = value;
            }
        }
        
        public IdPrZS IdPrZS {
            get {
                return this.idPrZSField;
            }
            set {
                this.idPrZSField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class MaPrZSVyplnenyDatumUmrtia_v2_Kriteria {
        
        private System.DateTime datumField;
        
        private IdPrZS idPrZSField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime Datum {
            get {
                return this.datumField;
            }
            set {
                this.datumField = value;
            }
        }
        
        public IdPrZS IdPrZS {
            get {
                return this.idPrZSField;
            }
            set {
                this.idPrZSField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class OverZmluvnehoLekaraPrZS_v2_Request {
        
        private Aktualnost_Metadata aktualnost_MetadataField;
        
        private IdPrZS idPrZSField;
        
        private IdZPr idZPrField;
        
        private IdOUPZS idOUPZSField;
        
        private IdPolozkaCiselnikaZdravotnickaOdbornost[] idPolozkaCiselnikaZdravotnickaOdbornostField;
        
        public Aktualnost_Metadata Aktualnost_Metadata {
            get {
                return this.aktualnost_MetadataField;
            }
            set {
                this.aktualnost_MetadataField = value;
            }
        }
        
        public IdPrZS IdPrZS {
            get {
                return this.idPrZSField;
            }
            set {
                this.idPrZSField = value;
            }
        }
        
        public IdZPr IdZPr {
            get {
                return this.idZPrField;
            }
            set {
                this.idZPrField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("IdPolozkaCiselnikaZdravotnickaOdbornost")]
        public IdPolozkaCiselnikaZdravotnickaOdbornost[] IdPolozkaCiselnikaZdravotnickaOdbornost {
            get {
                return this.idPolozkaCiselnikaZdravotnickaOdbornostField;
            }
            set {
                this.idPolozkaCiselnikaZdravotnickaOdbornostField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class DajZoznamIDPrZS_v2_Kriteria {
        
        private System.DateTime datumNarodeniaDoField;
        
        private bool datumNarodeniaDoFieldSpecified;
        
        private System.DateTime datumNarodeniaOdField;
        
        private bool datumNarodeniaOdFieldSpecified;
        
        private CV municipalityField;
        
        private CV countyField;
        
        private CV pohlavieField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumNarodeniaDo {
            get {
                return this.datumNarodeniaDoField;
            }
            set {
                this.datumNarodeniaDoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumNarodeniaDoSpecified {
            get {
                return this.datumNarodeniaDoFieldSpecified;
            }
            set {
                this.datumNarodeniaDoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumNarodeniaOd {
            get {
                return this.datumNarodeniaOdField;
            }
            set {
                this.datumNarodeniaOdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumNarodeniaOdSpecified {
            get {
                return this.datumNarodeniaOdFieldSpecified;
            }
            set {
                this.datumNarodeniaOdFieldSpecified = value;
            }
        }
        
        public CV Municipality {
            get {
                return this.municipalityField;
            }
            set {
                this.municipalityField = value;
            }
        }
        
        public CV County {
            get {
                return this.countyField;
            }
            set {
                this.countyField = value;
            }
        }
        
        public CV Pohlavie {
            get {
                return this.pohlavieField;
            }
            set {
                this.pohlavieField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class DajZoznamIDPrZS_v2_Request {
        
        private DajZoznamIDPrZS_v2_Kriteria dajZoznamIDPrZS_KriteriaField;
        
        private Strankovanie_Metadata strankovanie_MetadataField;
        
        private Aktualnost_Metadata aktualnost_MetadataField;
        
        public DajZoznamIDPrZS_v2_Kriteria DajZoznamIDPrZS_Kriteria {
            get {
                return this.dajZoznamIDPrZS_KriteriaField;
            }
            set {
                this.dajZoznamIDPrZS_KriteriaField = value;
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
        
        public Aktualnost_Metadata Aktualnost_Metadata {
            get {
                return this.aktualnost_MetadataField;
            }
            set {
                this.aktualnost_MetadataField = value;
            }
        }
    }
}
