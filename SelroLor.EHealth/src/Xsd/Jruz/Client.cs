namespace SelroLor.EHealth.Xsd.Jruz
{
    using SelroLor.EHealth.Xsd.SocialnePoistenie;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class II_Validovane
    {
        
        private bool evidovaneVJRUZField;
        
        private OptOutPrZS optOutPrZSField;
        
        private PlatnostUkoncena ukoncenaPlatnostField;
        
        private II iiField;
        
        /// <remarks/>
        public bool EvidovaneVJRUZ
        {
            get
            {
                return this.evidovaneVJRUZField;
            }
            set
            {
                this.evidovaneVJRUZField = value;
            }
        }
        
        /// <remarks/>
        public OptOutPrZS OptOutPrZS
        {
            get
            {
                return this.optOutPrZSField;
            }
            set
            {
                this.optOutPrZSField = value;
            }
        }
        
        /// <remarks/>
        public PlatnostUkoncena UkoncenaPlatnost
        {
            get
            {
                return this.ukoncenaPlatnostField;
            }
            set
            {
                this.ukoncenaPlatnostField = value;
            }
        }
        
        /// <remarks/>
        public II II
        {
            get
            {
                return this.iiField;
            }
            set
            {
                this.iiField = value;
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
    public partial class Aktualnost_Metadata
    {
        
        private System.DateTime datumField;
        
        private bool datumFieldSpecified;

        /// <remarks/>
        public System.DateTime Datum
        {
            get
            {
                return this.datumField;
            }
            set
            {
                this.datumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumSpecified
        {
            get
            {
                return this.datumFieldSpecified;
            }
            set
            {
                this.datumFieldSpecified = value;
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
    public partial class Ciselnik_DoplnujuciAtribut
    {
        
        private int idAtributuField;
        
        private string nazovField;
        
        private int minPocetnostField;
        
        private int maxPocetnostField;
        
        private string typField;
        
        private OID codingSchemeField;
        
        /// <remarks/>
        public int IdAtributu
        {
            get
            {
                return this.idAtributuField;
            }
            set
            {
                this.idAtributuField = value;
            }
        }
        
        /// <remarks/>
        public string Nazov
        {
            get
            {
                return this.nazovField;
            }
            set
            {
                this.nazovField = value;
            }
        }
        
        /// <remarks/>
        public int MinPocetnost
        {
            get
            {
                return this.minPocetnostField;
            }
            set
            {
                this.minPocetnostField = value;
            }
        }
        
        /// <remarks/>
        public int MaxPocetnost
        {
            get
            {
                return this.maxPocetnostField;
            }
            set
            {
                this.maxPocetnostField = value;
            }
        }
        
        /// <remarks/>
        public string Typ
        {
            get
            {
                return this.typField;
            }
            set
            {
                this.typField = value;
            }
        }
        
        /// <remarks/>
        public OID codingScheme
        {
            get
            {
                return this.codingSchemeField;
            }
            set
            {
                this.codingSchemeField = value;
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
    public partial class Ciselnik
    {
        
        private ZahlavieCiselnika zahlavieCiselnikaField;
        
        private PolozkaCiselnika_Odpis[] polozkaCiselnika_ZoznamField;
        
        /// <remarks/>
        public ZahlavieCiselnika ZahlavieCiselnika
        {
            get
            {
                return this.zahlavieCiselnikaField;
            }
            set
            {
                this.zahlavieCiselnikaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("PolozkaCiselnika", IsNullable=false)]
        public PolozkaCiselnika_Odpis[] PolozkaCiselnika_Zoznam
        {
            get
            {
                return this.polozkaCiselnika_ZoznamField;
            }
            set
            {
                this.polozkaCiselnika_ZoznamField = value;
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
    public partial class ZahlavieCiselnika
    {
        
        private string codingSchemeNameField;
        
        private string codingSchemeVersionField;
        
        private System.DateTime datumPoslednejZmenyField;
        
        private Ciselnik_DoplnujuciAtribut[] ciselnik_DoplnujuciAtributField;
        
        private OID codingSchemeField;
        
        private Platnost platnostField;
        
        /// <remarks/>
        public string codingSchemeName
        {
            get
            {
                return this.codingSchemeNameField;
            }
            set
            {
                this.codingSchemeNameField = value;
            }
        }
        
        /// <remarks/>
        public string codingSchemeVersion
        {
            get
            {
                return this.codingSchemeVersionField;
            }
            set
            {
                this.codingSchemeVersionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumPoslednejZmeny
        {
            get
            {
                return this.datumPoslednejZmenyField;
            }
            set
            {
                this.datumPoslednejZmenyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Ciselnik_DoplnujuciAtribut")]
        public Ciselnik_DoplnujuciAtribut[] Ciselnik_DoplnujuciAtribut
        {
            get
            {
                return this.ciselnik_DoplnujuciAtributField;
            }
            set
            {
                this.ciselnik_DoplnujuciAtributField = value;
            }
        }
        
        /// <remarks/>
        public OID codingScheme
        {
            get
            {
                return this.codingSchemeField;
            }
            set
            {
                this.codingSchemeField = value;
            }
        }
        
        /// <remarks/>
        public Platnost Platnost
        {
            get
            {
                return this.platnostField;
            }
            set
            {
                this.platnostField = value;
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
    public partial class PolozkaCiselnika_Odpis
    {
        
        private string codeValueField;
        
        private string displayNameField;
        
        private string skratkaField;
        
        private string popisField;
        
        private PolozkaCiselnika_DoplnujuciAtribut[] doplnujuciAtributField;
        
        /// <remarks/>
        public string codeValue
        {
            get
            {
                return this.codeValueField;
            }
            set
            {
                this.codeValueField = value;
            }
        }
        
        /// <remarks/>
        public string displayName
        {
            get
            {
                return this.displayNameField;
            }
            set
            {
                this.displayNameField = value;
            }
        }
        
        /// <remarks/>
        public string Skratka
        {
            get
            {
                return this.skratkaField;
            }
            set
            {
                this.skratkaField = value;
            }
        }
        
        /// <remarks/>
        public string Popis
        {
            get
            {
                return this.popisField;
            }
            set
            {
                this.popisField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DoplnujuciAtribut")]
        public PolozkaCiselnika_DoplnujuciAtribut[] DoplnujuciAtribut
        {
            get
            {
                return this.doplnujuciAtributField;
            }
            set
            {
                this.doplnujuciAtributField = value;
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
    public partial class PolozkaCiselnika_DoplnujuciAtribut
    {
        
        private int idAtributuField;
        
        private string hodnotaSField;
        
        private int hodnotaIField;
        
        private bool hodnotaIFieldSpecified;
        
        private decimal hodnotaDField;
        
        private bool hodnotaDFieldSpecified;
        
        private CV referenciaField;
        
        /// <remarks/>
        public int IdAtributu
        {
            get
            {
                return this.idAtributuField;
            }
            set
            {
                this.idAtributuField = value;
            }
        }
        
        /// <remarks/>
        public string HodnotaS
        {
            get
            {
                return this.hodnotaSField;
            }
            set
            {
                this.hodnotaSField = value;
            }
        }
        
        /// <remarks/>
        public int HodnotaI
        {
            get
            {
                return this.hodnotaIField;
            }
            set
            {
                this.hodnotaIField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HodnotaISpecified
        {
            get
            {
                return this.hodnotaIFieldSpecified;
            }
            set
            {
                this.hodnotaIFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal HodnotaD
        {
            get
            {
                return this.hodnotaDField;
            }
            set
            {
                this.hodnotaDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HodnotaDSpecified
        {
            get
            {
                return this.hodnotaDFieldSpecified;
            }
            set
            {
                this.hodnotaDFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CV Referencia
        {
            get
            {
                return this.referenciaField;
            }
            set
            {
                this.referenciaField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(INN_Kriteria))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ATC_Kriteria))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
    public partial class PolozkaCiselnika_Kriteria
    {
        
        private string codeValueField;
        
        private string displayNameField;
        
        private string skratkaField;
        
        private string popisField;
        
        /// <remarks/>
        public string codeValue
        {
            get
            {
                return this.codeValueField;
            }
            set
            {
                this.codeValueField = value;
            }
        }
        
        /// <remarks/>
        public string displayName
        {
            get
            {
                return this.displayNameField;
            }
            set
            {
                this.displayNameField = value;
            }
        }
        
        /// <remarks/>
        public string Skratka
        {
            get
            {
                return this.skratkaField;
            }
            set
            {
                this.skratkaField = value;
            }
        }
        
        /// <remarks/>
        public string Popis
        {
            get
            {
                return this.popisField;
            }
            set
            {
                this.popisField = value;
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
    public partial class CorporateBody
    {
        
        private string[] activitiesField;
        
        private string[] corporateBodyAlternativeNameField;
        
        private string[] otherLegalFactsField;
        
        private System.DateTime establishmentField;
        
        private System.DateTime terminationField;
        
        private CorporateBodyFullName corporateBodyFullNameField;
        
        private Stakeholder[] stakeholderField;
        
        private IdPolozkaCiselnikaLegalForm legalFormField;
        
        private IdPolozkaCiselnikaNaceKody[] naceKodyField;
        
        private IdPolozkaCiselnikaDruhVlastnictva druhVlastnictvaField;
        
        private IdPolozkaCiselnikaUstredneOrganyStatnejSpravy ustredneOrganyStatnejSpravyField;
        
        private IdPolozkaCiselnikaInstitucionalneSubsektory institucionalneSubsektoryField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Activities")]
        public string[] Activities
        {
            get
            {
                return this.activitiesField;
            }
            set
            {
                this.activitiesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CorporateBodyAlternativeName")]
        public string[] CorporateBodyAlternativeName
        {
            get
            {
                return this.corporateBodyAlternativeNameField;
            }
            set
            {
                this.corporateBodyAlternativeNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OtherLegalFacts")]
        public string[] OtherLegalFacts
        {
            get
            {
                return this.otherLegalFactsField;
            }
            set
            {
                this.otherLegalFactsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime Establishment
        {
            get
            {
                return this.establishmentField;
            }
            set
            {
                this.establishmentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime Termination
        {
            get
            {
                return this.terminationField;
            }
            set
            {
                this.terminationField = value;
            }
        }
        
        /// <remarks/>
        public CorporateBodyFullName CorporateBodyFullName
        {
            get
            {
                return this.corporateBodyFullNameField;
            }
            set
            {
                this.corporateBodyFullNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Stakeholder")]
        public Stakeholder[] Stakeholder
        {
            get
            {
                return this.stakeholderField;
            }
            set
            {
                this.stakeholderField = value;
            }
        }
        
        /// <remarks/>
        public IdPolozkaCiselnikaLegalForm LegalForm
        {
            get
            {
                return this.legalFormField;
            }
            set
            {
                this.legalFormField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NaceKody")]
        public IdPolozkaCiselnikaNaceKody[] NaceKody
        {
            get
            {
                return this.naceKodyField;
            }
            set
            {
                this.naceKodyField = value;
            }
        }
        
        /// <remarks/>
        public IdPolozkaCiselnikaDruhVlastnictva DruhVlastnictva
        {
            get
            {
                return this.druhVlastnictvaField;
            }
            set
            {
                this.druhVlastnictvaField = value;
            }
        }
        
        /// <remarks/>
        public IdPolozkaCiselnikaUstredneOrganyStatnejSpravy UstredneOrganyStatnejSpravy
        {
            get
            {
                return this.ustredneOrganyStatnejSpravyField;
            }
            set
            {
                this.ustredneOrganyStatnejSpravyField = value;
            }
        }
        
        /// <remarks/>
        public IdPolozkaCiselnikaInstitucionalneSubsektory InstitucionalneSubsektory
        {
            get
            {
                return this.institucionalneSubsektoryField;
            }
            set
            {
                this.institucionalneSubsektoryField = value;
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
    public partial class Stakeholder
    {
        
        private CorporateBody corporateBodyField;
        
        private PhysicalPerson physicalPersonField;
        
        private IdPolozkaCiselnikaTypZainteresovanejOsoby[] stakeholderTypeField;
        
        /// <remarks/>
        public CorporateBody CorporateBody
        {
            get
            {
                return this.corporateBodyField;
            }
            set
            {
                this.corporateBodyField = value;
            }
        }
        
        /// <remarks/>
        public PhysicalPerson PhysicalPerson
        {
            get
            {
                return this.physicalPersonField;
            }
            set
            {
                this.physicalPersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("StakeholderType")]
        public IdPolozkaCiselnikaTypZainteresovanejOsoby[] StakeholderType
        {
            get
            {
                return this.stakeholderTypeField;
            }
            set
            {
                this.stakeholderTypeField = value;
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
    public partial class PhysicalPerson
    {
        
        private string alternativeNameField;
        
        private string confessionField;
        
        private RelatedPerson[] relatedPersonField;
        
        private Death deathField;
        
        private PersonName[] personNameField;
        
        private Birth birthField;
        
        private IdPolozkaCiselnikaMaritalStatus maritalStatusField;
        
        private IdPolozkaCiselnikaCountry[] nationalityField;
        
        private IdPolozkaCiselnikaSex sexField;
        
        private IdPolozkaCiselnikaCountry[] ethnicityField;
        
        private ZakonnyZastupca[] zakonnyZastupcaField;
        
        private PravnaSposobilostOsoby[] pravnaSposobilostField;
        
        /// <remarks/>
        public string AlternativeName
        {
            get
            {
                return this.alternativeNameField;
            }
            set
            {
                this.alternativeNameField = value;
            }
        }
        
        /// <remarks/>
        public string Confession
        {
            get
            {
                return this.confessionField;
            }
            set
            {
                this.confessionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RelatedPerson")]
        public RelatedPerson[] RelatedPerson
        {
            get
            {
                return this.relatedPersonField;
            }
            set
            {
                this.relatedPersonField = value;
            }
        }
        
        /// <remarks/>
        public Death Death
        {
            get
            {
                return this.deathField;
            }
            set
            {
                this.deathField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PersonName")]
        public PersonName[] PersonName
        {
            get
            {
                return this.personNameField;
            }
            set
            {
                this.personNameField = value;
            }
        }
        
        /// <remarks/>
        public Birth Birth
        {
            get
            {
                return this.birthField;
            }
            set
            {
                this.birthField = value;
            }
        }
        
        /// <remarks/>
        public IdPolozkaCiselnikaMaritalStatus MaritalStatus
        {
            get
            {
                return this.maritalStatusField;
            }
            set
            {
                this.maritalStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Nationality")]
        public IdPolozkaCiselnikaCountry[] Nationality
        {
            get
            {
                return this.nationalityField;
            }
            set
            {
                this.nationalityField = value;
            }
        }
        
        /// <remarks/>
        public IdPolozkaCiselnikaSex Sex
        {
            get
            {
                return this.sexField;
            }
            set
            {
                this.sexField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Ethnicity")]
        public IdPolozkaCiselnikaCountry[] Ethnicity
        {
            get
            {
                return this.ethnicityField;
            }
            set
            {
                this.ethnicityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ZakonnyZastupca")]
        public ZakonnyZastupca[] ZakonnyZastupca
        {
            get
            {
                return this.zakonnyZastupcaField;
            }
            set
            {
                this.zakonnyZastupcaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PravnaSposobilost")]
        public PravnaSposobilostOsoby[] PravnaSposobilost
        {
            get
            {
                return this.pravnaSposobilostField;
            }
            set
            {
                this.pravnaSposobilostField = value;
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
    public partial class Miesto
    {
        
        private IdPolozkaCiselnikaCountry countryField;
        
        private IdPolozkaCiselnikaMunicipality municipalityField;
        
        private IdPolozkaCiselnikaCounty countyField;
        
        /// <remarks/>
        public IdPolozkaCiselnikaCountry Country
        {
            get
            {
                return this.countryField;
            }
            set
            {
                this.countryField = value;
            }
        }
        
        /// <remarks/>
        public IdPolozkaCiselnikaMunicipality Municipality
        {
            get
            {
                return this.municipalityField;
            }
            set
            {
                this.municipalityField = value;
            }
        }
        
        /// <remarks/>
        public IdPolozkaCiselnikaCounty County
        {
            get
            {
                return this.countyField;
            }
            set
            {
                this.countyField = value;
            }
        }
    }

}
