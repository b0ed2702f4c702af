/*
 * Drives a sick note through the edit view model's steps against registry answers queued on the
 * client's mock path. The note is prepared for sending, converted to its API record, saved, and
 * sent. The state taken from the client's result is written back and saved again. SendAsync holds
 * that shared path. The cancel test continues from it with a queued cancel answer, and the error
 * test passes an error code into it. Each answer is queued before the client call that consumes
 * it.
 */
using System.Threading.Tasks;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Bl.SickNote;
using SelroLor.EHealth.Dal;
using SelroLor.EHealth.Params;
using Xunit;

namespace SelroLor.EHealth.Bl.Tests
{
    /// <summary>
    /// Sending and cancelling an eDPN as the edit view model does it, with the client on its mock
    /// path answering as the registry.
    /// </summary>
    public class RegistryTests
    {
        /// <summary>
        /// One patient identifier is used for both the note and the PrZs entity in the request, so
        /// the note and the sent record refer to the same patient.
        /// </summary>
        private const string PatientJruzId = "1234567890";

        /// <summary>
        /// The default answer code gives the Ok/Valid outcome the first test asserts; the third
        /// test shows that passing "E100001" gives Error instead.
        /// </summary>
        private static async Task<SickNoteEdit> SendAsync(SickNoteEdit note, string answerCode = "I000000")
        {
            note.PatientJruzIdValue = PatientJruzId;
            // The record is built before the save, yet its Id must equal ExtIdValue after the
            // save, so the external id is already fixed when ToEhApi runs.
            note.UpdateForEhSend();
            var ehItem = note.ToEhApi();
            note = await note.SaveAsync();
            Assert.Equal(note.ExtIdValue, ehItem.Id.Value);
            Assert.Equal("J06.9", ehItem.Diagnoza.Kod.Value);

            // The answer must be queued before SendSickNoteAsync, because the mock path answers
            // the request of this type from it; its body echoes the note's external id.
            Env.Client.AddMockResponseXmlString(RequestType.ZapisPotvrdenieDocasnejPraceneschopnosti, Env.Answer(Env.SickNoteIdXml(note.ExtIdValue), answerCode));
            var infoData = new SendSickNoteInfoData { Id = note.Id, ExtIdValue = note.ExtIdValue };
            var result = await Env.Client.SendSickNoteAsync(
                new ZapisPotvrdenieDocasnejPraceneschopnostiVstup { PotvrdenieDocasnejPraceneschopnosti = ehItem, IdPrZs = JruzEntity.PrZs(PatientJruzId) }, infoData);
            // The states are applied and then saved, so the stored note also reflects the registry
            // answer, which the read-back below checks.
            note.SetEHealthStates(result.GetEHealthSendState());
            return await note.SaveAsync();
        }

        [Fact]
        public async Task SendThenCancel_StatesFollowTheRegistryAnswers()
        {
            var note = await SendAsync(await Env.NewSavedNoteAsync(Env.NewExamId()));

            Assert.Equal(EHealthSendState.Ok, note.EHealthSendState);
            Assert.Equal(EHealthRecordState.Valid, note.EHealthRecordState);
            Assert.Equal(SickNoteEdit.StateEnum.Editation, note.State);
            Assert.Equal("Odoslaný do NZIS", note.EHealthSendState.GetSendStateMessage(note.EHealthRecordState, false));
            // Reloading through GetExistingAsync proves the send state and external id were
            // persisted, not only set in memory.
            var stored = await SickNoteEdit.GetExistingAsync(note.Id, Env.CodeLists);
            Assert.Equal(EHealthSendState.Ok, stored.EHealthSendState);
            Assert.Equal(note.ExtIdValue, stored.ExtIdValue);

            // The cancel preparation is saved before the cancel call, as it is for sending.
            note.UpdateForEhCancel();
            note = await note.SaveAsync();
            Env.Client.AddMockResponseXmlString(RequestType.StornujPotvrdenieDocasnejPraceneschopnosti, Env.Answer(Env.SickNoteIdXml(note.ExtIdValue)));
            var result = await Env.Client.CancelSickNoteAsync(note.GetCancelSickNoteInput("Omyl"), new CancelSickNoteInfoData { Id = note.Id, ExtIdValue = note.ExtIdValue });
            // Only EHealthSendState is taken from the cancel result here; the asserts below show
            // the save still ends in the Canceled state, in memory and in storage.
            note.EHealthSendState = result.GetEHealthSendState();
            note = await note.SaveAsync();

            Assert.Equal(SickNoteEdit.StateEnum.Canceled, note.State);
            Assert.Equal(SickNoteEdit.StateEnum.Canceled, (await SickNoteEdit.GetExistingAsync(note.Id, Env.CodeLists)).State);
        }

        [Fact]
        public async Task RegistryRecordWithoutPerformerIsListed()
        {
            var note = await Env.NewSavedNoteAsync(Env.NewExamId());
            note.PatientJruzIdValue = PatientJruzId;
            note.UpdateForEhSend();
            // The record as the note writes it has no performer; the registry fills one in.
            var ehItem = note.ToEhApi();

            // The list is built from the record directly, with no send, so only the listing's
            // handling of a record without a performer is exercised.
            var list = await SickNoteList.GetSickNoteListAsync(new[] { ehItem }, Env.Client, PatientJruzId, "8001011234", "Ján", "Novák", "25");

            Assert.Equal(note.ExtIdValue, Assert.Single(list).ExtIdValue);
            // SpDoctor stays null because the record carries no performer to take it from.
            Assert.Null(list[0].SpDoctor);
        }

        [Fact]
        public async Task Send_RegistryErrorLeavesNewNoteSendableAgain()
        {
            // With an error answer the note stays New and can be sent again, so a failed send does
            // not lock it.
            var note = await SendAsync(await Env.NewSavedNoteAsync(Env.NewExamId()), "E100001");

            Assert.Equal(EHealthSendState.Error, note.EHealthSendState);
            Assert.Equal(SickNoteEdit.StateEnum.New, note.State);
            Assert.True(note.CanSendToEHealth);
        }
    }
}
