namespace SelroLor.EHealth.Xsd.Medikacie {
    using System.IdentityModel.Tokens;
    using System.Xml;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Body of the declined-medication record message (ZapisOdmietnutiaMedikacia_v4), in the
    /// plain generated form of its siblings; members as ZapisOdmietnutiaMedikaciaRequest fills them.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/MPD/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/MPD/v1", IsNullable=false)]
    public partial class ZapisOdmietnutiaMedikaciaVstup_v4 {

        private II pacientField;

        private II idAutoraZaznamuField;

        private II idAutoraZaznamuPridanyField;

        /// <summary>
        /// Typed IdLiek, unlike the other identifiers in this class, which are plain II.
        /// </summary>
        private IdLiek odmietnutaMedikaciaField;

        /// <summary>
        /// Set independently of odmietnutaMedikaciaField; nothing in this class requires either
        /// one, or stops both from being sent.
        /// </summary>
        private string odmietnutyMedikamentTextField;

        private II organizaciaField;

        private string poznamkaLekaraField;

        private II predpisajuciLekarField;

        /// <summary>
        /// One store behind both IdPrZsSamlAssertionXml and the write-only IdPrZsSamlAssertion, so
        /// whichever of the two is set last decides what is sent.
        /// </summary>
        private XmlElement idPrZsSamlAssertionXmlField;

        private string idField;

        /// <remarks/>
        public II Pacient {
            get {
                return this.pacientField;
            }
            set {
                this.pacientField = value;
            }
        }

        /// <remarks/>
        public II IdAutoraZaznamu {
            get {
                return this.idAutoraZaznamuField;
            }
            set {
                this.idAutoraZaznamuField = value;
            }
        }

        /// <remarks/>
        public II IdAutoraZaznamuPridany {
            get {
                return this.idAutoraZaznamuPridanyField;
            }
            set {
                this.idAutoraZaznamuPridanyField = value;
            }
        }

        /// <remarks/>
        public IdLiek OdmietnutaMedikacia {
            get {
                return this.odmietnutaMedikaciaField;
            }
            set {
                this.odmietnutaMedikaciaField = value;
            }
        }

        /// <remarks/>
        public string OdmietnutyMedikamentText {
            get {
                return this.odmietnutyMedikamentTextField;
            }
            set {
                this.odmietnutyMedikamentTextField = value;
            }
        }

        /// <remarks/>
        public II Organizacia {
            get {
                return this.organizaciaField;
            }
            set {
                this.organizaciaField = value;
            }
        }

        /// <remarks/>
        public string PoznamkaLekara {
            get {
                return this.poznamkaLekaraField;
            }
            set {
                this.poznamkaLekaraField = value;
            }
        }

        /// <remarks/>
        public II PredpisajuciLekar {
            get {
                return this.predpisajuciLekarField;
            }
            set {
                this.predpisajuciLekarField = value;
            }
        }

        /// <summary>
        /// The SAML assertion as it is sent: the issued token's XML inside IdPrZsSamlAssertion.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("IdPrZsSamlAssertion")]
        public XmlElement IdPrZsSamlAssertionXml {
            // While this is null, XmlSerializer writes no IdPrZsSamlAssertion element, since it
            // omits null members that are not marked IsNullable.
            get {
                return this.idPrZsSamlAssertionXmlField;
            }
            set {
                this.idPrZsSamlAssertionXmlField = value;
            }
        }

        /// <summary>
        /// Takes the client's SAML token; its assertion XML is what IdPrZsSamlAssertionXml sends.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public SamlToken IdPrZsSamlAssertion {
            set {
                // A null token, or one whose Token is not a GenericXmlSecurityToken, sets the
                // field to null instead of throwing, which drops the element. Otherwise whatever
                // TokenXml returns is stored.
                this.idPrZsSamlAssertionXmlField = (value?.Token as GenericXmlSecurityToken)?.TokenXml;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id {
            // Written as an attribute on the root element rather than as a child element; a null
            // value leaves the attribute out.
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
    
    /// <summary>
    /// Answer to ZapisOdmietnutiaMedikacia_v4: the identifier of the recorded declined medication.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/MPD/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/MPD/v1", IsNullable=false)]
    public partial class ZapisOdmietnutiaMedikaciaVystup_v4 {

        /// <summary>
        /// After deserialization this stays null when the answer has no OdmietnutaMedikacia
        /// element, so callers must check it before use.
        /// </summary>
        private II odmietnutaMedikaciaField;

        /// <remarks/>
        public II OdmietnutaMedikacia {
            get {
                return this.odmietnutaMedikaciaField;
            }
            set {
                this.odmietnutaMedikaciaField = value;
            }
        }
    }
}
