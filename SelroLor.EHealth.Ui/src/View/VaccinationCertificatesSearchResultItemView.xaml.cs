/*
 * Code-behind for a user control showing a single vaccination certificate search result; the
 * constructor only loads the XAML.
 */
using SelroLor.EHealth.Ui.ViewModel;

using System.Windows;
using System.Windows.Controls;

namespace SelroLor.EHealth.Ui.View
{
    /// <summary>
    /// Interaction logic for VaccinationCertificatesSearchResultItemView.xaml
    /// </summary>
    public partial class VaccinationCertificatesSearchResultItemView : UserControl
    {
        public VaccinationCertificatesSearchResultItemView()
        {
            InitializeComponent();
        }
    }
}
