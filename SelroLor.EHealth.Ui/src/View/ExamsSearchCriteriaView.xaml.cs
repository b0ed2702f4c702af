/*
 * Code-behind for a user control presenting exam search criteria, which only loads its XAML in the
 * constructor and defines nothing else.
 */
using SelroLor.EHealth.Ui.ViewModel;
using SelroLor.Wpf.Controls;
using System.Windows;
using System.Windows.Controls;

namespace SelroLor.EHealth.Ui.View
{
    /// <summary>
    /// Interaction logic for ExamsSearchCriteriaView.xaml
    /// </summary>
    public partial class ExamsSearchCriteriaView : UserControl
    {
        public ExamsSearchCriteriaView()
        {
            InitializeComponent();
        }
    }
}
