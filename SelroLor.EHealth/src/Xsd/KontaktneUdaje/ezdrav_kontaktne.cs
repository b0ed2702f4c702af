namespace SelroLor.EHealth.Xsd.KontaktneUdaje
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/EzkPersonalDataManagement/v1")]
    [System.Xml.Serialization.XmlRootAttribute("PacientskySumarKontaktneUdajeZapisPlain_v4", Namespace = "http://eHealth.gov.sk/EzkPersonalDataManagement/v1", IsNullable = true)]
    public partial class PacientskySumarKontaktneUdajeZapis_v4
    {
        private InformacieOPacientovi_v4 informacieOPacientovi_v4Field;
        private KontaktnaOsoba_v4[] kontaktneOsoby_v4Field;

        /// <remarks/>
        public InformacieOPacientovi_v4 InformacieOPacientovi_v4
        {
            get
            {
                return this.informacieOPacientovi_v4Field;
            }
            set
            {
                this.informacieOPacientovi_v4Field = value;
            }
        }

        /// <remarks/>
        public KontaktnaOsoba_v4[] KontaktneOsoby_v4
        {
            get
            {
                return this.kontaktneOsoby_v4Field;
            }
            set
            {
                this.kontaktneOsoby_v4Field = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/EzkPersonalDataManagement/v1")]
    public partial class InformacieOPacientovi_v4
    {
        private II ehrSystemField;
        private II rcIdField;
        private long? idZaznamuField;
        private bool idZaznamuFieldSpecified;
        private System.DateTime datumZaznamenaniaField;
        private bool datumZaznamenaniaFieldSpecified;
        private II autorField;
        private bool lenNaCitanieField;
        private bool lenNaCitanieFieldSpecified;
        private AdresaOsoby_v4 adresaPacientaField;
        private string poznamkaField;
        private string telefonPacientaField;
        private string emailPacientaField;

        /// <remarks/>
        public II EhrSystem
        {
            get
            {
                return this.ehrSystemField;
            }
            set
            {
                this.ehrSystemField = value;
            }
        }

        /// <remarks/>
        public II RcId
        {
            get
            {
                return this.rcIdField;
            }
            set
            {
                this.rcIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public long? IdZaznamu
        {
            get
            {
                return this.idZaznamuField;
            }
            set
            {
                this.idZaznamuField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdZaznamuSpecified
        {
            get
            {
                return this.idZaznamuFieldSpecified;
            }
            set
            {
                this.idZaznamuFieldSpecified = value;
            }
        }

        /// <remarks/>
        public System.DateTime DatumZaznamenania
        {
            get
            {
                return this.datumZaznamenaniaField;
            }
            set
            {
                this.datumZaznamenaniaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumZaznamenaniaSpecified
        {
            get
            {
                return this.datumZaznamenaniaFieldSpecified;
            }
            set
            {
                this.datumZaznamenaniaFieldSpecified = value;
            }
        }

        /// <remarks/>
        public II Autor
        {
            get
            {
                return this.autorField;
            }
            set
            {
                this.autorField = value;
            }
        }

        /// <remarks/>
        public bool LenNaCitanie
        {
            get
            {
                return this.lenNaCitanieField;
            }
            set
            {
                this.lenNaCitanieField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LenNaCitanieSpecified
        {
            get
            {
                return this.lenNaCitanieFieldSpecified;
            }
            set
            {
                this.lenNaCitanieFieldSpecified = value;
            }
        }

        /// <remarks/>
        public AdresaOsoby_v4 AdresaPacienta
        {
            get
            {
                return this.adresaPacientaField;
            }
            set
            {
                this.adresaPacientaField = value;
            }
        }

        /// <remarks/>
        public string Poznamka
        {
            get
            {
                return this.poznamkaField;
            }
            set
            {
                this.poznamkaField = value;
            }
        }

        /// <remarks/>
        public string TelefonPacienta
        {
            get
            {
                return this.telefonPacientaField;
            }
            set
            {
                this.telefonPacientaField = value;
            }
        }

        /// <remarks/>
        public string EmailPacienta
        {
            get
            {
                return this.emailPacientaField;
            }
            set
            {
                this.emailPacientaField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdPrjZS))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IICommitter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IIHealthcareFacility))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IIPerformer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IIRcId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IISubjectOfCare))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IIEhrId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IIEhrSystem))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "CEN/13606/RM")]
    public partial class II : DATA_VALUE
    {

        private string extensionField;

        private string assigningAuthorityNameField;

        private IVLTS validTimeField;

        private OID rootField;

        /// <remarks/>
        public string extension
        {
            get
            {
                return this.extensionField;
            }
            set
            {
                this.extensionField = value;
            }
        }

        /// <remarks/>
        public string assigningAuthorityName
        {
            get
            {
                return this.assigningAuthorityNameField;
            }
            set
            {
                this.assigningAuthorityNameField = value;
            }
        }

        /// <remarks/>
        public IVLTS validTime
        {
            get
            {
                return this.validTimeField;
            }
            set
            {
                this.validTimeField = value;
            }
        }

        /// <remarks/>
        public OID root
        {
            get
            {
                return this.rootField;
            }
            set
            {
                this.rootField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "CEN/13606/RM")]
    public partial class IVLTS : DATA_VALUE
    {

        private TS lowField;

        private TS highField;

        private bool lowClosedField;

        private bool lowClosedFieldSpecified;

        private bool highClosedField;

        private bool highClosedFieldSpecified;

        private DURATION widthField;

        /// <remarks/>
        public TS low
        {
            get
            {
                return this.lowField;
            }
            set
            {
                this.lowField = value;
            }
        }

        /// <remarks/>
        public TS high
        {
            get
            {
                return this.highField;
            }
            set
            {
                this.highField = value;
            }
        }

        /// <remarks/>
        public bool lowClosed
        {
            get
            {
                return this.lowClosedField;
            }
            set
            {
                this.lowClosedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lowClosedSpecified
        {
            get
            {
                return this.lowClosedFieldSpecified;
            }
            set
            {
                this.lowClosedFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool highClosed
        {
            get
            {
                return this.highClosedField;
            }
            set
            {
                this.highClosedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool highClosedSpecified
        {
            get
            {
                return this.highClosedFieldSpecified;
            }
            set
            {
                this.highClosedFieldSpecified = value;
            }
        }

        /// <remarks/>
        public DURATION width
        {
            get
            {
                return this.widthField;
            }
            set
            {
                this.widthField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "CEN/13606/RM")]
    public partial class TS : DATA_VALUE
    {

        private string timeField;

        /// <remarks/>
        public string time
        {
            get
            {
                return this.timeField;
            }
            set
            {
                this.timeField = value;
            }
        }
    }
}
