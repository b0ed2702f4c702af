/*
 * Checks what an existing appointment's view model does once it has been saved: after its calendar
 * changes, the post-save step starts an e-health change for exactly that appointment. The Services
 * fake records what StartChangeAsync receives and completes every other call at once. The Dialog
 * subclass opens the protected post-save step to the test, so no window or server is involved.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Ui.Model;
using SelroLor.EHealth.Ui.ViewModel;
using Xunit;

namespace SelroLor.EHealth.Ui.Tests
{
    /// <summary>
    /// What the appointment dialog sends to e-health once the appointment is stored (no UI).
    /// </summary>
    public class AppointmentItemTests
    {
        /// <summary>The reception's appointment services, recording the changes started.</summary>
        private sealed class Services : IEHealthAppointmentsServices
        {
            /// <summary>
            /// Filled only by StartChangeAsync; create, close and registration calls leave no trace
            /// here.
            /// </summary>
            public readonly List<Appointment> Changed = new List<Appointment>();
            public string OupzsJruzId => Env.Oupzs;
            public Task StartChangeAsync(IEnumerable<Appointment> appointments, JruzCodingSchemeEntry changeReason) { Changed.AddRange(appointments); return Task.CompletedTask; }
            public Task StartCloseAsync(IEnumerable<Appointment> appointments) => Task.CompletedTask;
            public Task StartCreateAsync(IEnumerable<Appointment> appointments) => Task.CompletedTask;
            public Task SendRegistrationAsync(AppointmentsRegistration registration) => Task.CompletedTask;
        }

        private sealed class Dialog : AppointmentItemViewModel
        {
            public Dialog(IEHealthAppointmentsServices services, Appointment model) : base(services, model) { }
            /// <summary>
            /// Exposes the protected AfterSuccessfulSaveAsync, always passing false.
            /// </summary>
            public Task<bool> StoredAsync() => AfterSuccessfulSaveAsync(false);
        }

        [Theory]
        [InlineData(StavObjednavky.Potvrdena)]
        [InlineData(StavObjednavky.Nova)]
        public async Task CalendarChangeIsSentAsChange(StavObjednavky status)
        {
            var services = new Services();
            // Status varies between confirmed and new, SendState Ok marks the appointment as
            // already sent, and the calendar starts at 1.
            var appointment = new Appointment { ExtId = "OBJ-1", IsooId = 5, TermDate = new DateTime(2021, 3, 5, 10, 30, 0), CalendarId = 1, Status = status, SendState = EHealthSendState.Ok };
            // IsNew false makes this an existing appointment; a change reason is set while the
            // close reasons and exam kinds stay empty.
            var dialog = new Dialog(services, appointment)
            {
                CloseReasons = new ObservableCollection<JruzCodingSchemeEntry>(),
                ExamKinds = new ObservableCollection<JruzCodingSchemeEntry>(),
                ChangeReason = new JruzCodingSchemeEntry("1.3.158.00165387.100.10.120", "1", "Na žiadosť pacienta", 1),
                IsNew = false
            };

            // Moving from calendar 1 to 2 is the change under test, and it must not count as
            // closing the appointment.
            dialog.CalendarId = 2;
            Assert.False(dialog.IsClosingAppointment);

            Assert.True(await dialog.StoredAsync());
            // Exactly one change is started, for the very same instance, and that model already
            // holds calendar 2.
            Assert.Same(appointment, Assert.Single(services.Changed));
            Assert.Equal(2, appointment.CalendarId);
        }
    }
}
