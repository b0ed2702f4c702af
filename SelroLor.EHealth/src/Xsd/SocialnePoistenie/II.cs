namespace SelroLor.EHealth.Xsd.SocialnePoistenie {
    using SelroLor.EHealth.Xsd.Jruz;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IISocialnePoistenie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdSocialnePoistenie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IIDokladPZS))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdDokladPZS))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IIInaOrg))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdInaOrg))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IIPobockaZP))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdPobockaZP))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IIReferencnaSkupina))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdReferencnaSkupina))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IIPZS))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdPZS))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IIOckovaciKalendar))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdOckovaciKalendar))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IIZdravotnickaPomocka))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdZdravotnickaPomocka))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IIDietetickaPotravina))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdDietetickaPotravina))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IILiek))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdLiek))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IIZP))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdZP))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IIZPr))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdZPr))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IIOUPZS))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdOUPZS))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IIPrZS))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdPrZS))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IILiekovaAlergia))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdLiekovaAlergia))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IIKontraindikacia))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdKontraindikacia))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IIDavkovanie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdDavkovanie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IIPodskupinaDietetickejPotraviny))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdPodskupinaDietetickejPotraviny))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IIMagistraliter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdMagistraliter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IILicenciaZPr))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdLicenciaZPr))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IIInterakcia))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdInterakcia))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IISkupinaZdravotnickychPomocok))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdSkupinaZdravotnickychPomocok))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IIZariadeniePZS))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdZariadeniePZS))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IIIDPredmet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdIDPredmet))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute("II", Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class II {
        
        private string extensionField;
        
        private OID rootField;
        
        private IVLTS validTimeField;
        
        /// <remarks/>
        public string extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
            }
        }
        
        /// <remarks/>
        public OID root {
            get {
                return this.rootField;
            }
            set {
                this.rootField = value;
            }
        }
        
        /// <remarks/>
        public IVLTS validTime {
            get {
                return this.validTimeField;
            }
            set {
                this.validTimeField = value;
            }
        }
    }
}
