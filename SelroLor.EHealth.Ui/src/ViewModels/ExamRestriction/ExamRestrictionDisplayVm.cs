/*
 * Backs one exam-restriction row in a list: permission checks, on-demand download of the linked
 * exam, and deletion. DownloadExamAsync fetches the record using the row's ExamExtId and the
 * parent list's patient identifier, converts it and publishes it in Exam. IsBusyExamDownload and
 * EhErrorExamDownload report progress and failure. RemoveItem deletes on the server first and only
 * then drops the row from the parent list's model.
 */
using System;
using CommunityToolkit.Mvvm.Input;
using Csla;
using Csla.Rules;
using SelroLor.CslaNet.ViewModels;
using SelroLor.EHealth.Bl.ExamRestriction;
using SelroLor.EHealth.Bl.Exam;
using SelroLor.EHealth.Ui.ViewModel;
using SelroLor.EHealth.Ui.ViewModels.Base;
using SelroLor.EHealth.Ui.Model;
using SelroLor.Utils;

namespace SelroLor.EHealth.Ui.ViewModels.ExamRestriction;

public class ExamRestrictionDisplayVm : EHealthViewModelLocal<ExamRestrictionDisplay>
{
	private IMessage? _ehErrorExamDownload;
	private ExamsSearchResultBase? _exam;
	private bool _isBusyExamDownload;

	public RelayCommand? _downloadExamCommand;

	#region Properties

	public ExamRestrictionListVm Parent { get; private set; }

	public ExamRestrictionDisplayVm(EHealthClient client, string? patientBirthNumber, ExamRestrictionDisplay? info, ExamRestrictionListVm parent) : base(client, patientBirthNumber)
	{
		this.Parent = parent;
		this.Model = info;
	}

	/// <summary>
	/// Both permission checks ask CSLA's per-type authorization about ExamRestrictionEdit, the
	/// editable type, not about the display type this view model wraps.
	/// </summary>
	public bool CanEdit => BusinessRules.HasPermission(AuthorizationActions.EditObject, typeof(ExamRestrictionEdit));

	public bool CanRemove => BusinessRules.HasPermission(AuthorizationActions.DeleteObject, typeof(ExamRestrictionEdit));

	public IMessage? EhErrorExamDownload
	{
		get => _ehErrorExamDownload;
		set => Set(ref _ehErrorExamDownload, value);
	}

	public ExamsSearchResultBase? Exam
	{
		get => _exam;
		internal set => Set(ref _exam, value);
	}

	public bool IsBusyExamDownload
	{
		get => _isBusyExamDownload;
		set => Set(ref _isBusyExamDownload, value);
	}

	#endregion // Properties

	#region Overrides

	protected override void OnModelChanged(ExamRestrictionDisplay? oldValue, ExamRestrictionDisplay? newValue)
	{
		base.OnModelChanged(oldValue, newValue);
	}

	#endregion // Overrides

	#region Command properties

	/// <summary>
	/// Created on first access and cached, so bindings keep getting the same command instance.
	/// </summary>
	public RelayCommand DownloadExamCommand => _downloadExamCommand ?? (_downloadExamCommand = new RelayCommand(DownloadExamAsync));

	#endregion // Command properties

	#region Command implementations

	private async void DownloadExamAsync()
	{
		Logger?.Trace("DownloadExamAsync BEGIN");

		// The previous error is cleared before each attempt so a stale message does not survive a
		// successful retry.
		this.IsBusyExamDownload = true;
		this.EhErrorExamDownload = null;

		try
		{
			var response = await this.Client.GetExamAsync(this.Model!.ExamExtId, this.Parent.PatientJruzIdValue);
			// When the response holds no record, Exam keeps its earlier value and only the error
			// message is set.
			if (response?.ZaznamOVysetreni != null)
			{
				var logEntryType = await ExamsSearchResultListSectionViewModel.GetExamsSearchResultAsync(response.ZaznamOVysetreni, Api.JruzEntity.PrZs(this.Parent.PatientJruzIdValue));
				this.Exam = logEntryType;
			}
			else
			{
				this.EhErrorExamDownload = new ErrorMessage("Prázdny výsledok.", "Chyba pri načítaní vyšetrenia.");
			}
		}
		catch (EhException ex)
		{
			this.EhErrorExamDownload = ex.EhError;
			Logger?.Error(ex, "DownloadExamAsync");
		}
		catch (Exception ex)
		{
			this.EhErrorExamDownload = new ErrorMessage(ex.Message, "Chyba pri načítaní vyšetrenia.");
			Logger?.Error(ex, "DownloadExamAsync");
		}
		finally
		{
			// Runs on success and failure alike, so the busy indicator is not left on after an
			// exception.
			this.IsBusyExamDownload = false;
		}

		Logger?.Trace("DownloadExamAsync END");
	}

	#endregion // Command implementations

	#region Remove child

	public async void RemoveItem()
	{
		ShowStatus(new Status
		{
			IsBusy = true,
			Text = "Deleting item..."
		});

		try
		{
			// The row is removed from the parent list only after the server delete completes; if
			// the delete throws, the list is unchanged and the error is shown instead.
			await ExamRestrictionEdit.DeleteAsync(this.Model!.Id);
			this.Parent.Model!.RemoveChild(base.Model!.Id);

			ShowStatus(new Status
			{
				IsBusy = false,
				Text = "Item deleted",
				Error = null
			});

		}
		catch (Exception ex)
		{
			ShowError(ex.Message, "Failed to delete item");
		}
	}

	#endregion // Remove child
}
