using SelroLor.EHealth.Ui.Data;
using System.Linq;

namespace SelroLor.EHealth.Ui.ViewModel.Ezko.PacientskySumar
{
	/// <summary>
	/// Input parameters from a browsing control for a patient summary preview window.
	/// </summary>
	public class PatientSummaryInput
	{
		/// <summary>
		/// If true, the patient's data are in the 2.4 dataspace, otherwise they are from another system.
		/// </summary>
		public bool IsOwnPatient
		{
			// Chooses whether the data comes from the 2.4 dataspace or from another system.
			get;
			set;
		}

		/// <summary>
		/// The birthnumber (pois) of the patient.
		/// </summary>
		public string PatientBirthNumber
		{
			get;
			set;
		}

		/// <summary>
		/// The patient's name.
		/// </summary>
		public string PatientFullName
		{
			get;
			set;
		}

		/// <summary>
		/// The database id of the patient.
		/// Corresponds with [Pomocny identifikátor záznamu x] from the spec.
		/// </summary>
		public long PatientId
		{
			// A default of zero means no id was given.
			get;
			set;
		}

		/// <summary>
		/// The patient's insurer code.
		/// </summary>
		public string PatientInsurerCode
		{
			get;
			set;
		}

		/// <summary>
		/// User data from the calling control to pass back with the result host's closure.
		/// </summary>
		public object DetailData
		{
			// This object is not read here. It is handed back unchanged when the host closes.
			get;
			set;
		}

		/// <summary>
		/// If set true, the result host will hide after a successful send.
		/// </summary>
		public bool ShallHideAfterSuccessfulSend
		{
			get;
			set;
		}

		/// <summary>
		/// If set true, only the Configuration section is enabled, other sections will be disabled.
		/// </summary>
		public bool ShallShowInitialSectionOnly
		{
			get;
			set;
		}

		/// <summary>
		/// In a summary history view, this flag signals that the parent control wants to see a diff.
		/// </summary>
		public bool ShallStartInDetail
		{
			get;
			set;
		}

		/// <summary>
		/// Part of the patient summary to show when the window is initially opened.
		/// </summary>
		public PatientSummarySection InitialSection
		{
			// Starts on Configuration unless the caller sets another section, which matches
			// ShallShowInitialSectionOnly.
			get;
			set;
		} = PatientSummarySection.Configuration;
	}
}
