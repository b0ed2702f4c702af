namespace SelroLor.EHealth.Xsd.Ockovanie {
    using ACV = SelroLor.EHealth.Xsd.Vysetrenia.ACV;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("II", Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    public class II {
    
        private string extensionField;
    
        private OID rootField;
    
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDLekarskaPrepustaciaSprava))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDZaznamOOdbornomVysetreni))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDZaznamOZobrazovacomVysetreni))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDPripomenutiePreventivnejPrehliadky))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDPripomenutieOckovania))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDZaznamOOckovani))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDLaboratornaVzorka))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDReakciaNaOckovanie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDLaboratornyVysledok))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDLaboratornaZiadanka))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDDovodPristupuKZdravotnejDokumentacii))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDDruhOU))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDOdborneZameranieOU))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDOdborneZameranieUtvaru))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDZdravotnickaOdbornost))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDZdravotnyVykonDiagnozy))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDMena))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDLiecivo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDPZS))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDOckovaciKalendar))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDDiagnoza))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDZdravotnyVykon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDZdravotnickaPomocka))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDDietetickaPotravina))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDTypVzorky))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDLiek))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDZP))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDZPrac))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDOUPZS))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDPrjZS))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDPolozkaCiselnika))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("OID", Namespace="http://eHealth.gov.sk/Allocation/v1", IsNullable=false)]
    public class OID {
    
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Triedenie_OckovaniaPacienta))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Triedenie_VysetreniaPacienta))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Triedenie_LabVysetreniaPacienta))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Triedenie_Metadata {
    
        private string poleField;
    
        private string typField;
    
        /// <remarks/>
        public string Pole {
            get {
                return this.poleField;
            }
            set {
                this.poleField = value;
            }
        }
    
        /// <remarks/>
        public string Typ {
            get {
                return this.typField;
            }
            set {
                this.typField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Triedenie_OckovaniaPacienta : Triedenie_Metadata {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Triedenie_VysetreniaPacienta : Triedenie_Metadata {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Triedenie_LabVysetreniaPacienta : Triedenie_Metadata {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/Allocation/v1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Diagnoza {
    
        private ACV diagnozaPopisField;
    
        private string upresnenieField;
    
        /// <remarks/>
        public ACV DiagnozaPopis {
            get {
                return this.diagnozaPopisField;
            }
            set {
                this.diagnozaPopisField = value;
            }
        }
    
        /// <remarks/>
        public string Upresnenie {
            get {
                return this.upresnenieField;
            }
            set {
                this.upresnenieField = value;
            }
        }
    }
}
