/*
 * Exercises the rules of SickNoteEdit and its allowed-leave children in memory, without saving.
 * Each test builds a note through CreateNewAsync, sets properties, and reads the resulting flags
 * and the entries in BrokenRulesCollection. Broken finds one entry by property and severity, so a
 * test can tell an error from an information entry on the same field. The send tests set the
 * eHealth states by hand through SetEHealthStates, then follow how UpdateForEhSend and
 * UpdateForEhCancel move the registry ids between ExtIdValue, OriginalRecordExtIdValue and
 * UpdatedRecordExtIdValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Csla.Rules;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Bl.SickNote;
using SelroLor.EHealth.Dal;
using Xunit;

namespace SelroLor.EHealth.Bl.Tests
{
    /// <summary>
    /// The eDPN rules the jobs rest on: required fields, the start-date window, date coupling, the
    /// send-state reset, id rotation on send, leave times.
    /// </summary>
    public class SickNoteRuleTests
    {
        /// <summary>
        /// xUnit creates a new instance of the class for each test, so this read runs before every
        /// test body; the value is discarded and only the access matters.
        /// </summary>
        public SickNoteRuleTests()
        {
            // The host's client settings (installation id for new registry ids).
            _ = Env.Client;
        }

        /// <summary>
        /// Returns the first broken rule on the property with that severity, or null; callers read
        /// Description through ?., so a missing rule fails as a null mismatch rather than throwing.
        /// </summary>
        private static BrokenRule Broken(SickNoteEdit note, string property, RuleSeverity severity) =>
            note.BrokenRulesCollection.FirstOrDefault(r => r.Property == property && r.Severity == severity);

        [Fact]
        public async Task RequiredFields_NewNoteWithoutResidenceIsInvalid()
        {
            var note = await SickNoteEdit.CreateNewAsync();

            Assert.False(note.IsValid);
            // A new note has no city of residence, so the required rule reports only its first
            // sentence.
            Assert.Equal("Povinný údaj.", Broken(note, nameof(SickNoteEdit.PobytVCasePraceneschopnostiAdresaMesto), RuleSeverity.Error)?.Description);

            // Whitespace alone still fails, but the message gains a second sentence, so the rule
            // tells blank input apart from no input.
            note.PobytVCasePraceneschopnostiAdresaMesto = "  ";
            Assert.Equal("Povinný údaj. Údaj nemôže obsahovať iba biele znaky.", Broken(note, nameof(SickNoteEdit.PobytVCasePraceneschopnostiAdresaMesto), RuleSeverity.Error)?.Description);
        }

        [Fact]
        public async Task StartDate_WindowIsMinusThreeToPlusOneDayAndLateStartSetsParagraph4()
        {
            var note = await SickNoteEdit.CreateNewAsync();

            // Two days back lies inside the window: it sets WaSpatneUznanie and WaParagraphs4,
            // clears WaParagraphs3, adds an information entry instead of an error, and copies the
            // date into DiagnozaPlatnostOd.
            note.NeschopnyPraceOd = DateTime.Today.AddDays(-2);
            Assert.True(note.WaSpatneUznanie);
            Assert.True(note.WaParagraphs4);
            Assert.False(note.WaParagraphs3);
            Assert.NotNull(Broken(note, nameof(SickNoteEdit.NeschopnyPraceOd), RuleSeverity.Information));
            Assert.Equal(DateTime.Today.AddDays(-2), note.DiagnozaPlatnostOd);

            // Ten days back is outside the window: the entry becomes an error and WaParagraphs4 is
            // cleared again, so the flag follows the current date rather than staying set.
            note.NeschopnyPraceOd = DateTime.Today.AddDays(-10);
            Assert.NotNull(Broken(note, nameof(SickNoteEdit.NeschopnyPraceOd), RuleSeverity.Error));
            Assert.False(note.WaParagraphs4);

            // Today clears the error and sets WaParagraphs3 back on.
            note.NeschopnyPraceOd = DateTime.Today;
            Assert.Null(Broken(note, nameof(SickNoteEdit.NeschopnyPraceOd), RuleSeverity.Error));
            Assert.True(note.WaParagraphs3);
        }

        [Fact]
        public async Task FitForWorkDate_ExpectedEndFollowsAndInjuryNeedsAlcoholAnswer()
        {
            var note = await SickNoteEdit.CreateNewAsync();

            // The two dates are coupled one day apart: fit for work on today+5 puts the expected
            // end at today+4.
            note.SchopnyPraceOd = DateTime.Today.AddDays(5);
            Assert.Equal(DateTime.Today.AddDays(4), note.TrvaniePraceneschopnostiDatumPredpokladanehoUkoncenia);

            // The coupling runs the other way too: an expected end of today+9 gives fit for work
            // on today+10.
            note.TrvaniePraceneschopnostiDatumPredpokladanehoUkoncenia = DateTime.Today.AddDays(9);
            Assert.Equal(DateTime.Today.AddDays(10), note.SchopnyPraceOd);

            // The injury reason from the reasons list sets WaUraz, clears WaChoroba and makes the
            // alcohol answer required.
            note.DovodPracovnejNeschopnostiDovod = new Jcse { Oid = Env.ReasonsOid, Value = Env.Injury };
            Assert.True(note.WaUraz);
            Assert.False(note.WaChoroba);
            Assert.NotNull(Broken(note, nameof(SickNoteEdit.DovodPracovnejNeschopnostiPozitieAlkoholu), RuleSeverity.Error));
            // False satisfies the rule, so it asks for an answer, not a particular one.
            note.DovodPracovnejNeschopnostiPozitieAlkoholu = false;
            Assert.Null(Broken(note, nameof(SickNoteEdit.DovodPracovnejNeschopnostiPozitieAlkoholu), RuleSeverity.Error));
        }

        [Fact]
        public async Task SendState_EditResetsSentNoteButKeepsFailedUpdate()
        {
            var sent = await SickNoteEdit.CreateNewAsync();
            // Sent and valid still leaves the note in Editation, so it can be changed.
            sent.SetEHealthStates(EHealthSendState.Ok, EHealthRecordState.Valid);
            Assert.Equal(SickNoteEdit.StateEnum.Editation, sent.State);
            // An edit after a successful send drops the send state to Unknown, while the note
            // stays editable and can still be cancelled in eHealth.
            sent.TelefonneCislo = "0900123456";
            Assert.Equal(EHealthSendState.Unknown, sent.EHealthSendState);
            Assert.Equal(SickNoteEdit.StateEnum.Editation, sent.State);
            Assert.True(sent.CanCancelInEHealth);

            var failed = await SickNoteEdit.CreateNewAsync();
            // After a failed send the same edit keeps Error, so a later change does not hide the
            // failure.
            failed.SetEHealthStates(EHealthSendState.Error, EHealthRecordState.Valid);
            failed.TelefonneCislo = "0900123456";
            Assert.Equal(EHealthSendState.Error, failed.EHealthSendState);
        }

        [Fact]
        public async Task UpdateForEhSend_RotatesIdsOfSentNoteAndLocksIt()
        {
            var note = await SickNoteEdit.CreateNewAsync();
            note.PatientJruzIdValue = "1234567890";
            // The first send assigns a non-blank external id and locks the note as Readonly.
            note.UpdateForEhSend();
            var first = note.ExtIdValue;
            Assert.False(string.IsNullOrWhiteSpace(first));
            Assert.Equal(SickNoteEdit.StateEnum.Readonly, note.State);

            // Once a send is confirmed, each further send gets a new ExtIdValue.
            note.SetEHealthStates(EHealthSendState.Ok, EHealthRecordState.Valid);
            note.UpdateForEhSend();
            var second = note.ExtIdValue;
            note.SetEHealthStates(EHealthSendState.Ok);
            note.UpdateForEhSend();

            // After three sends: the first id is the original, the second is the updated one, the
            // current id is a third, and history still uses the first id.
            Assert.Equal(first, note.OriginalRecordExtIdValue);
            Assert.Equal(second, note.UpdatedRecordExtIdValue);
            Assert.NotEqual(second, note.ExtIdValue);
            Assert.Equal(first, note.GetExtIdForHistory());

            note.SetEHealthStates(EHealthSendState.Error);
            // With the last send failed, cancelling returns ExtIdValue to the second id, marks the
            // record Canceled, and the cancel request still names the original id.
            note.UpdateForEhCancel();
            Assert.Equal(second, note.ExtIdValue);
            Assert.Equal(EHealthRecordState.Canceled, note.EHealthRecordState);
            Assert.Equal(first, note.GetCancelSickNoteInput("omyl").IdPovodnehoZaznamu.Value);
        }

        [Fact]
        public async Task LeaveTimes_TypedDigitsBecomeTimesAndOrderIsChecked()
        {
            var note = await SickNoteEdit.CreateNewAsync();
            var leave = await SickNoteAllowedLeaveEdit.CreateNewChildAsync(note);

            // Digits typed without a colon are formatted as hours and minutes: "930" becomes 09:30
            // and "0800" becomes 08:00.
            leave.TimeFromString = "930";
            leave.TimeToString = "0800";

            Assert.Equal("09:30", leave.TimeFromString);
            // TimeFrom carries only the time, on the date 1 January of year 1.
            Assert.Equal(new DateTime(1, 1, 1, 9, 30, 0), leave.TimeFrom);
            Assert.Equal("08:00", leave.TimeToString);
            // An end before the start makes the leave invalid.
            Assert.False(leave.IsValid);

            // A letter in the input breaks the format rule.
            leave.TimeToString = "1a";
            Assert.Contains(leave.BrokenRulesCollection, r => r.Description == "Nesprávny formát času.");
        }

        [Fact]
        public async Task LeavesFromRegistry_NewLeaveIsBuiltWithoutStoredRow()
        {
            var note = await SickNoteEdit.CreateNewAsync();
            // One registry leave for today, 15:00 to 17:00, with the times on the year-1 date.
            var ehLeave = new PovolenaVychadzka { DatumOd = DateTime.Today, CasOd = new DateTime(1, 1, 1, 15, 0, 0), CasDo = new DateTime(1, 1, 1, 17, 0, 0) };

            // Building from registry items with note id 42 adds a new child that carries
            // SickNoteId 42 but has no stored row, with its time string taken from CasOd.
            await note.AllowedLeaves.UpdateFromEhItemsAsync(42, new List<PovolenaVychadzka> { ehLeave });

            var leave = Assert.Single(note.AllowedLeaves);
            Assert.True(leave.IsNew);
            Assert.Equal(42, leave.SickNoteId);
            Assert.Equal("15:00", leave.TimeFromString);
        }
    }
}
