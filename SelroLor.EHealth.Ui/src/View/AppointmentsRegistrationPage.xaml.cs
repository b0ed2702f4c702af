/*
 * Code-behind for a page function that produces an AppointmentRegistrationFormResult once the form
 * is done.
 */
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using SelroLor.EHealth.Ui.ViewModel;
using SelroLor.Wpf;
using System.Windows;
using System.Windows.Controls;

namespace SelroLor.EHealth.Ui.View
{
    /// <summary>
    /// Interaction logic for AppointmentsRegistrationPage.xaml
    /// </summary>
    public partial class AppointmentsRegistrationPage : AwaitablePageFunction<AppointmentRegistrationFormResult>
    {
        public AppointmentsRegistrationPage()
        {
            InitializeComponent();
            // The string path makes the binding source the data context, so the inherited
            // ResultProperty follows the data context's Result property.
            SetBinding(ResultProperty, "Result");
        }
    }

}
