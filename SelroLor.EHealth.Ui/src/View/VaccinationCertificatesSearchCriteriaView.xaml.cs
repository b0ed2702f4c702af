/*
 * Code-behind for a user control presenting vaccination certificate search criteria, whose
 * constructor only loads the XAML markup.
 */
using SelroLor.EHealth.Ui.ViewModel;
using SelroLor.Wpf.Controls;
using System.Windows;
using System.Windows.Controls;

namespace SelroLor.EHealth.Ui.View
{
    /// <summary>
    /// Interaction logic for VaccinationCertificatesSearchCriteriaView.xaml
    /// </summary>
    public partial class VaccinationCertificatesSearchCriteriaView : UserControl
    {
        public VaccinationCertificatesSearchCriteriaView()
        {
            InitializeComponent();
        }
    }
}
