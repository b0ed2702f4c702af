/*
 * Carries six boolean flags for a patient-consent prompt: five per-category consents plus whether
 * sensitive information should be returned; it has no logic.
 */
using SelroLor.Wpf.Dialogs;
using SelroLor.Wpf.ViewModels;

namespace SelroLor.EHealth.Ui.ViewModel
{
	public class AskForPatientConsentInput
	{
		public bool ConsentForContacts { get; set; }
		public bool ConsentForExamReports { get; set; }
		public bool ConsentForPatientSummary { get; set; }
		public bool ConsentForLabs { get; set; }
		public bool ConsentForVaccinations { get; set; }
		public bool ShallReturnSensitiveInfo { get; set; }
	}
}
