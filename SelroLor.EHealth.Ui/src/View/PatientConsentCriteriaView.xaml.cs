/*
 * Code-behind for a user control holding patient consent criteria; the constructor only loads its
 * XAML.
 */
using SelroLor.EHealth.Bl;
using System.Windows;
using System.Windows.Controls;

namespace SelroLor.EHealth.Ui.View
{
	/// <summary>
	/// Interaction logic for PatientConsentCriteriaView.xaml
	/// </summary>
	public partial class PatientConsentCriteriaView : UserControl
	{
		public PatientConsentCriteriaView()
		{
			InitializeComponent();
		}
	}
}
