/*
 * Code-behind for a user control showing vaccination search criteria; its constructor only loads
 * the markup defined in its XAML file.
 */
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using SelroLor.EHealth.Ui.ViewModel;
using SelroLor.Wpf.Controls;
using System.Windows;
using System.Windows.Controls;

namespace SelroLor.EHealth.Ui.View
{
    /// <summary>
    /// Interaction logic for VaccinationsSearchCriteriaView.xaml
    /// </summary>
    public partial class VaccinationsSearchCriteriaView : UserControl
    {
        public VaccinationsSearchCriteriaView()
        {
            InitializeComponent();
        }
    }

}
