/*
 * Appointment operations: change, close and create each start for a batch of appointments, and a
 * registration is sent separately.
 */
using System.Threading.Tasks;
using SelroLor.EHealth.Api;
using EHModel = SelroLor.EHealth.Ui.Model;
using System.Collections.Generic;

namespace SelroLor.EHealth.Ui.ViewModel
{
    public interface IEHealthAppointmentsServices
    {
        string OupzsJruzId { get; }

        /// <summary>
        /// Change is the only start that also needs a reason, given as a JruzCodingSchemeEntry.
        /// </summary>
        Task StartChangeAsync(IEnumerable<EHModel.Appointment> appointments, JruzCodingSchemeEntry changeReason);
        Task StartCloseAsync(IEnumerable<EHModel.Appointment> appointments);
        Task StartCreateAsync(IEnumerable<EHModel.Appointment> appointments);
        Task SendRegistrationAsync(EHModel.AppointmentsRegistration registration);
    }
}
