namespace SelroLor.EHealth.Xsd.Jruz
{
    using SelroLor.EHealth.Xsd.SocialnePoistenie;
	#pragma warning disable 1591
	

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://eHealth.gov.sk/JRUZ/v1", IsNullable=false)]
	public partial class ZdravotnePoistenie : Vztah {
		
		private System.DateTime datumRegistracieField;
		
		private bool datumRegistracieFieldSpecified;
		
		private bool uhradenePoistneField;
		
		private bool uhradenePoistneFieldSpecified;
		
		private PlatitelZP[] platitelZPField;
		
		private IdIDPredmet preukazZPField;
		
		private IdIDPredmet[] europskyPreukazZPField;
		
		private IdPobockaZP idPobockaZPField;
		
		private IdPolozkaCiselnikaTypZdrPoistenia typZdrPoisteniaField;
		
		private IdPolozkaCiselnikaDovodUkonceniaZdrPoistenia dovodUkonceniaZdrPoisteniaField;
		
		private IdPoistencaZP[] idPoistencaZPField;
		
		private CorporateBodyFullName nazovZPField;
		
		private ID kodZPField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType="date")]
		public System.DateTime DatumRegistracie {
			get {
				return this.datumRegistracieField;
			}
			set {
				this.datumRegistracieField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool DatumRegistracieSpecified {
			get {
				return this.datumRegistracieFieldSpecified;
			}
			set {
				this.datumRegistracieFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public bool UhradenePoistne {
			get {
				return this.uhradenePoistneField;
			}
			set {
				this.uhradenePoistneField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool UhradenePoistneSpecified {
			get {
				return this.uhradenePoistneFieldSpecified;
			}
			set {
				this.uhradenePoistneFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("PlatitelZP")]
		public PlatitelZP[] PlatitelZP {
			get {
				return this.platitelZPField;
			}
			set {
				this.platitelZPField = value;
			}
		}
		
		/// <remarks/>
		public IdIDPredmet PreukazZP {
			get {
				return this.preukazZPField;
			}
			set {
				this.preukazZPField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("EuropskyPreukazZP")]
		public IdIDPredmet[] EuropskyPreukazZP {
			get {
				return this.europskyPreukazZPField;
			}
			set {
				this.europskyPreukazZPField = value;
			}
		}
		
		/// <remarks/>
		public IdPobockaZP IdPobockaZP {
			get {
				return this.idPobockaZPField;
			}
			set {
				this.idPobockaZPField = value;
			}
		}
		
		/// <remarks/>
		public IdPolozkaCiselnikaTypZdrPoistenia TypZdrPoistenia {
			get {
				return this.typZdrPoisteniaField;
			}
			set {
				this.typZdrPoisteniaField = value;
			}
		}
		
		/// <remarks/>
		public IdPolozkaCiselnikaDovodUkonceniaZdrPoistenia DovodUkonceniaZdrPoistenia {
			get {
				return this.dovodUkonceniaZdrPoisteniaField;
			}
			set {
				this.dovodUkonceniaZdrPoisteniaField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("IdPoistencaZP")]
		public IdPoistencaZP[] IdPoistencaZP {
			get {
				return this.idPoistencaZPField;
			}
			set {
				this.idPoistencaZPField = value;
			}
		}
		
		/// <remarks/>
		public CorporateBodyFullName NazovZP {
			get {
				return this.nazovZPField;
			}
			set {
				this.nazovZPField = value;
			}
		}
		
		/// <remarks/>
		public ID KodZP {
			get {
				return this.kodZPField;
			}
			set {
				this.kodZPField = value;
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
	public partial class PlatitelZP {
		
		private IdPolozkaCiselnikaTypPlatitelaZP typPlatitelaZPField;
		
		private Platnost platnostField;
		
		private ID iDPlatitelaField;
		
		/// <remarks/>
		public IdPolozkaCiselnikaTypPlatitelaZP TypPlatitelaZP {
			get {
				return this.typPlatitelaZPField;
			}
			set {
				this.typPlatitelaZPField = value;
			}
		}
		
		/// <remarks/>
		public Platnost Platnost {
			get {
				return this.platnostField;
			}
			set {
				this.platnostField = value;
			}
		}
		
		/// <remarks/>
		public ID IDPlatitela {
			get {
				return this.iDPlatitelaField;
			}
			set {
				this.iDPlatitelaField = value;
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
	public partial class KontaktneUdaje {
		
		private InternetAddress internetAddressField;
		
		private TelephoneAddress[] telephoneAddressField;
		
		private PhysicalAddress physicalAddressField;
		
		/// <remarks/>
		public InternetAddress InternetAddress {
			get {
				return this.internetAddressField;
			}
			set {
				this.internetAddressField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("TelephoneAddress")]
		public TelephoneAddress[] TelephoneAddress {
			get {
				return this.telephoneAddressField;
			}
			set {
				this.telephoneAddressField = value;
			}
		}
		
		/// <remarks/>
		public PhysicalAddress PhysicalAddress {
			get {
				return this.physicalAddressField;
			}
			set {
				this.physicalAddressField = value;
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
	public partial class HistoriaZdravotnehoPoistenia {
		
		private ZdravotnePoistenie[] zdravotnePoistenieField;
		
		private IdPrZS idPrZSField;
		
		private Platnost platnostField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("ZdravotnePoistenie")]
		public ZdravotnePoistenie[] ZdravotnePoistenie {
			get {
				return this.zdravotnePoistenieField;
			}
			set {
				this.zdravotnePoistenieField = value;
			}
		}
		
		/// <remarks/>
		public IdPrZS IdPrZS {
			get {
				return this.idPrZSField;
			}
			set {
				this.idPrZSField = value;
			}
		}
		
		/// <remarks/>
		public Platnost Platnost {
			get {
				return this.platnostField;
			}
			set {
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
	public partial class OsobneUdajePrZS {
		
		private int poradieField;
		
		private IdPrZS idPrZSField;
		
		private OsobneUdajePrZSData osobneUdajePrZSDataField;
		
		/// <remarks/>
		public int Poradie {
			get {
				return this.poradieField;
			}
			set {
				this.poradieField = value;
			}
		}
		
		/// <remarks/>
		public IdPrZS IdPrZS {
			get {
				return this.idPrZSField;
			}
			set {
				this.idPrZSField = value;
			}
		}
		
		/// <remarks/>
		public OsobneUdajePrZSData OsobneUdajePrZSData {
			get {
				return this.osobneUdajePrZSDataField;
			}
			set {
				this.osobneUdajePrZSDataField = value;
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
	public partial class OsobneUdajePrZSData {
		
		private ID idField;
		
		private Birth birthField;
		
		private PersonName personNameField;
		
		private IdZP idZPField;
		
		/// <remarks/>
		public ID ID {
			get {
				return this.idField;
			}
			set {
				this.idField = value;
			}
		}
		
		/// <remarks/>
		public Birth Birth {
			get {
				return this.birthField;
			}
			set {
				this.birthField = value;
			}
		}
		
		/// <remarks/>
		public PersonName PersonName {
			get {
				return this.personNameField;
			}
			set {
				this.personNameField = value;
			}
		}
		
		/// <remarks/>
		public IdZP IdZP {
			get {
				return this.idZPField;
			}
			set {
				this.idZPField = value;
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
	public partial class OckovaciKalendar {
		
		private IdOckovaciKalendar idOckovaciKalendarField;
		
		private int rokField;
		
		private string nazovField;
		
		private string popisField;
		
		private string poznamkaField;
		
		private Platnost platnostField;
		
		private OckovanieVKalendari[] ockovanieVKalendariField;
		
		/// <remarks/>
		public IdOckovaciKalendar IdOckovaciKalendar {
			get {
				return this.idOckovaciKalendarField;
			}
			set {
				this.idOckovaciKalendarField = value;
			}
		}
		
		/// <remarks/>
		public int Rok {
			get {
				return this.rokField;
			}
			set {
				this.rokField = value;
			}
		}
		
		/// <remarks/>
		public string Nazov {
			get {
				return this.nazovField;
			}
			set {
				this.nazovField = value;
			}
		}
		
		/// <remarks/>
		public string Popis {
			get {
				return this.popisField;
			}
			set {
				this.popisField = value;
			}
		}
		
		/// <remarks/>
		public string Poznamka {
			get {
				return this.poznamkaField;
			}
			set {
				this.poznamkaField = value;
			}
		}
		
		/// <remarks/>
		public Platnost Platnost {
			get {
				return this.platnostField;
			}
			set {
				this.platnostField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("OckovanieVKalendari")]
		public OckovanieVKalendari[] OckovanieVKalendari {
			get {
				return this.ockovanieVKalendariField;
			}
			set {
				this.ockovanieVKalendariField = value;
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
	public partial class OckovanieVKalendari {
		
		private int rokNarodeniaField;
		
		private IdPolozkaCiselnikaDruhOckovania druhOckovaniaField;
		
		private IdPolozkaCiselnikaSex pohlavieField;
		
		private IdPolozkaCiselnikaTypOckovania typOckovaniaField;
		
		private CasovaZlozka pravidloOpakovaniaField;
		
		private CasovaZlozka vekDoField;
		
		private CasovaZlozka vekOdField;
		
		/// <remarks/>
		public int RokNarodenia {
			get {
				return this.rokNarodeniaField;
			}
			set {
				this.rokNarodeniaField = value;
			}
		}
		
		/// <remarks/>
		public IdPolozkaCiselnikaDruhOckovania DruhOckovania {
			get {
				return this.druhOckovaniaField;
			}
			set {
				this.druhOckovaniaField = value;
			}
		}
		
		/// <remarks/>
		public IdPolozkaCiselnikaSex Pohlavie {
			get {
				return this.pohlavieField;
			}
			set {
				this.pohlavieField = value;
			}
		}
		
		/// <remarks/>
		public IdPolozkaCiselnikaTypOckovania TypOckovania {
			get {
				return this.typOckovaniaField;
			}
			set {
				this.typOckovaniaField = value;
			}
		}
		
		/// <remarks/>
		public CasovaZlozka PravidloOpakovania {
			get {
				return this.pravidloOpakovaniaField;
			}
			set {
				this.pravidloOpakovaniaField = value;
			}
		}
		
		/// <remarks/>
		public CasovaZlozka VekDo {
			get {
				return this.vekDoField;
			}
			set {
				this.vekDoField = value;
			}
		}
		
		/// <remarks/>
		public CasovaZlozka VekOd {
			get {
				return this.vekOdField;
			}
			set {
				this.vekOdField = value;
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
	public partial class CasovaZlozka {
		
		private int rokField;
		
		private int mesiacField;
		
		private int tyzdenField;
		
		/// <remarks/>
		public int Rok {
			get {
				return this.rokField;
			}
			set {
				this.rokField = value;
			}
		}
		
		/// <remarks/>
		public int Mesiac {
			get {
				return this.mesiacField;
			}
			set {
				this.mesiacField = value;
			}
		}
		
		/// <remarks/>
		public int Tyzden {
			get {
				return this.tyzdenField;
			}
			set {
				this.tyzdenField = value;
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
	public partial class RegistracneUdajeLieku {
		
		private string kodSuklField;
		
		private string registracneCisloField;
		
		private System.DateTime datumPrvejRegistracieField;
		
		private System.DateTime datumPredlzeniaField;
		
		private string opisObaluField;
		
		private string pilField;
		
		private string spcField;
		
		private Platnost platnostField;
		
		private IdPolozkaCiselnikaVyrobcaLieku vyrobcaLiekuField;
		
		private IdPolozkaCiselnikaStavRegistracie stavRegistracieField;
		
		private DatumUvedeniaNaTrh datumUvedeniaNaTrhField;
		
		/// <remarks/>
		public string KodSukl {
			get {
				return this.kodSuklField;
			}
			set {
				this.kodSuklField = value;
			}
		}
		
		/// <remarks/>
		public string RegistracneCislo {
			get {
				return this.registracneCisloField;
			}
			set {
				this.registracneCisloField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType="date")]
		public System.DateTime DatumPrvejRegistracie {
			get {
				return this.datumPrvejRegistracieField;
			}
			set {
				this.datumPrvejRegistracieField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType="date")]
		public System.DateTime DatumPredlzenia {
			get {
				return this.datumPredlzeniaField;
			}
			set {
				this.datumPredlzeniaField = value;
			}
		}
		
		/// <remarks/>
		public string OpisObalu {
			get {
				return this.opisObaluField;
			}
			set {
				this.opisObaluField = value;
			}
		}
		
		/// <remarks/>
		public string Pil {
			get {
				return this.pilField;
			}
			set {
				this.pilField = value;
			}
		}
		
		/// <remarks/>
		public string Spc {
			get {
				return this.spcField;
			}
			set {
				this.spcField = value;
			}
		}
		
		/// <remarks/>
		public Platnost Platnost {
			get {
				return this.platnostField;
			}
			set {
				this.platnostField = value;
			}
		}
		
		/// <remarks/>
		public IdPolozkaCiselnikaVyrobcaLieku VyrobcaLieku {
			get {
				return this.vyrobcaLiekuField;
			}
			set {
				this.vyrobcaLiekuField = value;
			}
		}
		
		/// <remarks/>
		public IdPolozkaCiselnikaStavRegistracie StavRegistracie {
			get {
				return this.stavRegistracieField;
			}
			set {
				this.stavRegistracieField = value;
			}
		}
		
		/// <remarks/>
		public DatumUvedeniaNaTrh DatumUvedeniaNaTrh {
			get {
				return this.datumUvedeniaNaTrhField;
			}
			set {
				this.datumUvedeniaNaTrhField = value;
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
	public partial class Liek {
		
		private bool antibiotikaChemoterapeutikaField;
		
		private string doplnokNazvuField;
		
		private bool generickaPreskripciaField;
		
		private string gTINField;
		
		private IdLiek idLiekField;
		
		private string nazovField;
		
		private bool ockovaciaLatkaField;
		
		private RegistracneUdajeLieku[] registracneUdajeLiekuField;
		
		private Mnozstvo velkostBaleniaField;
		
		private IdPolozkaCiselnikaATC aTCField;
		
		private Mnozstvo jednotkovaDavkaField;
		
		private KategorizacneUdajeLieku[] kategorizacneUdajeLiekuField;
		
		private IdPolozkaCiselnikaOriginalita originalitaLiekuField;
		
		private LiekoveUpozornenie[] liekoveUpozornenieField;
		
		private IdPolozkaCiselnikaIndikacnaSkupina indikacnaSkupinaField;
		
		private IdPolozkaCiselnikaCestaPodania cestaPodaniaField;
		
		private IdPolozkaCiselnikaOmamnePsychotropneLatky oPLField;
		
		private IdPolozkaCiselnikaViazanostNaLP viazanostNaLPField;
		
		private IdPolozkaCiselnikaLiekovaForma liekovaFormaField;
		
		private IdPolozkaCiselnikaINN[] pomocnaLatkaField;
		
		private IdReferencnaSkupina idReferencnaSkupinaField;
		
		private UradneUrcenaCena[] uradneUrcenaCenaField;
		
		private IdPolozkaCiselnikaPovolenieViacnasobnejPreskripcie povolenieViacnasobnejPreskripcieField;
		
		private Liecivo[] liecivoField;
		
		private Mnozstvo dlzkaPlatnostiReceptuField;
		
		private IdPolozkaCiselnikaDostupnostLiekuVSR dostupnostLiekuVSRField;
		
		/// <remarks/>
		public bool AntibiotikaChemoterapeutika {
			get {
				return this.antibiotikaChemoterapeutikaField;
			}
			set {
				this.antibiotikaChemoterapeutikaField = value;
			}
		}
		
		/// <remarks/>
		public string DoplnokNazvu {
			get {
				return this.doplnokNazvuField;
			}
			set {
				this.doplnokNazvuField = value;
			}
		}
		
		/// <remarks/>
		public bool GenerickaPreskripcia {
			get {
				return this.generickaPreskripciaField;
			}
			set {
				this.generickaPreskripciaField = value;
			}
		}
		
		/// <remarks/>
		public string GTIN {
			get {
				return this.gTINField;
			}
			set {
				this.gTINField = value;
			}
		}
		
		/// <remarks/>
		public IdLiek IdLiek {
			get {
				return this.idLiekField;
			}
			set {
				this.idLiekField = value;
			}
		}
		
		/// <remarks/>
		public string Nazov {
			get {
				return this.nazovField;
			}
			set {
				this.nazovField = value;
			}
		}
		
		/// <remarks/>
		public bool OckovaciaLatka {
			get {
				return this.ockovaciaLatkaField;
			}
			set {
				this.ockovaciaLatkaField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("RegistracneUdajeLieku")]
		public RegistracneUdajeLieku[] RegistracneUdajeLieku {
			get {
				return this.registracneUdajeLiekuField;
			}
			set {
				this.registracneUdajeLiekuField = value;
			}
		}
		
		/// <remarks/>
		public Mnozstvo VelkostBalenia {
			get {
				return this.velkostBaleniaField;
			}
			set {
				this.velkostBaleniaField = value;
			}
		}
		
		/// <remarks/>
		public IdPolozkaCiselnikaATC ATC {
			get {
				return this.aTCField;
			}
			set {
				this.aTCField = value;
			}
		}
		
		/// <remarks/>
		public Mnozstvo JednotkovaDavka {
			get {
				return this.jednotkovaDavkaField;
			}
			set {
				this.jednotkovaDavkaField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("KategorizacneUdajeLieku")]
		public KategorizacneUdajeLieku[] KategorizacneUdajeLieku {
			get {
				return this.kategorizacneUdajeLiekuField;
			}
			set {
				this.kategorizacneUdajeLiekuField = value;
			}
		}
		
		/// <remarks/>
		public IdPolozkaCiselnikaOriginalita OriginalitaLieku {
			get {
				return this.originalitaLiekuField;
			}
			set {
				this.originalitaLiekuField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("LiekoveUpozornenie")]
		public LiekoveUpozornenie[] LiekoveUpozornenie {
			get {
				return this.liekoveUpozornenieField;
			}
			set {
				this.liekoveUpozornenieField = value;
			}
		}
		
		/// <remarks/>
		public IdPolozkaCiselnikaIndikacnaSkupina IndikacnaSkupina {
			get {
				return this.indikacnaSkupinaField;
			}
			set {
				this.indikacnaSkupinaField = value;
			}
		}
		
		/// <remarks/>
		public IdPolozkaCiselnikaCestaPodania CestaPodania {
			get {
				return this.cestaPodaniaField;
			}
			set {
				this.cestaPodaniaField = value;
			}
		}
		
		/// <remarks/>
		public IdPolozkaCiselnikaOmamnePsychotropneLatky OPL {
			get {
				return this.oPLField;
			}
			set {
				this.oPLField = value;
			}
		}
		
		/// <remarks/>
		public IdPolozkaCiselnikaViazanostNaLP ViazanostNaLP {
			get {
				return this.viazanostNaLPField;
			}
			set {
				this.viazanostNaLPField = value;
			}
		}
		
		/// <remarks/>
		public IdPolozkaCiselnikaLiekovaForma LiekovaForma {
			get {
				return this.liekovaFormaField;
			}
			set {
				this.liekovaFormaField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("PomocnaLatka")]
		public IdPolozkaCiselnikaINN[] PomocnaLatka {
			get {
				return this.pomocnaLatkaField;
			}
			set {
				this.pomocnaLatkaField = value;
			}
		}
		
		/// <remarks/>
		public IdReferencnaSkupina IdReferencnaSkupina {
			get {
				return this.idReferencnaSkupinaField;
			}
			set {
				this.idReferencnaSkupinaField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("UradneUrcenaCena")]
		public UradneUrcenaCena[] UradneUrcenaCena {
			get {
				return this.uradneUrcenaCenaField;
			}
			set {
				this.uradneUrcenaCenaField = value;
			}
		}
		
		/// <remarks/>
		public IdPolozkaCiselnikaPovolenieViacnasobnejPreskripcie PovolenieViacnasobnejPreskripcie {
			get {
				return this.povolenieViacnasobnejPreskripcieField;
			}
			set {
				this.povolenieViacnasobnejPreskripcieField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Liecivo")]
		public Liecivo[] Liecivo {
			get {
				return this.liecivoField;
			}
			set {
				this.liecivoField = value;
			}
		}
		
		/// <remarks/>
		public Mnozstvo DlzkaPlatnostiReceptu {
			get {
				return this.dlzkaPlatnostiReceptuField;
			}
			set {
				this.dlzkaPlatnostiReceptuField = value;
			}
		}
		
		/// <remarks/>
		public IdPolozkaCiselnikaDostupnostLiekuVSR DostupnostLiekuVSR {
			get {
				return this.dostupnostLiekuVSRField;
			}
			set {
				this.dostupnostLiekuVSRField = value;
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
	public partial class KategorizacneUdajeLieku {
		
		private Cena cenaLekarenField;
		
		private decimal doplatokPoistencaPercField;
		
		private string indikacneObmedzenieLiekuField;
		
		private Cena maxCenaVyrobcaField;
		
		private Cena maxDoplatokPoistencaField;
		
		private Cena maxUhradaZPField;
		
		private bool uhradaZPNaSuhlasRLField;
		
		private decimal pocetSDLField;
		
		private Platnost platnostField;
		
		private IdPolozkaCiselnikaSposobUhradyLieku sposobUhradyLiekuField;
		
		private IdPolozkaCiselnikaStavKategorizacie stavKategorizacieField;
		
		private IdPolozkaCiselnikaZdravotnickaOdbornost[] preskripcneObmedzenieField;
		
		/// <remarks/>
		public Cena CenaLekaren {
			get {
				return this.cenaLekarenField;
			}
			set {
				this.cenaLekarenField = value;
			}
		}
		
		/// <remarks/>
		public decimal DoplatokPoistencaPerc {
			get {
				return this.doplatokPoistencaPercField;
			}
			set {
				this.doplatokPoistencaPercField = value;
			}
		}
		
		/// <remarks/>
		public string IndikacneObmedzenieLieku {
			get {
				return this.indikacneObmedzenieLiekuField;
			}
			set {
				this.indikacneObmedzenieLiekuField = value;
			}
		}
		
		/// <remarks/>
		public Cena MaxCenaVyrobca {
			get {
				return this.maxCenaVyrobcaField;
			}
			set {
				this.maxCenaVyrobcaField = value;
			}
		}
		
		/// <remarks/>
		public Cena MaxDoplatokPoistenca {
			get {
				return this.maxDoplatokPoistencaField;
			}
			set {
				this.maxDoplatokPoistencaField = value;
			}
		}
		
		/// <remarks/>
		public Cena MaxUhradaZP {
			get {
				return this.maxUhradaZPField;
			}
			set {
				this.maxUhradaZPField = value;
			}
		}
		
		/// <remarks/>
		public bool UhradaZPNaSuhlasRL {
			get {
				return this.uhradaZPNaSuhlasRLField;
			}
			set {
				this.uhradaZPNaSuhlasRLField = value;
			}
		}
		
		/// <remarks/>
		public decimal PocetSDL {
			get {
				return this.pocetSDLField;
			}
			set {
				this.pocetSDLField = value;
			}
		}
		
		/// <remarks/>
		public Platnost Platnost {
			get {
				return this.platnostField;
			}
			set {
				this.platnostField = value;
			}
		}
		
		/// <remarks/>
		public IdPolozkaCiselnikaSposobUhradyLieku SposobUhradyLieku {
			get {
				return this.sposobUhradyLiekuField;
			}
			set {
				this.sposobUhradyLiekuField = value;
			}
		}
		
		/// <remarks/>
		public IdPolozkaCiselnikaStavKategorizacie StavKategorizacie {
			get {
				return this.stavKategorizacieField;
			}
			set {
				this.stavKategorizacieField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("PreskripcneObmedzenie")]
		public IdPolozkaCiselnikaZdravotnickaOdbornost[] PreskripcneObmedzenie {
			get {
				return this.preskripcneObmedzenieField;
			}
			set {
				this.preskripcneObmedzenieField = value;
			}
		}
	}
}
#pragma warning restore 1591
