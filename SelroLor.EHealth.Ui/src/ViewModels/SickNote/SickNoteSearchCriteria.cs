/*
 * Holds the sick-note search filters entered in the UI and turns them into the eHealth search
 * request through ToEhApi.
 */
using System;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Dal;
using SelroLor.EHealth.Params;

namespace SelroLor.EHealth.Ui.ViewModels.SickNote;

public class SickNoteSearchCriteria
{
	/// <summary>
	/// New criteria start on page 1 with 15 records per page and empty sorting values.
	/// </summary>
	public SickNoteSearchCriteria()
	{
		this.Paging = new Strankovanie(1, 15);
		this.Sorting = new Triedenie(string.Empty, string.Empty);
	}

	public DateTime? CreatedDateFrom { get; set; }

	public DateTime? CreatedDateTo { get; set; }

	public DateTime? EndOfValidityFrom { get; set; }

	public DateTime? EndOfValidityTo { get; set; }

	public bool? IncludingCanceledRecords { get; set; }

	public Jcse? OupzsJcse { get; set; }

	public Strankovanie Paging { get; set; }

	public string? PatientJruzIdValue { get; set; }

	public Triedenie Sorting { get; set; }

	public bool ShallUseCreatedDate { get; set; }

	public bool ShallUseEndOfValidityDate { get; set; }

	public bool ShallUseStartOfValidityDate { get; set; }

	public DateTime? StartOfValidityFrom { get; set; }

	public DateTime? StartOfValidityTo { get; set; }

	public bool? WithoutEndOfValidity { get; set; }

	public Jcse? ZPrJcse { get; set; }



	/// <summary>
	/// Each date range is sent only when its ShallUse flag is set: with ShallUseCreatedDate false,
	/// a filled CreatedDateFrom still yields null for both created-date bounds. Oupzs and ZPr are
	/// built only when the chosen Jcse has a non-blank Value; otherwise they stay at default. The
	/// patient identifier is passed to JruzEntity.PrZs as it stands.
	/// </summary>
	public VyhladajPotvrdenieDocasnejPraceneschopnostiVstup ToEhApi()
	{
		var criteria = new VyhladajPotvrdenieDocasnejPraceneschopnostiVstup
		{
			AjStornovaneZaznamy = this.IncludingCanceledRecords,
			BezKoncaPlatnosti = this.WithoutEndOfValidity,
			DatumVznikuZaznamuDo = (this.ShallUseCreatedDate) ? this.CreatedDateTo : null,
			DatumVznikuZaznamuOd = (this.ShallUseCreatedDate) ? this.CreatedDateFrom : null,
			IdPrZs = JruzEntity.PrZs(this.PatientJruzIdValue),
			KoniecPlatnostiDo = (this.ShallUseEndOfValidityDate) ? this.EndOfValidityTo : null,
			KoniecPlatnostiOd = (this.ShallUseEndOfValidityDate) ? this.EndOfValidityFrom : null,
			Oupzs = (!string.IsNullOrWhiteSpace(this.OupzsJcse?.Value)) ? JruzEntity.Oupzs(this.OupzsJcse.Value) : default,
			Strankovanie = this.Paging,
			ZaciatokPlatnostiDo = (this.ShallUseStartOfValidityDate) ? this.StartOfValidityTo : null,
			ZaciatokPlatnostiOd = (this.ShallUseStartOfValidityDate) ? this.StartOfValidityFrom : null,
			ZPr = (!string.IsNullOrWhiteSpace(this.ZPrJcse?.Value)) ? JruzEntity.ZPr(this.ZPrJcse.Value) : default
		};

		return criteria;
	}
}
