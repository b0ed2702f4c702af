/*
 * Declares request and response parameter classes for operations on
 * PotvrdenieDocasnejPraceneschopnosti records and for a Poistenie lookup, with one region per
 * operation. Each region pairs a class ending in Vstup, derived from EHealthRequestParamsBase or
 * StornoZaznamuBase, with a class ending in Vystup, derived from EHealthResponseParamsBase. All of
 * them hold data only. Most requests carry a JruzEntity IdPrZs, and a single record is addressed
 * by a JruzExtId. The two search requests that implement IHasPaging also carry a Strankovanie
 * value.
 */
using SelroLor.EHealth.Api;
using System.Collections.Generic;
using System;

namespace SelroLor.EHealth.Params
{
	#region DajPotvrdenieDocasnejPraceneschopnosti

	public class DajPotvrdenieDocasnejPraceneschopnostiVstup : EHealthRequestParamsBase
	{
		public JruzEntity IdPrZs { get; set; }

		public JruzExtId IdPotvrdeniaDocasnejPraceneschopnosti { get; set; }
	}

	public class DajPotvrdenieDocasnejPraceneschopnostiVystup : EHealthResponseParamsBase
	{
		public PotvrdenieDocasnejPraceneschopnosti PotvrdenieDocasnejPraceneschopnosti { get; set; }
	}

	#endregion

	#region StornujPotvrdenieDocasnejPraceneschopnosti

	/// <summary>
	/// Declares no members and takes everything from StornoZaznamuBase; it exists so this operation
	/// has its own request type.
	/// </summary>
	public class StornujPotvrdenieDocasnejPraceneschopnostiVstup : StornoZaznamuBase
	{
	}

	public class StornujPotvrdenieDocasnejPraceneschopnostiVystup : EHealthResponseParamsBase
	{
		/// <summary>
		/// The storno response returns the record's JruzExtId together with IdPrZs.
		/// </summary>
		public JruzExtId IdPotvrdeniaDocasnejPraceneschopnosti { get; set; }
		public JruzEntity IdPrZs { get; set; }
	}

	#endregion

	#region VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnosti

	/// <summary>
	/// The history search targets one record by its JruzExtId and is paged through Strankovanie.
	/// </summary>
	public class VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnostiVstup : EHealthRequestParamsBase, IHasPaging
	{
		public JruzEntity IdPrZs { get; set; }
		public JruzExtId IdPotvrdeniaDocasnejPraceneschopnosti { get; set; }
		public Strankovanie Strankovanie { get; set; }
	}

	public class VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnostiVystup : EHealthResponseParamsBase
	{
		public System.Collections.Generic.IList<PotvrdenieDocasnejPraceneschopnosti> HistoriaPotvrdeniaDocasnejPraceneschopnosti { get; set; }
	}

	#endregion

	#region VyhladajPoisteniaSocialnejPoistovne

	/// <summary>
	/// Both id lists and Datum are optional in shape; a list may be null or empty, and nothing here
	/// checks which is used.
	/// </summary>
	public class VyhladajPoisteniaSocialnejPoistovneVstup : EHealthRequestParamsBase
	{
		public JruzEntity IdPrZs { get; set; }
		public IList<JruzEntity> IdSocialnychPoisteni { get; set; }
		public IList<long> IdPoistnychVztahov { get; set; }
		public DateTime? Datum { get; set; }
	}
	
	public class VyhladajPoisteniaSocialnejPoistovneVystup : EHealthResponseParamsBase
	{
		public IList<Poistenie> Poistenia { get; set; }
	}

	#endregion

	#region VyhladajPotvrdenieDocasnejPraceneschopnosti

	/// <summary>
	/// Every filter except IdPrZs is nullable, and dates come in Od/Do pairs that bound one range
	/// each. Triedenie sits beside Strankovanie for ordering the paged results.
	/// </summary>
	public class VyhladajPotvrdenieDocasnejPraceneschopnostiVstup : EHealthRequestParamsBase, IHasPaging
	{
		public JruzEntity IdPrZs { get; set; }

		public JruzExtId? IdPotvrdeniaDdocasnejPraceneschopnosti { get; set; }

		public bool? BezKoncaPlatnosti { get; set; }

		public DateTime? DatumVznikuZaznamuOd { get; set; }

		public DateTime? DatumVznikuZaznamuDo { get; set; }

		public DateTime? KoniecPlatnostiOd { get; set; }

		public DateTime? KoniecPlatnostiDo { get; set; }

		public JruzEntity? Oupzs { get; set; }
		
		public JruzEntity? ZPr { get; set; }
		
		public DateTime? ZaciatokPlatnostiOd { get; set; }

		public DateTime? ZaciatokPlatnostiDo { get; set; }

		/// <summary>
		/// AjStornovaneZaznamy is bool?, so it can be left null as well as set to true or false.
		/// </summary>
		public bool? AjStornovaneZaznamy { get; set; }

		public Strankovanie Strankovanie { get; set; }

		public Triedenie Triedenie { get; set; }
	}

	public class VyhladajPotvrdenieDocasnejPraceneschopnostiVystup : EHealthResponseParamsBase
	{
		public System.Collections.Generic.IList<PotvrdenieDocasnejPraceneschopnosti> PotvrdeniaDocasnejPraceneschopnosti { get; set; }
	}
	#endregion

	#region ZapisPotvrdenieDocasnejPraceneschopnosti

	/// <summary>
	/// The write request sends a full PotvrdenieDocasnejPraceneschopnosti. The matching response
	/// returns a JruzExtId for it, together with IdPrZs.
	/// </summary>
	public class ZapisPotvrdenieDocasnejPraceneschopnostiVstup : EHealthRequestParamsBase
	{
		public JruzEntity IdPrZs { get; set; }

		public PotvrdenieDocasnejPraceneschopnosti PotvrdenieDocasnejPraceneschopnosti { get; set; }
	}
	
	public class ZapisPotvrdenieDocasnejPraceneschopnostiVystup : EHealthResponseParamsBase
	{
		public JruzExtId IdPotvrdeniaDocasnejPraceneschopnosti { get; set; }
		public JruzEntity IdPrZs { get; set; }
	}

	#endregion
}
