/*
 * Immutable pair of an appointment registration and the action to take on it, both fixed by the
 * constructor.
 */
using System;
using SelroLor.EHealth.Ui.Model;

namespace SelroLor.EHealth.Ui.ViewModel
{
    public class AppointmentItemParams
    {
        public AppointmentsRegistration Registration { get; }
        public AppointmentAction Action { get; }
        
        public AppointmentItemParams(AppointmentsRegistration registration, AppointmentAction action)
        {
            Action = action;
            Registration = registration;
        }
    }
}
