namespace SelroLor.EHealth.Xsd.SocialnePoistenie {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("ZadaneInicialy", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public class ZadaneInicialy {
    
        private int indexField;
    
        private string zadaneIdField;
    
        private PersonName personNameField;
    
        /// <remarks/>
        public int Index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
            }
        }
    
        /// <remarks/>
        public string ZadaneId {
            get {
                return this.zadaneIdField;
            }
            set {
                this.zadaneIdField = value;
            }
        }
    
        /// <remarks/>
        public PersonName PersonName {
            get {
                return this.personNameField;
            }
            set {
                this.personNameField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("MapovanieId", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public class MapovanieId {
    
        private int indexField;
    
        private II idField;
    
        /// <remarks/>
        public int Index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
            }
        }
    
        /// <remarks/>
        public II Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("ATC_Kriteria", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public class ATC_Kriteria : PolozkaCiselnika_Kriteria {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("INN_Kriteria", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public class INN_Kriteria : PolozkaCiselnika_Kriteria {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("PoistenecSocialnehoPoistenia", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public class PoistenecSocialnehoPoistenia {
    
        private IdPrZS idPrZSField;
    
        private long iCKField;
    
        private string menoField;
    
        private string priezviskoField;
    
        private System.DateTime datumNarodeniaField;
    
        private string rodneCisloField;
    
        private long iFOField;
    
        private bool iFOFieldSpecified;
    
        /// <remarks/>
        public IdPrZS IdPrZS {
            get {
                return this.idPrZSField;
            }
            set {
                this.idPrZSField = value;
            }
        }
    
        /// <remarks/>
        public long ICK {
            get {
                return this.iCKField;
            }
            set {
                this.iCKField = value;
            }
        }
    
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumNarodenia {
            get {
                return this.datumNarodeniaField;
            }
            set {
                this.datumNarodeniaField = value;
            }
        }
    
        /// <remarks/>
        public string RodneCislo {
            get {
                return this.rodneCisloField;
            }
            set {
                this.rodneCisloField = value;
            }
        }
    
        /// <remarks/>
        public long IFO {
            get {
                return this.iFOField;
            }
            set {
                this.iFOField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IFOSpecified {
            get {
                return this.iFOFieldSpecified;
            }
            set {
                this.iFOFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("OdvadzatelSocialnehoPoistenia", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public class OdvadzatelSocialnehoPoistenia {
    
        private long vsField;
    
        private string nazovField;
    
        private string iCOField;
    
        private string dICField;
    
        /// <remarks/>
        public long VS {
            get {
                return this.vsField;
            }
            set {
                this.vsField = value;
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
        public string ICO {
            get {
                return this.iCOField;
            }
            set {
                this.iCOField = value;
            }
        }
    
        /// <remarks/>
        public string DIC {
            get {
                return this.dICField;
            }
            set {
                this.dICField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("SocialnePoistenie", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public class SocialnePoistenie {
    
        private IdSocialnePoistenie idSocialnePoistenieField;
    
        private long iCRField;
    
        private string typRoleField;
    
        private System.DateTime datumRoleOdField;
    
        private System.DateTime datumRoleDoField;
    
        private bool datumRoleDoFieldSpecified;
    
        private bool priznakStornoField;
    
        private PoistenecSocialnehoPoistenia poistenecField;
    
        private OdvadzatelSocialnehoPoistenia odvadzatelField;
    
        /// <remarks/>
        public IdSocialnePoistenie IdSocialnePoistenie {
            get {
                return this.idSocialnePoistenieField;
            }
            set {
                this.idSocialnePoistenieField = value;
            }
        }
    
        /// <remarks/>
        public long ICR {
            get {
                return this.iCRField;
            }
            set {
                this.iCRField = value;
            }
        }
    
        /// <remarks/>
        public string TypRole {
            get {
                return this.typRoleField;
            }
            set {
                this.typRoleField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumRoleOd {
            get {
                return this.datumRoleOdField;
            }
            set {
                this.datumRoleOdField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumRoleDo {
            get {
                return this.datumRoleDoField;
            }
            set {
                this.datumRoleDoField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumRoleDoSpecified {
            get {
                return this.datumRoleDoFieldSpecified;
            }
            set {
                this.datumRoleDoFieldSpecified = value;
            }
        }
    
        /// <remarks/>
        public bool PriznakStorno {
            get {
                return this.priznakStornoField;
            }
            set {
                this.priznakStornoField = value;
            }
        }
    
        /// <remarks/>
        public PoistenecSocialnehoPoistenia Poistenec {
            get {
                return this.poistenecField;
            }
            set {
                this.poistenecField = value;
            }
        }
    
        /// <remarks/>
        public OdvadzatelSocialnehoPoistenia Odvadzatel {
            get {
                return this.odvadzatelField;
            }
            set {
                this.odvadzatelField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("Poistenie", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public class Poistenie {
    
        private IdSocialnePoistenie idSocialnePoistenieField;
    
        private long iCRField;
    
        private string typRoleField;
    
        private System.DateTime platnostOdField;
    
        private System.DateTime platnostDoField;
    
        private bool platnostDoFieldSpecified;
    
        private OdvadzatelSocialnehoPoistenia odvadzatelField;
    
        /// <remarks/>
        public IdSocialnePoistenie IdSocialnePoistenie {
            get {
                return this.idSocialnePoistenieField;
            }
            set {
                this.idSocialnePoistenieField = value;
            }
        }
    
        /// <remarks/>
        public long ICR {
            get {
                return this.iCRField;
            }
            set {
                this.iCRField = value;
            }
        }
    
        /// <remarks/>
        public string TypRole {
            get {
                return this.typRoleField;
            }
            set {
                this.typRoleField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime PlatnostOd {
            get {
                return this.platnostOdField;
            }
            set {
                this.platnostOdField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime PlatnostDo {
            get {
                return this.platnostDoField;
            }
            set {
                this.platnostDoField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PlatnostDoSpecified {
            get {
                return this.platnostDoFieldSpecified;
            }
            set {
                this.platnostDoFieldSpecified = value;
            }
        }
    
        /// <remarks/>
        public OdvadzatelSocialnehoPoistenia Odvadzatel {
            get {
                return this.odvadzatelField;
            }
            set {
                this.odvadzatelField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public class DajPoistenieSP_Request {
    
        private IdPrZS idPrZSField;
    
        private long iCRField;
    
        /// <remarks/>
        public IdPrZS IdPrZS {
            get {
                return this.idPrZSField;
            }
            set {
                this.idPrZSField = value;
            }
        }
    
        /// <remarks/>
        public long ICR {
            get {
                return this.iCRField;
            }
            set {
                this.iCRField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public class DajPoistenieSP_Response {
    
        private Poistenie poistenieField;
    
        /// <remarks/>
        public Poistenie Poistenie {
            get {
                return this.poistenieField;
            }
            set {
                this.poistenieField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public class VyhladajPoisteniaSP_Request {
    
        private IdPrZS idPrZSField;
    
        private IdSocialnePoistenie[] idSocialnePoistenieField;
    
        private long[] iCRField;
    
        private System.DateTime datumField;
    
        private bool datumFieldSpecified;
    
        /// <remarks/>
        public IdPrZS IdPrZS {
            get {
                return this.idPrZSField;
            }
            set {
                this.idPrZSField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IdSocialnePoistenie")]
        public IdSocialnePoistenie[] IdSocialnePoistenie {
            get {
                return this.idSocialnePoistenieField;
            }
            set {
                this.idSocialnePoistenieField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ICR")]
        public long[] ICR {
            get {
                return this.iCRField;
            }
            set {
                this.iCRField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime Datum {
            get {
                return this.datumField;
            }
            set {
                this.datumField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumSpecified {
            get {
                return this.datumFieldSpecified;
            }
            set {
                this.datumFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public class VyhladajPoisteniaSP_Response {
    
        private Poistenie[] poistenieField;
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Poistenie")]
        public Poistenie[] Poistenie {
            get {
                return this.poistenieField;
            }
            set {
                this.poistenieField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public class OverPoistenieSP_Request {
    
        private IdPrZS idPrZSField;
    
        private IdSocialnePoistenie idSocialnePoistenieField;
    
        private System.DateTime datumField;
    
        private bool datumFieldSpecified;
    
        /// <remarks/>
        public IdPrZS IdPrZS {
            get {
                return this.idPrZSField;
            }
            set {
                this.idPrZSField = value;
            }
        }
    
        /// <remarks/>
        public IdSocialnePoistenie IdSocialnePoistenie {
            get {
                return this.idSocialnePoistenieField;
            }
            set {
                this.idSocialnePoistenieField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime Datum {
            get {
                return this.datumField;
            }
            set {
                this.datumField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumSpecified {
            get {
                return this.datumFieldSpecified;
            }
            set {
                this.datumFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public class OverPoistenieSP_Response {
    
        private bool overenieField;
    
        /// <remarks/>
        public bool Overenie {
            get {
                return this.overenieField;
            }
            set {
                this.overenieField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public class DajSocialnePoistenie_Request {
    
        private IdSocialnePoistenie idSocialnePoistenieField;
    
        private Aktualnost_Metadata aktualnost_MetadataField;
    
        /// <remarks/>
        public IdSocialnePoistenie IdSocialnePoistenie {
            get {
                return this.idSocialnePoistenieField;
            }
            set {
                this.idSocialnePoistenieField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public class DajSocialnePoistenie_Response {
    
        private SocialnePoistenie socialnePoistenieField;
    
        /// <remarks/>
        public SocialnePoistenie SocialnePoistenie {
            get {
                return this.socialnePoistenieField;
            }
            set {
                this.socialnePoistenieField = value;
            }
        }
    }
}
