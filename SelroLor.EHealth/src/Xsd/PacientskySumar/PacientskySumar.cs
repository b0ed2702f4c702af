namespace SelroLor.EHealth.Xsd.PacientskySumar {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkHealthRecordManagement/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/EzkHealthRecordManagement/v1", IsNullable=false)]
    public class IdentifikatorPacienta_v3 {
        
        private IdPrjZS idPacientaField;

        private PatientSummaryRegionData oblastPorodnickaAnamnezaField;

        private PatientSummaryRegionData oblastZdravotneProblemyZavazneDiagnozyField;

        private PatientSummaryRegionData oblastZdravProblemZdravotnePomockyField;

        private PatientSummaryRegionData oblastLiekovaAnamnezaField;

        private PatientSummaryRegionData oblastVarovaniaAlergieField;

        private PatientSummaryRegionData oblastVarovaniaNeziaduceUcinkyOckovaniField;

        private PatientSummaryRegionData oblastVysledkyVysetreniKrvnaSkupinaField;

        private PatientSummaryRegionData oblastVysledkyVysetreniKrvnyTlakField;

        private PatientSummaryRegionData oblastVysledkyVysetreniVitalneHodnotyField;

        private PatientSummaryRegionData oblastSocialnaAnamnezaAbuzusField;

        private PatientSummaryRegionData oblastOsobnaAnamnezaOckovaciZaznamField;

        private PatientSummaryRegionData oblastOsobnaAnamnezaZdravotneObmedzeniaField;

        private PatientSummaryRegionData oblastOsobnaAnamnezaChirurgickeVykonyField;

        private PatientSummaryRegionData oblastOsobnaAnamnezaTerapeutickeOdporucanieField;

        private PatientSummaryRegionData oblastZdravProblemRestrikciaField;

        public IdPrjZS IdPacienta {
            get {
                return this.idPacientaField;
            }
            set {
                this.idPacientaField = value;
            }
        }
        
        public PatientSummaryRegionData OblastPorodnickaAnamneza {
            get {
                return this.oblastPorodnickaAnamnezaField;
            }
            set {
                this.oblastPorodnickaAnamnezaField = value;
            }
        }
        
        public PatientSummaryRegionData OblastZdravotneProblemyZavazneDiagnozy {
            get {
                return this.oblastZdravotneProblemyZavazneDiagnozyField;
            }
            set {
                this.oblastZdravotneProblemyZavazneDiagnozyField = value;
            }
        }
        
        public PatientSummaryRegionData OblastZdravProblemZdravotnePomocky {
            get {
                return this.oblastZdravProblemZdravotnePomockyField;
            }
            set {
                this.oblastZdravProblemZdravotnePomockyField = value;
            }
        }
        
        public PatientSummaryRegionData OblastLiekovaAnamneza {
            get {
                return this.oblastLiekovaAnamnezaField;
            }
            set {
                this.oblastLiekovaAnamnezaField = value;
            }
        }
        
        public PatientSummaryRegionData OblastVarovaniaAlergie {
            get {
                return this.oblastVarovaniaAlergieField;
            }
            set {
                this.oblastVarovaniaAlergieField = value;
            }
        }
        
        public PatientSummaryRegionData OblastVarovaniaNeziaduceUcinkyOckovani {
            get {
                return this.oblastVarovaniaNeziaduceUcinkyOckovaniField;
            }
            set {
                this.oblastVarovaniaNeziaduceUcinkyOckovaniField = value;
            }
        }
        
        public PatientSummaryRegionData OblastVysledkyVysetreniKrvnaSkupina {
            get {
                return this.oblastVysledkyVysetreniKrvnaSkupinaField;
            }
            set {
                this.oblastVysledkyVysetreniKrvnaSkupinaField = value;
            }
        }
        
        public PatientSummaryRegionData OblastVysledkyVysetreniKrvnyTlak {
            get {
                return this.oblastVysledkyVysetreniKrvnyTlakField;
            }
            set {
                this.oblastVysledkyVysetreniKrvnyTlakField = value;
            }
        }
        
        public PatientSummaryRegionData OblastVysledkyVysetreniVitalneHodnoty {
            get {
                return this.oblastVysledkyVysetreniVitalneHodnotyField;
            }
            set {
                this.oblastVysledkyVysetreniVitalneHodnotyField = value;
            }
        }
        
        public PatientSummaryRegionData OblastSocialnaAnamnezaAbuzus {
            get {
                return this.oblastSocialnaAnamnezaAbuzusField;
            }
            set {
                this.oblastSocialnaAnamnezaAbuzusField = value;
            }
        }

        public PatientSummaryRegionData OblastOsobnaAnamnezaOckovaciZaznam {
            get {
                return this.oblastOsobnaAnamnezaOckovaciZaznamField;
            }
            set {
                this.oblastOsobnaAnamnezaOckovaciZaznamField = value;
            }
        }
        
        public PatientSummaryRegionData OblastOsobnaAnamnezaZdravotneObmedzenia {
            get {
                return this.oblastOsobnaAnamnezaZdravotneObmedzeniaField;
            }
            set {
                this.oblastOsobnaAnamnezaZdravotneObmedzeniaField = value;
            }
        }
        
        public PatientSummaryRegionData OblastOsobnaAnamnezaChirurgickeVykony {
            get {
                return this.oblastOsobnaAnamnezaChirurgickeVykonyField;
            }
            set {
                this.oblastOsobnaAnamnezaChirurgickeVykonyField = value;
            }
        }
        
        public PatientSummaryRegionData OblastOsobnaAnamnezaTerapeutickeOdporucanie {
            get {
                return this.oblastOsobnaAnamnezaTerapeutickeOdporucanieField;
            }
            set {
                this.oblastOsobnaAnamnezaTerapeutickeOdporucanieField = value;
            }
        }
        
        public PatientSummaryRegionData OblastZdravProblemRestrikcia {
            get {
                return this.oblastZdravProblemRestrikciaField;
            }
            set {
                this.oblastZdravProblemRestrikciaField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public class II : DATA_VALUE {
        
        private string extensionField;
        
        private string assigningAuthorityNameField;

        private IVLTS validTimeField;
        
        private OID rootField;

        public string extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
            }
        }
        
        public string assigningAuthorityName {
            get {
                return this.assigningAuthorityNameField;
            }
            set {
                this.assigningAuthorityNameField = value;
            }
        }
        
        public IVLTS validTime {
            get {
                return this.validTimeField;
            }
            set {
                this.validTimeField = value;
            }
        }
        
        public OID root {
            get {
                return this.rootField;
            }
            set {
                this.rootField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public class IVLTS : DATA_VALUE {
        
        private TS lowField;
        
        private TS highField;
        
        private bool lowClosedField;
        
        private bool lowClosedFieldSpecified;
        
        private bool highClosedField;
        
        private bool highClosedFieldSpecified;
        
        private DURATION widthField;
        
        public TS low {
            get {
                return this.lowField;
            }
            set {
                this.lowField = value;
            }
        }
        
        public TS high {
            get {
                return this.highField;
            }
            set {
                this.highField = value;
            }
        }
        
        public bool lowClosed {
            get {
                return this.lowClosedField;
            }
            set {
                this.lowClosedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lowClosedSpecified {
            get {
                return this.lowClosedFieldSpecified;
            }
            set {
                this.lowClosedFieldSpecified = value;
            }
        }
        
        public bool highClosed {
            get {
                return this.highClosedField;
            }
            set {
                this.highClosedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool highClosedSpecified {
            get {
                return this.highClosedFieldSpecified;
            }
            set {
                this.highClosedFieldSpecified = value;
            }
        }
        
        public DURATION width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public class TS : DATA_VALUE {
        
        private string timeField;
        
        public string time {
            get {
                return this.timeField;
            }
            set {
                this.timeField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DATE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PIVL))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EIVL))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IVLPQ))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(II))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdPrjZS))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IICommitter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IIHealthcareFacility))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IIPerformer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IIRcId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IISubjectOfCare))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IIEhrId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IIEhrSystem))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TS))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IVLTS))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IVL))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ED))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(URI))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(REAL))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(INT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BL))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TEXT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CODED_TEXT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SIMPLE_TEXT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CV))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVPolozkaCiselnikaTypKontaktu))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdPolozkaCiselnikaTypKontaktuType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdPolozkaCiselnika))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVFunction))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CD))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(QUANTITY))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DURATION))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ORD))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PQ))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RTO))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CS))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CSStructureType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CSVersionStatus))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public abstract class DATA_VALUE {
        
        private CS nullFlavorField;
        
        public CS nullFlavor {
            get {
                return this.nullFlavorField;
            }
            set {
                this.nullFlavorField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CSStructureType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CSVersionStatus))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public class CS : DATA_VALUE {
        
        private OID codingSchemeField;
        
        private string codingSchemeNameField;
        
        private string codingSchemeVersionField;
        
        private string codeValueField;
        
        public OID codingScheme {
            get {
                return this.codingSchemeField;
            }
            set {
                this.codingSchemeField = value;
            }
        }

        public string codingSchemeName {
            get {
                return this.codingSchemeNameField;
            }
            set {
                this.codingSchemeNameField = value;
            }
        }
        
        public string codingSchemeVersion {
            get {
                return this.codingSchemeVersionField;
            }
            set {
                this.codingSchemeVersionField = value;
            }
        }
        
        public string codeValue {
            get {
                return this.codeValueField;
            }
            set {
                this.codeValueField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDTypKontaktu))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDStructureType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDVersionStatus))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDCommitter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDFunction))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDHealthcareFacility))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDPerformer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDRcId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDSubjectOfCare))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDEhrId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDEhrSystem))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    public class OID {
        
        private string oidField;
        
        public string oid {
            get {
                return this.oidField;
            }
            set {
                this.oidField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/EzkCommon/v1")]
    public class Radenie {
        
        private string atributRadeniaField;
        
        private bool zoradenieVzostupneField;
        
        public string AtributRadenia {
            get {
                return this.atributRadeniaField;
            }
            set {
                this.atributRadeniaField = value;
            }
        }
        
        public bool ZoradenieVzostupne {
            get {
                return this.zoradenieVzostupneField;
            }
            set {
                this.zoradenieVzostupneField = value;
            }
        }
    }
}
