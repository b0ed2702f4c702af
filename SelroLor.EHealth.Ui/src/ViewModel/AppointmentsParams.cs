/*
 * Read-only holder of the registration that the appointment list checks when it first arrives.
 */
using SelroLor.EHealth.Ui.Model;

namespace SelroLor.EHealth.Ui.ViewModel
{
    public class AppointmentsParams
    {
        public AppointmentsRegistration Registration { get; }

        public AppointmentsParams(AppointmentsRegistration registration)
        {
            Registration = registration;
        }
    }
}
