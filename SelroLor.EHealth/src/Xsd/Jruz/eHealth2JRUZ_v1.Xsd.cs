namespace SelroLor.EHealth.Xsd.Jruz {
    using SelroLor.EHealth.Xsd.SocialnePoistenie;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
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
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDDokladPZS))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDInaOrg))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDPobockaZP))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDIDPredmet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDReferencnaSkupina))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDPZS))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDOckovaciKalendar))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDZdravotnickaPomocka))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDDietetickaPotravina))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDLiek))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDZP))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDZPr))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDOUPZS))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDPrZS))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDPodskupinaDietetickejPotraviny))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDInterakcia))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDKontraindikacia))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDDavkovanie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDLiekovaAlergia))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDMagistraliter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDLicenciaZPr))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDSkupinaZdravotnickychPomocok))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDZariadeniePZS))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDFunkciaZPr))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDSposobDorucenia))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDSposobPlatby))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDDostupnostLiekuVLekarni))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDDovodUkonceniaAPozastavenia))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDMikroorganizmus))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDUstredneOrganyStatnejSpravy))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDNaceKody))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDInstitucionalneSubsektory))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDIndikacie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDTypZakonnehoZastupcu))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDSpecifikaciaZastupcu))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDZaradenieDoEvidPoctu))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDPoskytovanieZSvOdbore))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDSpecifikaciaOdboru))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDLegislativnyPredpis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDDruhVlastnictva))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDLaboratornePolozky))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDKonverziaJednotiek))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDZakladnaJednotka))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDATC))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDSposobUrceniaDatumuPorodu))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDOriginalita))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDPredpona))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDINN))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDPrejavyNeziaducichReakcii))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDAlergeny))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDAbuzyZivotosprava))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDOblastIndikatoraKvality))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDTypIndikatoraKvality))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDTypPravnehoVztahuZdrPracovnika))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDZriadovatel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDAplikacnaFormaDP))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDMetodyMeraniaKrvnehoTlaku))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDDruhZdrPomAImplantatov))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDVyrobcaZdrPom))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDVyrobcaLieku))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDUrgentnostVysetrenia))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDObalyLab))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDSposobyOdberuLab))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDReakciaNaOckovanie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDTypPlatitelaLab))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDKategoriaVysledkuTestuLab))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDFazyMenstruacnehoCykluLab))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDDovodZruseniaOckovania))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDAnatomickeMiestaLab))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDTypyDoplnInformacii))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDVyrobcaDP))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDIndikacnaSkupina))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDSposobUhradyLieku))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDSkupinyLimitovDP))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDZasahoveUzemie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDViazanostNaLP))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDTypVzorkyLab))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDSposobUhradyZdrPom))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDSposobUhradyDP))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDSposobPodania))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDMerneJednotky))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDTitulPredMenom))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDTypZdrPoistenia))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDDovodUkonceniaZdrPoistenia))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDTypPlatitelaZP))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDTypKrvnychSkupin))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDTitulZaMenom))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDDruhyNeziaducichReakcii))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDKomora))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDPovolaniaZPr))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDOdborneZameranieOU))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDDruhZariadenia))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDDruhUtvaru))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDZdravotnickaOdbornost))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDDruhOckovania))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDStrankyEZKO))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDOkolnostiMeraniaKrvnehoTlaku))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDSkupinyLiekovejFormy))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDTypJednotky))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDVydajNahradnehoHumannehoLieku))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDOmamnePsychotropneLatky))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDPovolenieViacnasobnejPreskripcie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDTypKontaktu))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDLiekovaForma))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDTypKontaktnejOsoby))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDTypLiekovehoUpozornenia))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDTypOckovania))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDDostupnostLiekuVSR))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDZavaznostVarovaniaLiekovejAlergie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDFarmaceutickaSurovina))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDDiagnoza))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDZdravotnyVykon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDExistencnyStav))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDTypeOfRelation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDSex))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDMaritalStatus))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDLegalForm))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDPSC))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDCounty))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDRegion))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDMunicipality))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDCountry))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDTypDoplnujucehoUdajaKontraindikacie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDTypLiekovejAlergie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDTypDavkovania))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDHodnotenieInterakcie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDKvalitaZdroja))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDHodnotenieKontraindikacie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDMena))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDDruhLicencieZPr))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDDovodUkonPozastLicencie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDDrzitelRozhodnutiaORegistraciiLieku))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDTriedaZdravotnickejPomocky))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDMernaJednotkaZdravPom))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDZavaznostVarovaniaKontraindikacie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDTypElIdentifikacnehoPredmetu))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDTypDoplnujucehoUdajaInterakcie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDZavaznostVarovaniaInterakcie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDTitulPredMenomZPr))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDProfTitulZPrPodlaOS))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDTitulZaMenomZPr))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDStavRegistracie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDStavKategorizacie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDTypAdresy))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDTypZainteresovanejOsoby))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDTelephoneType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDIdentifierType))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class IVLTS {
        
        private System.DateTime lowField;
        
        private System.DateTime highField;
        
        /// <remarks/>
        public System.DateTime low {
            get {
                return this.lowField;
            }
            set {
                this.lowField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime high {
            get {
                return this.highField;
            }
            set {
                this.highField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class IVLDATE {
        
        private System.DateTime lowField;
        
        private System.DateTime highField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime low {
            get {
                return this.lowField;
            }
            set {
                this.lowField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime high {
            get {
                return this.highField;
            }
            set {
                this.highField = value;
            }
        }
    }
}
