/*
 * Code-behind for a WPF page whose constructor only loads its XAML-defined content, with no
 * further behavior declared in this class.
 */
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using SelroLor.EHealth.Ui.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace SelroLor.EHealth.Ui.View
{
    /// <summary>
    /// Interaction logic for AppointmentsPage.xaml
    /// </summary>
    public partial class AppointmentsPage : Page
    {
        public AppointmentsPage()
        {
            InitializeComponent();
        }
    }

}
