namespace SelroLor.EHealth.Xsd.KontaktneUdaje {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CS))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CV))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DURATION))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(II))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IICommitter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IIEhrId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IIEhrSystem))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IIHealthcareFacility))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IIPerformer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IIRcId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IISubjectOfCare))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IVLTS))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(QUANTITY))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TS))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public abstract partial class DATA_VALUE {

        private CS nullFlavorField;

        /// <remarks/>
        public CS nullFlavor {
            get {
                return this.nullFlavorField;
            }
            set {
                this.nullFlavorField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class OID {

        private string oidField;

        /// <remarks/>
        public string oid {
            get {
                return this.oidField;
            }
            set {
                this.oidField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class DURATION : QUANTITY {

        private string daysField;

        private string hoursField;

        private string minutesField;

        private string secondsField;

        private double fractional_secondField;

        private bool fractional_secondSpecifiedField;

        private string signField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string days {
            get {
                return this.daysField;
            }
            set {
                this.daysField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string hours {
            get {
                return this.hoursField;
            }
            set {
                this.hoursField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string minutes {
            get {
                return this.minutesField;
            }
            set {
                this.minutesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string seconds {
            get {
                return this.secondsField;
            }
            set {
                this.secondsField = value;
            }
        }

        /// <remarks/>
        public double fractional_second {
            get {
                return this.fractional_secondField;
            }
            set {
                this.fractional_secondField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fractional_secondSpecified {
            get {
                return this.fractional_secondSpecifiedField;
            }
            set {
                this.fractional_secondSpecifiedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string sign {
            get {
                return this.signField;
            }
            set {
                this.signField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class CV : DATA_VALUE {

        private OID codingSchemeField;

        private string codingSchemeNameField;

        private string codingSchemeVersionField;

        private string codeValueField;

        private string displayNameField;

        /// <remarks/>
        public OID codingScheme {
            get {
                return this.codingSchemeField;
            }
            set {
                this.codingSchemeField = value;
            }
        }

        /// <remarks/>
        public string codingSchemeName {
            get {
                return this.codingSchemeNameField;
            }
            set {
                this.codingSchemeNameField = value;
            }
        }

        /// <remarks/>
        public string codingSchemeVersion {
            get {
                return this.codingSchemeVersionField;
            }
            set {
                this.codingSchemeVersionField = value;
            }
        }

        /// <remarks/>
        public string codeValue {
            get {
                return this.codeValueField;
            }
            set {
                this.codeValueField = value;
            }
        }

        /// <remarks/>
        public string displayName {
            get {
                return this.displayNameField;
            }
            set {
                this.displayNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class IISubjectOfCare : II {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class IIRcId : II {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class IIPerformer : II {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class IIHealthcareFacility : II {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class IIEhrSystem : II {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class IIEhrId : II {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class IICommitter : II {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public partial class CS : DATA_VALUE {

        private OID codingSchemeField;

        private string codingSchemeNameField;

        private string codingSchemeVersionField;

        private string codeValueField;

        /// <remarks/>
        public OID codingScheme {
            get {
                return this.codingSchemeField;
            }
            set {
                this.codingSchemeField = value;
            }
        }

        /// <remarks/>
        public string codingSchemeName {
            get {
                return this.codingSchemeNameField;
            }
            set {
                this.codingSchemeNameField = value;
            }
        }

        /// <remarks/>
        public string codingSchemeVersion {
            get {
                return this.codingSchemeVersionField;
            }
            set {
                this.codingSchemeVersionField = value;
            }
        }

        /// <remarks/>
        public string codeValue {
            get {
                return this.codeValueField;
            }
            set {
                this.codeValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DURATION))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public abstract partial class QUANTITY : DATA_VALUE {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkPersonalDataManagement/v1")]
    public partial class IdPrjZS : II {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkPersonalDataManagement/v1")]
    public partial class IdPolozkaCiselnika : CV {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkPersonalDataManagement/v1")]
    public partial class IdPolozkaCiselnikaTypKontaktuType : CV {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkPersonalDataManagement/v1")]
    public partial class IdPolozkaCiselnikaType {

        private IdPolozkaCiselnika idPolozkaCiselnikaField;

        /// <remarks/>
        public IdPolozkaCiselnika IdPolozkaCiselnika {
            get {
                return this.idPolozkaCiselnikaField;
            }
            set {
                this.idPolozkaCiselnikaField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkPersonalDataManagement/v1")]
    public partial class IdPolozkaCiselnikaTypKontaktu {

        private IdPolozkaCiselnikaTypKontaktuType idPolozkaCiselnikaField;

        /// <remarks/>
        public IdPolozkaCiselnikaTypKontaktuType IdPolozkaCiselnika {
            get {
                return this.idPolozkaCiselnikaField;
            }
            set {
                this.idPolozkaCiselnikaField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkPersonalDataManagement/v1")]
    public partial class CeleMenoOsoby {

        private string krstneMenoField;

        private string priezviskoField;

        /// <remarks/>
        public string KrstneMeno {
            get {
                return this.krstneMenoField;
            }
            set {
                this.krstneMenoField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkPersonalDataManagement/v1")]
    public partial class AdresaOsoby_v4 {

        private string ulicaField;

        private string cisloPopisneField;

        private IdPolozkaCiselnikaType mestoField;

        private IdPolozkaCiselnikaType pSCField;

        private IdPolozkaCiselnikaType uzemnospravnaJednotkaField;

        private IdPolozkaCiselnikaType krajinaField;

        /// <remarks/>
        public string Ulica {
            get {
                return this.ulicaField;
            }
            set {
                this.ulicaField = value;
            }
        }

        /// <remarks/>
        public string CisloPopisne {
            get {
                return this.cisloPopisneField;
            }
            set {
                this.cisloPopisneField = value;
            }
        }

        /// <remarks/>
        public IdPolozkaCiselnikaType Mesto {
            get {
                return this.mestoField;
            }
            set {
                this.mestoField = value;
            }
        }

        /// <remarks/>
        public IdPolozkaCiselnikaType PSC {
            get {
                return this.pSCField;
            }
            set {
                this.pSCField = value;
            }
        }

        /// <remarks/>
        public IdPolozkaCiselnikaType UzemnospravnaJednotka {
            get {
                return this.uzemnospravnaJednotkaField;
            }
            set {
                this.uzemnospravnaJednotkaField = value;
            }
        }

        /// <remarks/>
        public IdPolozkaCiselnikaType Krajina {
            get {
                return this.krajinaField;
            }
            set {
                this.krajinaField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkPersonalDataManagement/v1")]
    public partial class KontaktnaOsoba_v4 {

        private II ehrSystemField;

        private II rcIdField;

        private System.Nullable<long> idZaznamuField;

        private bool idZaznamuSpecifiedField;

        private System.DateTime datumZaznamenaniaField;

        private bool datumZaznamenaniaSpecifiedField;

        private II autorField;

        private bool lenNaCitanieField;

        private bool lenNaCitanieSpecifiedField;

        private CeleMenoOsoby menoField;

        private IdPolozkaCiselnikaTypKontaktu typKontaktuField;

        private string telefonField;

        private string emailField;

        private string poznamkaField;

        /// <remarks/>
        public II EhrSystem {
            get {
                return this.ehrSystemField;
            }
            set {
                this.ehrSystemField = value;
            }
        }

        /// <remarks/>
        public II RcId {
            get {
                return this.rcIdField;
            }
            set {
                this.rcIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> IdZaznamu {
            get {
                return this.idZaznamuField;
            }
            set {
                this.idZaznamuField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdZaznamuSpecified {
            get {
                return this.idZaznamuSpecifiedField;
            }
            set {
                this.idZaznamuSpecifiedField = value;
            }
        }

        /// <remarks/>
        public System.DateTime DatumZaznamenania {
            get {
                return this.datumZaznamenaniaField;
            }
            set {
                this.datumZaznamenaniaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumZaznamenaniaSpecified {
            get {
                return this.datumZaznamenaniaSpecifiedField;
            }
            set {
                this.datumZaznamenaniaSpecifiedField = value;
            }
        }

        /// <remarks/>
        public II Autor {
            get {
                return this.autorField;
            }
            set {
                this.autorField = value;
            }
        }

        /// <remarks/>
        public bool LenNaCitanie {
            get {
                return this.lenNaCitanieField;
            }
            set {
                this.lenNaCitanieField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LenNaCitanieSpecified {
            get {
                return this.lenNaCitanieSpecifiedField;
            }
            set {
                this.lenNaCitanieSpecifiedField = value;
            }
        }

        /// <remarks/>
        public CeleMenoOsoby Meno {
            get {
                return this.menoField;
            }
            set {
                this.menoField = value;
            }
        }

        /// <remarks/>
        public IdPolozkaCiselnikaTypKontaktu TypKontaktu {
            get {
                return this.typKontaktuField;
            }
            set {
                this.typKontaktuField = value;
            }
        }

        /// <remarks/>
        public string Telefon {
            get {
                return this.telefonField;
            }
            set {
                this.telefonField = value;
            }
        }

        /// <remarks/>
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }

        /// <remarks/>
        public string Poznamka {
            get {
                return this.poznamkaField;
            }
            set {
                this.poznamkaField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkPersonalDataManagement/v1")]
    public partial class UdajePZS {

        private string kodField;

        private string nazovField;

        private IdPolozkaCiselnika druhOdbornejCinnostiField;

        /// <remarks/>
        public string Kod {
            get {
                return this.kodField;
            }
            set {
                this.kodField = value;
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
        public IdPolozkaCiselnika DruhOdbornejCinnosti {
            get {
                return this.druhOdbornejCinnostiField;
            }
            set {
                this.druhOdbornejCinnostiField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkPersonalDataManagement/v1")]
    public partial class PreferovanyZdravotnickyPracovnik_v4 {

        private II ehrSystemField;

        private II rcIdField;

        private System.Nullable<long> idZaznamuField;

        private bool idZaznamuSpecifiedField;

        private System.DateTime datumZaznamenaniaField;

        private bool datumZaznamenaniaSpecifiedField;

        private II autorField;

        private bool lenNaCitanieField;

        private bool lenNaCitanieSpecifiedField;

        private II idPracovnikaField;

        private string kodField;

        private CeleMenoOsoby menoAPriezviskoField;

        private IdPolozkaCiselnika zdravotnickaOdbornostField;

        private UdajePZS udajePZSField;

        private AdresaOsoby_v4 adresaField;

        private string telefonField;

        private string emailField;

        private string poznamkaField;

        /// <remarks/>
        public II EhrSystem {
            get {
                return this.ehrSystemField;
            }
            set {
                this.ehrSystemField = value;
            }
        }

        /// <remarks/>
        public II RcId {
            get {
                return this.rcIdField;
            }
            set {
                this.rcIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> IdZaznamu {
            get {
                return this.idZaznamuField;
            }
            set {
                this.idZaznamuField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdZaznamuSpecified {
            get {
                return this.idZaznamuSpecifiedField;
            }
            set {
                this.idZaznamuSpecifiedField = value;
            }
        }

        /// <remarks/>
        public System.DateTime DatumZaznamenania {
            get {
                return this.datumZaznamenaniaField;
            }
            set {
                this.datumZaznamenaniaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumZaznamenaniaSpecified {
            get {
                return this.datumZaznamenaniaSpecifiedField;
            }
            set {
                this.datumZaznamenaniaSpecifiedField = value;
            }
        }

        /// <remarks/>
        public II Autor {
            get {
                return this.autorField;
            }
            set {
                this.autorField = value;
            }
        }

        /// <remarks/>
        public bool LenNaCitanie {
            get {
                return this.lenNaCitanieField;
            }
            set {
                this.lenNaCitanieField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LenNaCitanieSpecified {
            get {
                return this.lenNaCitanieSpecifiedField;
            }
            set {
                this.lenNaCitanieSpecifiedField = value;
            }
        }

        /// <remarks/>
        public II IdPracovnika {
            get {
                return this.idPracovnikaField;
            }
            set {
                this.idPracovnikaField = value;
            }
        }

        /// <remarks/>
        public string Kod {
            get {
                return this.kodField;
            }
            set {
                this.kodField = value;
            }
        }

        /// <remarks/>
        public CeleMenoOsoby MenoAPriezvisko {
            get {
                return this.menoAPriezviskoField;
            }
            set {
                this.menoAPriezviskoField = value;
            }
        }

        /// <remarks/>
        public IdPolozkaCiselnika ZdravotnickaOdbornost {
            get {
                return this.zdravotnickaOdbornostField;
            }
            set {
                this.zdravotnickaOdbornostField = value;
            }
        }

        /// <remarks/>
        public UdajePZS UdajePZS {
            get {
                return this.udajePZSField;
            }
            set {
                this.udajePZSField = value;
            }
        }

        /// <remarks/>
        public AdresaOsoby_v4 Adresa {
            get {
                return this.adresaField;
            }
            set {
                this.adresaField = value;
            }
        }

        /// <remarks/>
        public string Telefon {
            get {
                return this.telefonField;
            }
            set {
                this.telefonField = value;
            }
        }

        /// <remarks/>
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }

        /// <remarks/>
        public string Poznamka {
            get {
                return this.poznamkaField;
            }
            set {
                this.poznamkaField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkPersonalDataManagement/v1")]
    public partial class ZmluvnyLekar_v4 {

        private System.DateTime datumZaznamenaniaField;

        private string autorField;

        private II idZdrPracField;

        private string kodZPrField;

        private string menoField;

        private string priezviskoField;

        private CV zdravotnickaOdbornostField;

        private string kodOUPZSField;

        private string nazovOUPZSField;

        private string nazovPZSField;

        private CV druhOdbornejCinnostiField;

        private string ulicaField;

        private string cisloPopisneField;

        private string cisloOrientacneField;

        private string mestoField;

        private string pSCField;

        private string okresField;

        private string krajField;

        private string statField;

        private string telefonField;

        private string emailField;

        /// <remarks/>
        public System.DateTime DatumZaznamenania {
            get {
                return this.datumZaznamenaniaField;
            }
            set {
                this.datumZaznamenaniaField = value;
            }
        }

        /// <remarks/>
        public string Autor {
            get {
                return this.autorField;
            }
            set {
                this.autorField = value;
            }
        }

        /// <remarks/>
        public II IdZdrPrac {
            get {
                return this.idZdrPracField;
            }
            set {
                this.idZdrPracField = value;
            }
        }

        /// <remarks/>
        public string KodZPr {
            get {
                return this.kodZPrField;
            }
            set {
                this.kodZPrField = value;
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
        public CV ZdravotnickaOdbornost {
            get {
                return this.zdravotnickaOdbornostField;
            }
            set {
                this.zdravotnickaOdbornostField = value;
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
        public string NazovPZS {
            get {
                return this.nazovPZSField;
            }
            set {
                this.nazovPZSField = value;
            }
        }

        /// <remarks/>
        public CV DruhOdbornejCinnosti {
            get {
                return this.druhOdbornejCinnostiField;
            }
            set {
                this.druhOdbornejCinnostiField = value;
            }
        }

        /// <remarks/>
        public string Ulica {
            get {
                return this.ulicaField;
            }
            set {
                this.ulicaField = value;
            }
        }

        /// <remarks/>
        public string CisloPopisne {
            get {
                return this.cisloPopisneField;
            }
            set {
                this.cisloPopisneField = value;
            }
        }

        /// <remarks/>
        public string CisloOrientacne {
            get {
                return this.cisloOrientacneField;
            }
            set {
                this.cisloOrientacneField = value;
            }
        }

        /// <remarks/>
        public string Mesto {
            get {
                return this.mestoField;
            }
            set {
                this.mestoField = value;
            }
        }

        /// <remarks/>
        public string PSC {
            get {
                return this.pSCField;
            }
            set {
                this.pSCField = value;
            }
        }

        /// <remarks/>
        public string Okres {
            get {
                return this.okresField;
            }
            set {
                this.okresField = value;
            }
        }

        /// <remarks/>
        public string Kraj {
            get {
                return this.krajField;
            }
            set {
                this.krajField = value;
            }
        }

        /// <remarks/>
        public string Stat {
            get {
                return this.statField;
            }
            set {
                this.statField = value;
            }
        }

        /// <remarks/>
        public string Telefon {
            get {
                return this.telefonField;
            }
            set {
                this.telefonField = value;
            }
        }

        /// <remarks/>
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://eHealth.gov.sk/EzkPersonalDataManagement/v1")]
    public enum RadenieKontaktnychOsobAtributRadenia {

        /// <remarks/>
        DatumVytvorenia,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkPersonalDataManagement/v1")]
    public partial class RadenieKontaktnychOsob {

        private RadenieKontaktnychOsobAtributRadenia atributRadeniaField;

        private bool zoradenieVzostupneField;

        /// <remarks/>
        public RadenieKontaktnychOsobAtributRadenia AtributRadenia {
            get {
                return this.atributRadeniaField;
            }
            set {
                this.atributRadeniaField = value;
            }
        }

        /// <remarks/>
        public bool ZoradenieVzostupne {
            get {
                return this.zoradenieVzostupneField;
            }
            set {
                this.zoradenieVzostupneField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://eHealth.gov.sk/EzkPersonalDataManagement/v1")]
    public enum RadeniePreferovanychZpracAtributRadenia {

        /// <remarks/>
        DatumVytvorenia,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkPersonalDataManagement/v1")]
    public partial class RadeniePreferovanychZprac {

        private RadeniePreferovanychZpracAtributRadenia atributRadeniaField;

        private bool zoradenieVzostupneField;

        /// <remarks/>
        public RadeniePreferovanychZpracAtributRadenia AtributRadenia {
            get {
                return this.atributRadeniaField;
            }
            set {
                this.atributRadeniaField = value;
            }
        }

        /// <remarks/>
        public bool ZoradenieVzostupne {
            get {
                return this.zoradenieVzostupneField;
            }
            set {
                this.zoradenieVzostupneField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkCommon/v1")]
    public partial class Strankovanie {

        private int indexZaznamuField;

        private int velkostStrankyField;

        /// <remarks/>
        public int indexZaznamu {
            get {
                return this.indexZaznamuField;
            }
            set {
                this.indexZaznamuField = value;
            }
        }

        /// <remarks/>
        public int velkostStranky {
            get {
                return this.velkostStrankyField;
            }
            set {
                this.velkostStrankyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkPersonalDataManagement/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/EzkPersonalDataManagement/v1", IsNullable=false)]
    public partial class IdentifikatorPacienta_v4 {

        private II idPacientaField;

        private RadenieKontaktnychOsob radenieKontaktnychOsobField;

        private Strankovanie strankovanieKontaktnychOsobField;

        private RadeniePreferovanychZprac radeniePreferovanychZpracField;

        private Strankovanie strankovaniePreferovanychZpracField;

        /// <remarks/>
        public II IdPacienta {
            get {
                return this.idPacientaField;
            }
            set {
                this.idPacientaField = value;
            }
        }

        /// <remarks/>
        public RadenieKontaktnychOsob RadenieKontaktnychOsob {
            get {
                return this.radenieKontaktnychOsobField;
            }
            set {
                this.radenieKontaktnychOsobField = value;
            }
        }

        /// <remarks/>
        public Strankovanie StrankovanieKontaktnychOsob {
            get {
                return this.strankovanieKontaktnychOsobField;
            }
            set {
                this.strankovanieKontaktnychOsobField = value;
            }
        }

        /// <remarks/>
        public RadeniePreferovanychZprac RadeniePreferovanychZprac {
            get {
                return this.radeniePreferovanychZpracField;
            }
            set {
                this.radeniePreferovanychZpracField = value;
            }
        }

        /// <remarks/>
        public Strankovanie StrankovaniePreferovanychZprac {
            get {
                return this.strankovaniePreferovanychZpracField;
            }
            set {
                this.strankovaniePreferovanychZpracField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://eHealth.gov.sk/EzkPersonalDataManagement/v1")]
    public partial class KontaktneUdajePacientskehoSumaraVystup_v4DataOdpovede {

        private int celkovyPocetKontaktnychOsobField;

        private int pocetKontaktnychOsobVOdpovediField;

        private int celkovyPocetPreferovanychZpracField;

        private int pocetPreferovanychZpracVOdpovediField;

        /// <remarks/>
        public int CelkovyPocetKontaktnychOsob {
            get {
                return this.celkovyPocetKontaktnychOsobField;
            }
            set {
                this.celkovyPocetKontaktnychOsobField = value;
            }
        }

        /// <remarks/>
        public int PocetKontaktnychOsobVOdpovedi {
            get {
                return this.pocetKontaktnychOsobVOdpovediField;
            }
            set {
                this.pocetKontaktnychOsobVOdpovediField = value;
            }
        }

        /// <remarks/>
        public int CelkovyPocetPreferovanychZprac {
            get {
                return this.celkovyPocetPreferovanychZpracField;
            }
            set {
                this.celkovyPocetPreferovanychZpracField = value;
            }
        }

        /// <remarks/>
        public int PocetPreferovanychZpracVOdpovedi {
            get {
                return this.pocetPreferovanychZpracVOdpovediField;
            }
            set {
                this.pocetPreferovanychZpracVOdpovediField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://eHealth.gov.sk/EzkPersonalDataManagement/v1")]
    public partial class KontaktneUdajePacientskehoSumaraVystup_v4JRUZData {

        private byte[] encryptedBase64DataField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] EncryptedBase64Data {
            get {
                return this.encryptedBase64DataField;
            }
            set {
                this.encryptedBase64DataField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkPersonalDataManagement/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/EzkPersonalDataManagement/v1", IsNullable=false)]
    public partial class KontaktneUdajePacientskehoSumaraVystup_v4 {

        private KontaktneUdajePacientskehoSumaraVystup_v4DataOdpovede dataOdpovedeField;

        private byte[] dataField;

        private KontaktneUdajePacientskehoSumaraVystup_v4JRUZData jRUZDataField;

        private ZmluvnyLekar_v4[] zmluvniLekariField;

        private PreferovanyZdravotnickyPracovnik_v4[] preferovaniPracovniciZdravotnejStarostlivostiField;

        /// <remarks/>
        public KontaktneUdajePacientskehoSumaraVystup_v4DataOdpovede DataOdpovede {
            get {
                return this.dataOdpovedeField;
            }
            set {
                this.dataOdpovedeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }

        /// <remarks/>
        public KontaktneUdajePacientskehoSumaraVystup_v4JRUZData JRUZData {
            get {
                return this.jRUZDataField;
            }
            set {
                this.jRUZDataField = value;
            }
        }

        /// <remarks/>
        public ZmluvnyLekar_v4[] ZmluvniLekari {
            get {
                return this.zmluvniLekariField;
            }
            set {
                this.zmluvniLekariField = value;
            }
        }

        /// <remarks/>
        public PreferovanyZdravotnickyPracovnik_v4[] PreferovaniPracovniciZdravotnejStarostlivosti {
            get {
                return this.preferovaniPracovniciZdravotnejStarostlivostiField;
            }
            set {
                this.preferovaniPracovniciZdravotnejStarostlivostiField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkPersonalDataManagement/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/EzkPersonalDataManagement/v1", IsNullable=false)]
    public partial class PacientskySumarKontaktneUdajeData_v4 {

        private InformacieOPacientovi_v4 informacieOPacientovi_v4Field;

        private KontaktnaOsoba_v4[] kontaktneOsoby_v4Field;

        /// <remarks/>
        public InformacieOPacientovi_v4 InformacieOPacientovi_v4 {
            get {
                return this.informacieOPacientovi_v4Field;
            }
            set {
                this.informacieOPacientovi_v4Field = value;
            }
        }

        /// <remarks/>
        public KontaktnaOsoba_v4[] KontaktneOsoby_v4 {
            get {
                return this.kontaktneOsoby_v4Field;
            }
            set {
                this.kontaktneOsoby_v4Field = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkPersonalDataManagement/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/EzkPersonalDataManagement/v1", IsNullable=false)]
    public partial class KontaktneUdajePacientskehoSumaraVstup_v4 {

        private II idPacientaField;

        private byte[] dataField;

        private PreferovanyZdravotnickyPracovnik_v4[] preferovaniPracovniciZdravotnejStarostlivostiField;

        /// <remarks/>
        public II IdPacienta {
            get {
                return this.idPacientaField;
            }
            set {
                this.idPacientaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }

        /// <remarks/>
        public PreferovanyZdravotnickyPracovnik_v4[] PreferovaniPracovniciZdravotnejStarostlivosti {
            get {
                return this.preferovaniPracovniciZdravotnejStarostlivostiField;
            }
            set {
                this.preferovaniPracovniciZdravotnejStarostlivostiField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkPersonalDataManagement/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/EzkPersonalDataManagement/v1", IsNullable=false)]
    public partial class ZrusKontaktneUdajePacientskehoSumaraVstup_v4 {

        private II idPacientaField;

        private II ehrSystemField;

        private II[] rcIdField;

        /// <remarks/>
        public II IdPacienta {
            get {
                return this.idPacientaField;
            }
            set {
                this.idPacientaField = value;
            }
        }

        /// <remarks/>
        public II EhrSystem {
            get {
                return this.ehrSystemField;
            }
            set {
                this.ehrSystemField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RcId")]
        public II[] RcId {
            get {
                return this.rcIdField;
            }
            set {
                this.rcIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkPersonalDataManagement/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/EzkPersonalDataManagement/v1", IsNullable=false)]
    public partial class PotvrdenieUlozeniaZmien {
    }
}
