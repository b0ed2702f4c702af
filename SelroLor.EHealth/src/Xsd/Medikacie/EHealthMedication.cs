namespace SelroLor.EHealth.Xsd.Medikacie
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CEN/13606/RM")]
    [System.Xml.Serialization.XmlInclude(typeof(IIDokladPZS))]
    [System.Xml.Serialization.XmlInclude(typeof(IdDokladPZS))]
    [System.Xml.Serialization.XmlInclude(typeof(IIInaOrg))]
    [System.Xml.Serialization.XmlInclude(typeof(IdInaOrg))]
    [System.Xml.Serialization.XmlInclude(typeof(IIPobockaZP))]
    [System.Xml.Serialization.XmlInclude(typeof(IdPobockaZP))]
    [System.Xml.Serialization.XmlInclude(typeof(IIReferencnaSkupina))]
    [System.Xml.Serialization.XmlInclude(typeof(IdReferencnaSkupina))]
    [System.Xml.Serialization.XmlInclude(typeof(IIPZS))]
    [System.Xml.Serialization.XmlInclude(typeof(IdPZS))]
    [System.Xml.Serialization.XmlInclude(typeof(IIOckovaciKalendar))]
    [System.Xml.Serialization.XmlInclude(typeof(IdOckovaciKalendar))]
    [System.Xml.Serialization.XmlInclude(typeof(IIZdravotnickaPomocka))]
    [System.Xml.Serialization.XmlInclude(typeof(IdZdravotnickaPomocka))]
    [System.Xml.Serialization.XmlInclude(typeof(IIDietetickaPotravina))]
    [System.Xml.Serialization.XmlInclude(typeof(IdDietetickaPotravina))]
    [System.Xml.Serialization.XmlInclude(typeof(IILekaren))]
    [System.Xml.Serialization.XmlInclude(typeof(IdLekaren))]
    [System.Xml.Serialization.XmlInclude(typeof(IILiek))]
    [System.Xml.Serialization.XmlInclude(typeof(IdLiek))]
    [System.Xml.Serialization.XmlInclude(typeof(IIZP))]
    [System.Xml.Serialization.XmlInclude(typeof(IdZP))]
    [System.Xml.Serialization.XmlInclude(typeof(IIZPr))]
    [System.Xml.Serialization.XmlInclude(typeof(IdZPr))]
    [System.Xml.Serialization.XmlInclude(typeof(IIOUPZS))]
    [System.Xml.Serialization.XmlInclude(typeof(IdOUPZS))]
    [System.Xml.Serialization.XmlInclude(typeof(IIPrZS))]
    [System.Xml.Serialization.XmlInclude(typeof(IdPrZS))]
    [System.Xml.Serialization.XmlInclude(typeof(IILiekovaAlergia))]
    [System.Xml.Serialization.XmlInclude(typeof(IdLiekovaAlergia))]
    [System.Xml.Serialization.XmlInclude(typeof(IIKontraindikacia))]
    [System.Xml.Serialization.XmlInclude(typeof(IdKontraindikacia))]
    [System.Xml.Serialization.XmlInclude(typeof(IIDavkovanie))]
    [System.Xml.Serialization.XmlInclude(typeof(IdDavkovanie))]
    [System.Xml.Serialization.XmlInclude(typeof(IIPodskupinaDietetickejPotraviny))]
    [System.Xml.Serialization.XmlInclude(typeof(IdPodskupinaDietetickejPotraviny))]
    [System.Xml.Serialization.XmlInclude(typeof(IIMagistraliter))]
    [System.Xml.Serialization.XmlInclude(typeof(IdMagistraliter))]
    [System.Xml.Serialization.XmlInclude(typeof(IILicenciaZPr))]
    [System.Xml.Serialization.XmlInclude(typeof(IdLicenciaZPr))]
    [System.Xml.Serialization.XmlInclude(typeof(IIInterakcia))]
    [System.Xml.Serialization.XmlInclude(typeof(IdInterakcia))]
    [System.Xml.Serialization.XmlInclude(typeof(IISkupinaZdravotnickychPomocok))]
    [System.Xml.Serialization.XmlInclude(typeof(IdSkupinaZdravotnickychPomocok))]
    [System.Xml.Serialization.XmlInclude(typeof(IIZariadeniePZS))]
    [System.Xml.Serialization.XmlInclude(typeof(IdZariadeniePZS))]
    [System.Xml.Serialization.XmlInclude(typeof(IIIDPredmet))]
    [System.Xml.Serialization.XmlInclude(typeof(IdIDPredmet))]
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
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
}
