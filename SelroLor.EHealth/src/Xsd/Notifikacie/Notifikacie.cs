namespace SelroLor.EHealth.Xsd.Notifikacie
{
	using System.Xml.Serialization;

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1", IsNullable = false)]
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
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1", IsNullable = false)]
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
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1")]
	public partial class DetailSpravy_v2
	{
		private System.DateTime datumOdoslaniaField;

		private long idSpravyField;

		private string predmetSpravyField;

		private bool stavPrecitaniaField;

		private string teloSpravyField;

		private ParameterSpravy[] parametreField;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
		public System.DateTime DatumOdoslania
		{
			get
			{
				return this.datumOdoslaniaField;
			}
			set
			{
				this.datumOdoslaniaField = value;
			}
		}

		/// <remarks/>
		public long IdSpravy
		{
			get
			{
				return this.idSpravyField;
			}
			set
			{
				this.idSpravyField = value;
			}
		}

		/// <remarks/>
		public string PredmetSpravy
		{
			get
			{
				return this.predmetSpravyField;
			}
			set
			{
				this.predmetSpravyField = value;
			}
		}

		/// <remarks/>
		public bool StavPrecitania
		{
			get
			{
				return this.stavPrecitaniaField;
			}
			set
			{
				this.stavPrecitaniaField = value;
			}
		}

		/// <remarks/>
		public string TeloSpravy
		{
			get
			{
				return this.teloSpravyField;
			}
			set
			{
				this.teloSpravyField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlArrayItemAttribute("Parameter", IsNullable = false)]
		public ParameterSpravy[] Parametre
		{
			get
			{
				return this.parametreField;
			}
			set
			{
				this.parametreField = value;
			}
		}
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1")]
	public partial class DetailSpravy
	{
		private System.DateTime datumOdoslaniaField;

		private long idSpravyField;

		private string predmetSpravyField;

		private bool stavPrecitaniaField;

		private string teloSpravyField;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
		public System.DateTime DatumOdoslania
		{
			get
			{
				return this.datumOdoslaniaField;
			}
			set
			{
				this.datumOdoslaniaField = value;
			}
		}

		/// <remarks/>
		public long IdSpravy
		{
			get
			{
				return this.idSpravyField;
			}
			set
			{
				this.idSpravyField = value;
			}
		}

		/// <remarks/>
		public string PredmetSpravy
		{
			get
			{
				return this.predmetSpravyField;
			}
			set
			{
				this.predmetSpravyField = value;
			}
		}

		/// <remarks/>
		public bool StavPrecitania
		{
			get
			{
				return this.stavPrecitaniaField;
			}
			set
			{
				this.stavPrecitaniaField = value;
			}
		}

		/// <remarks/>
		public string TeloSpravy
		{
			get
			{
				return this.teloSpravyField;
			}
			set
			{
				this.teloSpravyField = value;
			}
		}
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://eHealth.gov.sk/Allocation/v1", IsNullable = false)]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(IdPolozkaCiselnikaISVS))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(IdPolozkaCiselnika))]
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
