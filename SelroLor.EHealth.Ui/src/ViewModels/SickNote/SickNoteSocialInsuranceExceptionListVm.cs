/*
 * Exposes the social-insurance exception collection of the parent sick note for editing, and
 * routes its Save and Cancel commands to the parent's commit and cancel methods.
 */
using SelroLor.EHealth.Bl.SickNote;
using SelroLor.CslaNet.ViewModels;
using CommunityToolkit.Mvvm.Input;

namespace SelroLor.EHealth.Ui.ViewModels.SickNote;

public class SickNoteSocialInsuranceExceptionListVm : ViewModelLocal<SickNoteSocialInsuranceExceptions>
{
	private RelayCommand? _saveCommand;
	private RelayCommand? _cancelCommand;

	public SickNoteEditVm Parent { get; }

	public SickNoteSocialInsuranceExceptionListVm(SickNoteEditVm parent)
	{
		this.Parent = parent;
		this.ManageObjectLifetime = false;
		// Reuses the collection held by the parent's model, so the parent's Model must already be
		// set when this is constructed.
		this.Model = parent.Model.SocialInsuranceExceptions;
	}

	public RelayCommand SaveCommand => _saveCommand ?? (_saveCommand = new RelayCommand(Save));
	public RelayCommand CancelCommand => _cancelCommand ?? (_cancelCommand = new RelayCommand(Cancel));

	public void Save()
	{
		this.Parent.CommitEditSocialInsuranceExceptionItem();
	}

	public void Cancel()
	{
		this.Parent.CancelEditSocialInsuranceExceptionItem();
	}
}
