/*
 * Wraps one social-insurance exception item for display and keeps a reference to the
 * SickNoteEditVm that owns it, with lifetime management turned off.
 */
using SelroLor.EHealth.Bl.SickNote;
using SelroLor.CslaNet.ViewModels;

namespace SelroLor.EHealth.Ui.ViewModels.SickNote;

public class SickNoteSocialInsuranceExceptionItemVm : ViewModelLocal<SickNoteSocialInsuranceExceptionItem>
{
	public SickNoteEditVm Parent { get; private set; }

	public SickNoteSocialInsuranceExceptionItemVm(SickNoteEditVm parent, SickNoteSocialInsuranceExceptionItem insuranceExceptionItem)
	{
		this.Parent = parent;
		this.ManageObjectLifetime = false;
		this.Model = insuranceExceptionItem;
	}
}
