/*
 * Checks the status text the patient-summary sections show for a valid record in each send state.
 * Section is the smallest concrete subclass of SectionViewModelBase. Its static SendStateMessage
 * calls the protected GetSendStateMessage with false as the third argument.
 */
using System.Threading.Tasks;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Ui.Model;
using SelroLor.EHealth.Ui.ViewModel;
using Xunit;

namespace SelroLor.EHealth.Ui.Tests
{
    /// <summary>
    /// The send-state texts the sections of the patient summary show after a send (no UI).
    /// </summary>
    public class SectionViewModelTests
    {
        private sealed class Section : SectionViewModelBase
        {
            public override string Title => "Sekcia";
            public override Task LoadDataAsync(object parameter) => Task.CompletedTask;
            public override Task OnArriveAsync(object parameter) => Task.CompletedTask;
            public static string SendStateMessage(EHealthSendState sendState, StavZaznamu recordState) => GetSendStateMessage(sendState, recordState, false);
        }

        [Fact]
        public void FailedSendOfValidRecordIsReportedAsFailure()
        {
            Assert.Equal("Odoslaný do NZIS", Section.SendStateMessage(EHealthSendState.Ok, StavZaznamu.Platny));
            // Error and Expired both give the plain failure text; Queued adds that the record is
            // waiting in the queue.
            Assert.Equal("Nepodarilo sa odoslať do NZIS", Section.SendStateMessage(EHealthSendState.Error, StavZaznamu.Platny));
            Assert.Equal("Nepodarilo sa odoslať do NZIS", Section.SendStateMessage(EHealthSendState.Expired, StavZaznamu.Platny));
            Assert.Equal("Nepodarilo sa odoslať do NZIS a čaká vo fronte", Section.SendStateMessage(EHealthSendState.Queued, StavZaznamu.Platny));
        }
    }
}
