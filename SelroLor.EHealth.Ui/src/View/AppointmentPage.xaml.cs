/*
 * Code-behind for a WPF page whose constructor only builds the element tree declared in its XAML
 * and adds no logic of its own.
 */
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using SelroLor.EHealth.Ui.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace SelroLor.EHealth.Ui.View
{
    /// <summary>
    /// Interaction logic for AppointmentPage.xaml
    /// </summary>
    public partial class AppointmentPage : Page
    {
        public AppointmentPage()
        {
            InitializeComponent();
        }
    }

}
