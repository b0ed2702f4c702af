/*
 * Code-behind for a page showing a single vaccination certificate search result; the constructor
 * only loads its XAML.
 */
using SelroLor.EHealth.Ui.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace SelroLor.EHealth.Ui.View
{
    /// <summary>
    /// Interaction logic for VaccinationCertificatesSearchResultItemPage.xaml
    /// </summary>
    public partial class VaccinationCertificatesSearchResultItemPage : Page
    {
        public VaccinationCertificatesSearchResultItemPage()
        {
            InitializeComponent();
        }
    }
}
