/*
 * Declares request and response parameter classes for calendar, order and unavailability
 * operations, with one region per operation. Every request except ZapisRegistraciuOupzsVstup
 * derives from the abstract ObjednanieVstupBase. That base's IdZPr and IdOupzs are internal, so
 * only code inside this assembly can fill them. ZapisRegistraciuOupzsVstup derives from
 * EHealthRequestParamsBase instead and keeps its own internal Department. Responses derive from
 * EHealthResponseParamsBase: four of them carry ZmenaStavuObjednavky and two carry
 * ZmenaStavuKalendara.
 */
using SelroLor.EHealth.Api;
using System.Collections.Generic;
using System;

namespace SelroLor.EHealth.Params
{
	#region AktualizujKalendar

    /// <summary>
    /// Identifies the calendar by a non-nullable int IdKalendara, which is 0 if never set. It
    /// resends the settings ZapisKalendarVstup carries, but with a nullable PlatnostKalendaraOd and
    /// with the interval list named ZoznamIntervalov instead of ZoznamVytvaranychIntervalov.
    /// </summary>
    public class AktualizujKalendarVstup : ObjednanieVstupBase
    {
        /// <summary>
        /// A plain bool paired with the optional DovodZruseniaObjednavok. The same pair appears on
        /// UkonciPlatnostKalendaraVstup, and nothing here requires a reason when the flag is true.
        /// </summary>
        public bool ZrusitObjednavky { get; set; }

		public JruzCodingSchemeEntry? DovodZruseniaObjednavok { get; set; }

        public int IdKalendara { get; set; }
        
        public DateTime? PlatnostKalendaraOd { get; set; }

		public DateTime? PlatnostKalendaraDo { get; set; }

        /// <summary>
        /// These bool flags hold false when never assigned, and that value cannot be told apart
        /// from a deliberate false.
        /// </summary>
        public bool PotvrditObjednavkuAutomaticky { get; set; }

		public string Poplatok { get; set; }

		public bool JePotrebnyVymennyListok { get; set; }

		public IList<CasovyInterval> ZoznamIntervalov { get; set; }

		public string Nazov { get; set; }

		public string Poznamka { get; set; }

		public string ExterneId { get; set; }
    }

	public class AktualizujKalendarVystup : EHealthResponseParamsBase
	{
		public ZmenaStavuKalendara ZmenaStavuKalendara { get; set; }
	}

    #endregion // AktualizujKalendar

    #region DajKalendar
    /// <summary>
    /// Declared after AktualizujKalendarVstup, which uses it; declaration order does not matter in
    /// C#. Because both ids are internal, callers outside the assembly cannot set or read them
    /// through these types.
    /// </summary>
    public abstract class ObjednanieVstupBase : EHealthRequestParamsBase
    {
        internal JruzEntity IdZPr { get; set; }
        internal JruzEntity IdOupzs { get; set; }
    }

    public class DajKalendarVstup : ObjednanieVstupBase
	{
		/// <summary>
		/// Both filters are nullable, so the request can be sent with neither, either or both set.
		/// </summary>
		public int? IdKalendara { get; set; }
		public DateTime? DatumPlatnosti { get; set; }
	}

	public class DajKalendarVystup : EHealthResponseParamsBase
	{
		public IList<Kalendar> ZoznamKalendarov { get; set; }
	}
    #endregion // DajKalendar

    #region DajNedostupnost

    public class DajNedostupnostVstup : ObjednanieVstupBase
    {
		/// <summary>
		/// Input parameter 'idNedostupnosti'
		/// </summary>
		public int? IdNedostupnosti { get; set; }

		/// <summary>
		/// Input parameter 'datumOd'
		/// </summary>
		public DateTime? DatumOd { get; set; }

		/// <summary>
		/// Input parameter 'datumDo'
		/// </summary>
		public DateTime? DatumDo { get; set; }
    }

	public class DajNedostupnostVystup : EHealthResponseParamsBase
	{
		public IList<Nedostupnost> Nedostupnosti { get; set; }
	}
    #endregion // DajNedostupnost

    #region PotvrdTerminObjednavky

    public class PotvrdTerminObjednavkyVstup : ObjednanieVstupBase
    {
        /// <summary>
        /// Input parameter 'naplanovaneObjednavky'
        /// </summary>
        public IList<NaplanovanaObjednavka> NaplanovaneObjednavky { get; set; }

		/// <summary>
		/// Input parameter 'datumPotvrdenia'
		/// </summary>
		public DateTime? DatumPotvrdenia { get; set; }
	}

	public class PotvrdTerminObjednavkyVystup : EHealthResponseParamsBase
	{
		public ZmenaStavuObjednavky ZmenaStavuObjednavky { get; set; }
	}
    #endregion // PotvrdTerminObjednavky

    #region UkonciPlatnostKalendara

    /// <summary>
    /// The calendar to end is given by a non-nullable int, so an unset value is 0. The end date is
    /// optional.
    /// </summary>
    public class UkonciPlatnostKalendaraVstup : ObjednanieVstupBase
    {
		public bool ZrusitObjednavky { get; set; }

		public JruzCodingSchemeEntry? DovodZruseniaObjednavok { get; set; }

		public int IdKalendaraNaUkoncenie { get; set; }

		public DateTime? PlatnostKalendaraDo { get; set; }
    }

	public class UkonciPlatnostKalendaraVystup : EHealthResponseParamsBase
	{
		public ZmenaStavuKalendara ZmenaStavuKalendara { get; set; }
	}
    #endregion // UkonciPlatnostKalendara

    #region UzatvorObjednavku

    public class UzatvorObjednavkuVstup : ObjednanieVstupBase
    {
        public IList<UzatvorenaObjednavka> ZoznamObjednavok { get; set; }

		public DateTime? UzavreteDna { get; set; }
    }

	public class UzatvorObjednavkuVystup : EHealthResponseParamsBase
	{
		public ZmenaStavuObjednavky ZmenaStavuObjednavky { get; set; }
	}
    #endregion // UzatvorObjednavku

    #region VyhladajObjednavkyVCase

    /// <summary>
    /// Every filter is nullable or a list, so any of them may be left out of the object. The two
    /// lists allow several order states or interval types to be given at once.
    /// </summary>
    public class VyhladajObjednavkyVCaseVstup : ObjednanieVstupBase
    {
        public int? IdKalendara { get; set; }
        public DateTime? DatumObjednavkyOd { get; set; }
		public DateTime? DatumObjednavkyDo { get; set; }
		public IList<StavObjednavky> StavObjednavky { get; set; }
		public IList<TypCasovehoIntervalu> TypObjednavky { get; set; }
    }

	public class VyhladajObjednavkyVCaseVystup : EHealthResponseParamsBase
	{
		public IList<Objednavka> ZoznamObjednavok { get; set; }
	}

    #endregion // VyhladajObjednavkyVCase

    #region VytvorObjednavku

    public class VytvorObjednavkuVstup : ObjednanieVstupBase
    {
        public DateTime? DatumVytvorenia { get; set; }

		public IList<NovaObjednavka> NoveObjednavky { get; set; }
    }

	/// <summary>
	/// Same single ZmenaStavuObjednavky property as VytvorObjednavkuVystup,
	/// PotvrdTerminObjednavkyVystup and UzatvorObjednavkuVystup, although it is placed in this
	/// region.
	/// </summary>
	public class ZmenTerminObjednavkyVystup : EHealthResponseParamsBase
	{
		public ZmenaStavuObjednavky ZmenaStavuObjednavky { get; set; }
	}

	public class VytvorObjednavkuVystup : EHealthResponseParamsBase
	{
		public ZmenaStavuObjednavky ZmenaStavuObjednavky { get; set; }
	}
    #endregion // VytvorObjednavku

    #region ZapisNedostupnost

    /// <summary>
    /// Sends a list of Nedostupnost entries together with ZrusitObjednavky, which holds false when
    /// never set.
    /// </summary>
    public class ZapisNedostupnostVstup : ObjednanieVstupBase
    {
		public bool ZrusitObjednavky { get; set; }

		public IList<Nedostupnost> Nedostupnosti { get; set; }
    }

	/// <summary>
	/// The result holds two separate lists: the processed unavailabilities as
	/// SpracovanaNedostupnost, and the Objednavka entries that collide with them.
	/// </summary>
	public class ZapisNedostupnostVystup : EHealthResponseParamsBase
	{
		public IList<SpracovanaNedostupnost> Nedostupnosti { get; set; }
		public IList<Objednavka> ZoznamKolidujucichObjednavok { get; set; }
	}

    #endregion // ZapisNedostupnost

    #region ZapisKalendar
	public class ZapisKalendarVystup : EHealthResponseParamsBase
	{
        /// <summary>
        /// 'idKalendara' Output parameter ID kalendara
        /// </summary>
        public int IdKalendara { get; set; }

        /// <summary>
        /// 'externeId' Output parameter externe ID
        /// </summary>
        public string ExterneId { get; set; }
    }

	/// <summary>
	/// PlatnostKalendaraOd is the only non-nullable date among the calendar requests, so if it is
	/// never set it holds DateTime.MinValue. AktualizujKalendarVstup, by contrast, lets the same
	/// value be null.
	/// </summary>
	public class ZapisKalendarVstup : ObjednanieVstupBase
    {
        /// <summary>
        /// 'platnostKalendaraOd' Input parameter platnost kalendara od
        /// </summary>
        public DateTime PlatnostKalendaraOd { get; set; }

        /// <summary>
        /// 'platnostKalendaraDo' Input parameter platnost kalendara do
        /// </summary>
        public DateTime? PlatnostKalendaraDo { get; set; }

        /// <summary>
        /// 'potvrditObjednavkuAutomaticky' Input parameter potvrditObjednavkuAutomaticky
        /// </summary>
        public bool PotvrditObjednavkuAutomaticky { get; set; }

        /// <summary>
        /// 'poplatok' Input parameter poplatok
        /// </summary>
        public string Poplatok { get; set; }

        /// <summary>
        /// 'jePotrebnyVymennyListok' Input parameter jePotrebnyVymennyListok
        /// </summary>
        public bool JePotrebnyVymennyListok { get; set; }

        /// <summary>
        /// 'zoznamVytvaranychIntervalov' Input parameter zoznamVytvaranychIntervalov
        /// </summary>
        public IList<CasovyInterval> ZoznamVytvaranychIntervalov { get; set; }

        /// <summary>
        /// 'nazov' Input parameter nazov
        /// </summary>
        public string Nazov { get; set; }

        /// <summary>
        /// 'poznamka' Input parameter poznamka
        /// </summary>
        public string Poznamka { get; set; }

        /// <summary>
        /// 'externeId' Input parameter externe ID
        /// </summary>
        public string ExterneId { get; set; }
    }
    #endregion // ZapisKalendar

    #region ZapisRegistraciuOupzs

    /// <summary>
    /// Does not derive from ObjednanieVstupBase, so it has no IdZPr or IdOupzs. Its internal
    /// Department likewise cannot be set from outside the assembly.
    /// </summary>
    public class ZapisRegistraciuOupzsVstup : EHealthRequestParamsBase
    {
        internal JruzEntity Department { get; set; }

		public bool ObjednanieNaDohCezNpz { get; set; }

		public bool ObjednanieNaOhCezNpz { get; set; }

		public IList<Kontakt> RegistrovaneKontaktyVOupzs { get; set; }
    }

	/// <summary>
	/// The result is a success flag plus a long IdRegistracie. This id is a long, whereas the
	/// calendar ids in this file are int.
	/// </summary>
	public class ZapisRegistraciuOupzsVystup : EHealthResponseParamsBase
	{
		public bool ZapisUspesny { get; set; }

		public long IdRegistracie { get; set; }
	}
    #endregion // ZapisRegistraciuOupzs

}
