namespace SelroLor.EHealth.Xsd.Vysetrenia {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdOdberLaboratornejVzorky))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdPotvrdeniaDPN))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdOdporucaniaNaVysetrenie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdLekarskehoVysetrenia))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdLekarskaPrepustaciaSprava))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdZaznamOOdbornomVysetreni))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdZaznamOZobrazovacomVysetreni))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdPripomenutiePreventivnejPrehliadky))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdPripomenutieOckovania))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdZaznamOOckovani))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdLaboratornaVzorka))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdReakciaNaOckovanie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdLaboratornyVysledok))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdLaboratornaZiadanka))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdZariadeniePZS))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdPobockaZP))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IIHlasenie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdHlasenie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IIPZS))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdPZS))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IILiek))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdOckovaciaLatka))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdLiek))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IIZP))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdZP))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IIZPrac))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdZdrPrac))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IIOUPZS))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdOUPZS))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IIPrjZS))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdPrjZS))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    public partial class II {
        
        private string extensionField;

        private OID rootField;

        public string extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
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
}
