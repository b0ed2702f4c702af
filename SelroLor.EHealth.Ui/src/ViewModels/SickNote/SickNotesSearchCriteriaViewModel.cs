/*
 * Dialog view model for editing sick-note search criteria. Every bound property reads from Model
 * with a fallback, writes straight into Model and then raises change notification through
 * PropertyHelper; setters do nothing while Model is null. The Choose commands open a coding-scheme
 * picker and store the picked entry as a Jcse, and the Clear commands reset it. When the dialog
 * closes, LeaveAsync sets Result to the edited Model on confirm or to null on cancel, while Copy
 * and GetClone give the base class separate copies of criteria.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using Csla;
using Csla.Rules;
using SelroLor.CslaNet.ViewModels;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Bl;
using SelroLor.EHealth.Dal;
using SelroLor.Wpf.Dialogs;
using SelroLor.Wpf.ViewModels;

namespace SelroLor.EHealth.Ui.ViewModels.SickNote;

public class SickNotesSearchCriteriaViewModel : NavigableDialogDetailViewModel<SickNoteSearchCriteria>, IDataErrorInfo
{
	private RelayCommand? _clearOupzsCommand;
	private RelayCommand? _clearZPrCommand;
	private RelayCommand? _chooseOupzsCommand;
	private RelayCommand? _chooseZPrCommand;

	/// <summary>
	/// Maps column name to message; HasErrors mirrors whether it holds any entry.
	/// </summary>
	private IDictionary<string, string> Errors { get; set; } = new Dictionary<string, string>();

	public SickNotesSearchCriteriaViewModel(SickNoteSearchCriteria model, EHealthClient client)
		: base(model, false)
	{
		this.Client = client;
	}

	public EHealthClient Client { get; set; }

	/// <summary>
	/// True once a confirmed dialog has set Result; LeaveAsync clears it again on cancel.
	/// </summary>
	public bool IsAnyResult => this.PropertyHelper.Calculated(() => Result != null);

	public int PagingIndex
	{
		// The fallbacks 1 and 15 match the defaults SickNoteSearchCriteria sets in its
		// constructor, so a missing Model shows the same paging as a new one.
		get => PropertyHelper.Get(Model?.Paging?.Index ?? 1);
		set
		{
			// With no Model the value is dropped and no change notification is raised.
			if (!EnsureModelExists()) return;

			Model!.Paging.Index = value;
			PropertyHelper.Set(value);
		}
	}

	public int PagingSize
	{
		get => PropertyHelper.Get(Model?.Paging?.VelkostStranky ?? 15);
		set
		{
			if (!EnsureModelExists()) return;

			Model!.Paging.VelkostStranky = value;
			PropertyHelper.Set(value);
		}
	}

	public DateTime? CreatedDateFrom
	{
		get => PropertyHelper.Get(Model?.CreatedDateFrom);
		set
		{
			if (!EnsureModelExists()) return;

			Model!.CreatedDateFrom = value;
			PropertyHelper.Set(value);
		}
	}

	public DateTime? CreatedDateTo
	{
		get => PropertyHelper.Get(Model?.CreatedDateTo);
		set
		{
			if (!EnsureModelExists()) return;

			Model!.CreatedDateTo = value;
			PropertyHelper.Set(value);
		}
	}

	public DateTime? EndOfValidityFrom
	{
		get => PropertyHelper.Get(Model?.EndOfValidityFrom);
		set
		{
			if (!EnsureModelExists()) return;

			Model!.EndOfValidityFrom = value;
			PropertyHelper.Set(value);
		}
	}

	public DateTime? EndOfValidityTo
	{
		get => PropertyHelper.Get(Model?.EndOfValidityTo);
		set
		{
			if (!EnsureModelExists()) return;

			Model!.EndOfValidityTo = value;
			PropertyHelper.Set(value);
		}
	}

	public bool IncludingCanceledRecords
	{
		get => PropertyHelper.Get(Model?.IncludingCanceledRecords ?? false);
		set
		{
			if (!EnsureModelExists()) return;

			Model!.IncludingCanceledRecords = value;
			PropertyHelper.Set(value);
		}
	}

	public Jcse? OupzsJcse
	{
		get => PropertyHelper.Get(Model?.OupzsJcse ?? null);
		set
		{
			if (!EnsureModelExists()) return;

			Model!.OupzsJcse = value;
			PropertyHelper.Set(value);
		}
	}

	public string? PatientJruzIdValue
	{
		get => PropertyHelper.Get(Model?.PatientJruzIdValue ?? null);
		set
		{
			if (!EnsureModelExists()) return;

			Model!.PatientJruzIdValue = value;
			PropertyHelper.Set(value);
		}
	}

	public bool ShallUseCreatedDate
	{
		get => PropertyHelper.Get(Model?.ShallUseCreatedDate ?? false);
		set
		{
			if (!EnsureModelExists()) return;

			Model!.ShallUseCreatedDate = value;
			PropertyHelper.Set(value);
		}
	}

	public bool ShallUseEndOfValidityDate
	{
		get => PropertyHelper.Get(Model?.ShallUseEndOfValidityDate ?? false);
		set
		{
			if (!EnsureModelExists()) return;

			Model!.ShallUseEndOfValidityDate = value;
			PropertyHelper.Set(value);
		}
	}

	public bool ShallUseStartOfValidityDate
	{
		get => PropertyHelper.Get(Model?.ShallUseStartOfValidityDate ?? false);
		set
		{
			if (!EnsureModelExists()) return;

			Model!.ShallUseStartOfValidityDate = value;
			PropertyHelper.Set(value);
		}
	}

	public string? SortingField
	{
		// Reads tolerate a null Sorting, but the setter writes into Model.Sorting directly and
		// relies on it being set, which the criteria constructor and Copy both do.
		get => PropertyHelper.Get(Model?.Sorting?.Pole);
		set
		{
			if (!EnsureModelExists()) return;

			Model!.Sorting.Pole = value;
			PropertyHelper.Set(value);
		}
	}

	public string? SortingType
	{
		get => PropertyHelper.Get(Model?.Sorting?.Typ);
		set
		{
			if (!EnsureModelExists()) return;

			Model!.Sorting.Typ = value;
			PropertyHelper.Set(value);
		}
	}

	public DateTime? StartOfValidityFrom
	{
		get => PropertyHelper.Get(Model?.StartOfValidityFrom);
		set
		{
			if (!EnsureModelExists()) return;

			Model!.StartOfValidityFrom = value;
			PropertyHelper.Set(value);
		}
	}

	public DateTime? StartOfValidityTo
	{
		get => PropertyHelper.Get(Model?.StartOfValidityTo);
		set
		{
			if (!EnsureModelExists()) return;

			Model!.StartOfValidityTo = value;
			PropertyHelper.Set(value);
		}
	}

	public bool WithoutEndOfValidity
	{
		get => PropertyHelper.Get(Model?.WithoutEndOfValidity ?? false);
		set
		{
			if (!EnsureModelExists()) return;

			Model!.WithoutEndOfValidity = value;
			PropertyHelper.Set(value);
		}
	}

	public Jcse? ZPrJcse
	{
		get => PropertyHelper.Get(Model?.ZPrJcse ?? null);
		set
		{
			if (!EnsureModelExists()) return;

			Model!.ZPrJcse = value;
			PropertyHelper.Set(value);
		}
	}

	/// <summary>
	/// Clearing sets the Jcse to null through the property, so ToEhApi then leaves the matching
	/// filter at default.
	/// </summary>
	public RelayCommand ClearOupzsCommand => _clearOupzsCommand ?? (_clearOupzsCommand = new RelayCommand(() => this.OupzsJcse = default));

	public RelayCommand ClearZPrCommand => _clearZPrCommand ?? (_clearZPrCommand = new RelayCommand(() => this.ZPrJcse = default));

	public RelayCommand ChooseOupzsCommand => _chooseOupzsCommand ?? (_chooseOupzsCommand = new RelayCommand(ChooseOupzs));

	public RelayCommand ChooseZPrCommand => _chooseZPrCommand ?? (_chooseZPrCommand = new RelayCommand(ChooseZPr));

	private void ChooseOupzs()
	{
		// Opens the picker for the scheme named by this identifier, searching without regard to
		// case or diacritics; only a JruzCodingSchemeEntry result changes OupzsJcse, so cancelling
		// keeps the earlier choice.
		var schemeVieModel = new JruzCodingSchemeListSectionViewModel(this.Client, "1.3.158.00165387.100.40.70", "Odborné útvary poskytovateľov ZS", null, AdditionalVisibleFields.Abbreviation, SearchOptions.IgnoreCase | SearchOptions.IgnoreDiacritics);
		var result = this.DialogService.ShowDialog(schemeVieModel, null, 1024, 768);

		if (result is JruzCodingSchemeEntry entry)
		{
			this.OupzsJcse = entry.ToJcse();
		}
	}

	private void ChooseZPr()
	{
		// Same flow as ChooseOupzs but for another coding scheme, writing the picked entry to
		// ZPrJcse.
		var schemeVieModel = new JruzCodingSchemeListSectionViewModel(this.Client, "1.3.158.00165387.100.40.90", "Zdravotnícki pracovníci", null, AdditionalVisibleFields.Abbreviation, SearchOptions.IgnoreCase | SearchOptions.IgnoreDiacritics);
		var result = this.DialogService.ShowDialog(schemeVieModel, null, 1024, 768);

		if (result is JruzCodingSchemeEntry entry)
		{
			this.ZPrJcse = entry.ToJcse();
		}
	}

	private bool EnsureModelExists()
	{
		if (Model == null) return false;

		return true;
	}

	protected override bool CanExecuteSaveCommand()
	{
		return base.CanExecuteSaveCommand();
	}

	/// <summary>
	/// Always reports no unsaved changes for this dialog.
	/// </summary>
	public override bool IsModified => false;

	protected override string ViewModelId => "SickNotesSearchCriteriaViewModel";

	protected override Task LeaveAsync(bool dialogResult)
	{
		if (dialogResult)
		{
			// Result is the live Model rather than a clone, so later edits to it reach whoever
			// holds the result.
			Result = this.GetCorrectResult();
		}
		else
		{
			Result = null;
		}

		return base.LeaveAsync(dialogResult);
	}

	private SickNoteSearchCriteria? GetCorrectResult()
	{
		return Model;
	}

	/// <summary>
	/// Copies all criteria, including dates, flags, filters, paging and sorting.
	/// </summary>
	protected override void Copy(SickNoteSearchCriteria? source, SickNoteSearchCriteria? target)
	{
		// Null on either side leaves target untouched, so GetClone(null) returns fresh criteria
		// with page 1, size 15 and empty sorting.
		if (source == null || target == null)
			return;

		target.StartOfValidityFrom = source.StartOfValidityFrom;
		target.StartOfValidityTo = source.StartOfValidityTo;
		target.CreatedDateFrom = source.CreatedDateFrom;
		target.CreatedDateTo = source.CreatedDateTo;
		target.EndOfValidityFrom = source.EndOfValidityFrom;
		target.EndOfValidityTo = source.EndOfValidityTo;
		target.IncludingCanceledRecords = source.IncludingCanceledRecords;
		target.OupzsJcse = source.OupzsJcse;
		target.PatientJruzIdValue = source.PatientJruzIdValue;
		target.ShallUseCreatedDate = source.ShallUseCreatedDate;
		target.ShallUseEndOfValidityDate = source.ShallUseEndOfValidityDate;
		target.ShallUseStartOfValidityDate = source.ShallUseStartOfValidityDate;
		target.WithoutEndOfValidity = source.WithoutEndOfValidity;
		target.ZPrJcse = source.ZPrJcse;
		// Paging and Sorting are rebuilt so target does not share them with source; the 1 and 15
		// passed to the constructor are overwritten, e.g. source page 3 of size 50 gives a target
		// with Index 3 and VelkostStranky 50.
		target.Paging = new Strankovanie(1, 15) { Index = source.Paging.Index, VelkostStranky = source.Paging.VelkostStranky };
		target.Sorting = new Triedenie(source.Sorting.Pole, source.Sorting.Typ);
	}

	protected override SickNoteSearchCriteria? GetClone(SickNoteSearchCriteria? source)
	{
		var clone = new SickNoteSearchCriteria();
		Copy(source, clone);

		return clone;
	}

	#region IDataErrorInfo implementation

	/// <summary>
	/// The object-level error is always empty; errors are reported per column through the indexer.
	/// </summary>
	string IDataErrorInfo.Error => string.Empty;

	public bool HasErrors
	{
		get => PropertyHelper.Get(Errors.Count != 0);
		set => PropertyHelper.Set(value);
	}

	public string? this[string columnName]
	{
		get
		{
			// Any earlier entry for the column is dropped first, so the Dictionary.Add in AddError
			// never meets a duplicate key.
			if (this.Errors.ContainsKey(columnName)) this.RemoveError(columnName);

			var result = string.Empty;

			result = result.Trim();

			if (!string.IsNullOrWhiteSpace(result))
			{
				this.AddError(columnName, result);
			}

			return result;
		}
	}

	private void RemoveError(string columnName)
	{
		this.Errors.Remove(columnName);
		// Recomputes HasErrors after each change so bindings see the new error state.
		this.HasErrors = this.Errors.Count != 0;
	}

	private void AddError(string columnName, string result)
	{
		this.Errors.Add(columnName, result);
		this.HasErrors = this.Errors.Count != 0;
	}
	#endregion
}
