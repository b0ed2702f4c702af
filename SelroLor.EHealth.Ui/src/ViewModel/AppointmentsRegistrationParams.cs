/*
 * Settable registration holder, visible only inside this assembly.
 */
using SelroLor.EHealth.Ui.Model;

namespace SelroLor.EHealth.Ui.ViewModel
{
    internal class AppointmentsRegistrationParams
    {
        public AppointmentsRegistration Registration { get; set; }
    }
}
