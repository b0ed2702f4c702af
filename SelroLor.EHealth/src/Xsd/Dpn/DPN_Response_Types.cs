using System.Xml.Serialization;
using System;
using System.Diagnostics;
using System.CodeDom.Compiler;

namespace SelroLor.EHealth.Xsd.Dpn
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1", IsNullable = false)]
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
	public partial class II
	{

		private string extensionField;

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
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1", IsNullable = false)]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(OIDPotvrdeniaDPN))]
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
	public partial class OID
	{
		private string oidField;

		/// <remarks/>
		public string oid
		{
			get
			{
				return this.oidField;
			}
			set
			{
				this.oidField = value;
			}
		}
	}

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Triedenie_Metada_DPN))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Triedenie_OckovaniaPacienta))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Triedenie_VysetreniaPacienta))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Triedenie_LabVysetreniaPacienta))]
    public partial class Triedenie_Metadata
    {

		private string poleField;

		private string typField;

		/// <remarks/>
		public string Pole
		{
			get
			{
				return this.poleField;
			}
			set
			{
				this.poleField = value;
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
	}


	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1")]
	public partial class AIIIdentifikaciaZPrac
	{

		private string identifikaciaZPrac_RTField;

		private string identifikaciaZPrac_EXField;

		/// <remarks/>
		public string IdentifikaciaZPrac_RT
		{
			get
			{
				return this.identifikaciaZPrac_RTField;
			}
			set
			{
				this.identifikaciaZPrac_RTField = value;
			}
		}

		/// <remarks/>
		public string IdentifikaciaZPrac_EX
		{
			get
			{
				return this.identifikaciaZPrac_EXField;
			}
			set
			{
				this.identifikaciaZPrac_EXField = value;
			}
		}
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1")]
	public partial class AIIComHealthcareFacility
	{

		private string comHealthcareFacility_RTField;

		private string comHealthcareFacility_EXField;

		/// <remarks/>
		public string ComHealthcareFacility_RT
		{
			get
			{
				return this.comHealthcareFacility_RTField;
			}
			set
			{
				this.comHealthcareFacility_RTField = value;
			}
		}

		/// <remarks/>
		public string ComHealthcareFacility_EX
		{
			get
			{
				return this.comHealthcareFacility_EXField;
			}
			set
			{
				this.comHealthcareFacility_EXField = value;
			}
		}
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1")]
	[XmlInclude(typeof(IdPZS))]
	public partial class IIPZS : II
    {
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1")]
	[XmlInclude(typeof(IdOckovaciaLatka))]
	[XmlInclude(typeof(IdLiek))]
	public partial class IILiek : II
    {
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1")]
	[XmlInclude(typeof(IdZP))]
	public partial class IIZP : II
    {
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1")]
	[XmlInclude(typeof(IdZdrPrac))]
	public partial class IIZPrac : II
    {
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1")]
	[XmlInclude(typeof(IdOUPZS))]
	public partial class IIOUPZS : II
    {
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1")]
	[XmlInclude(typeof(IdPrjZS))]
	public partial class IIPrjZS : II
    {
	}

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1", IsNullable = false)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdPolozkaCiselnikaISVS))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdPolozkaCiselnika))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVDovodPristupuKZdravotnejDokumentacii))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVDruhOU))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVOdborneZameranieOU))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVOdborneZameranieUtvaru))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdOdborneZameranieUtvaru))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVZdravotnickaOdbornost))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdZdravotnickaOdbornost))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVZdravotnyVykonDiagnozy))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdZdravotnyVykonDiagnozy))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVMena))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdMena))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVLiecivo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdLiecivo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVOckovaciKalendar))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdOckovaciKalendar))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVDiagnoza))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdDiagnoza))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVZdravotnyVykon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdZdravotnyVykon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVZdravotnickaPomocka))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdZdravotnickaPomocka))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVDietetickaPotravina))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdDietetickaPotravina))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CVTypVzorky))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdTypVzorky))]
    public partial class CV
    {

        private string codeValueField;

        private OID codingSchemeField;

        private string codingSchemeVersionField;

        private string displayNameField;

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
    }
}
