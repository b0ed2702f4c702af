/*
 * Runs the sick-note jobs against the local database: creating a note for an exam, validating and
 * saving it, reading it back through GetExistingAsync, listing and deleting it, continuing a
 * closed note, storing paragraph tokens, allowed leaves and social-insurance exceptions, and
 * writing back eHealth states. Each test asks Env.NewExamId for the exam its note belongs to.
 * SaveAsync returns the saved object, so a test reassigns its variable from it whenever it keeps
 * using the note, before checking ids, timestamps or dirty flags. Env.Count queries a table
 * directly, to see rows that the business objects no longer show.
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
    /// The eDPN jobs on the local database, as the sick-note view models call them.
    /// </summary>
    public class SickNoteTests
    {
        [Fact]
        public async Task IssueNoteForExam_CreatesDefaultsSavesAndReadsBack()
        {
            var examId = Env.NewExamId();
            // Creating for an exam fills defaults from the code lists: the reason is illness, so
            // WaChoroba is set, and the note starts New and invalid because required fields are
            // still empty.
            var note = await SickNoteEdit.CreateNewForExamAsync(examId, Env.CodeLists);

            Assert.True(note.IsNew);
            Assert.Equal(SickNoteEdit.StateEnum.New, note.State);
            Assert.Equal(Env.Illness, note.DovodPracovnejNeschopnostiDovod.Value);
            Assert.True(note.WaChoroba);
            Assert.False(note.IsValid);

            // Diagnosis, residence and expected end are filled in and one default leave is added.
            note.DiagnozaKod = Env.Diagnosis;
            note.PobytVCasePraceneschopnostiAdresaKrajina = "SK";
            note.PobytVCasePraceneschopnostiAdresaMesto = "Bratislava";
            note.TrvaniePraceneschopnostiDatumPredpokladanehoUkoncenia = DateTime.Today.AddDays(7);
            note.AllowedLeaves.Add(await SickNoteAllowedLeaveEdit.CreateNewChildAsync(note));
            // The assertion message lists every broken rule with its property, so a failure names
            // the field.
            Assert.True(note.IsValid, string.Join("; ", note.BrokenRulesCollection.Select(r => r.Property + ": " + r.Description)));

            // The save inserts the note and its leave and returns an object with an id and a
            // timestamp that is neither new nor dirty.
            note = await note.SaveAsync();

            Assert.True(note.Id > 0);
            Assert.NotNull(note.TimeStamp);
            Assert.False(note.IsNew);
            Assert.False(note.IsDirty);

            // Reading back by id gives ItemSource.Database, the stored values, and the leave tied
            // to the new note id with its default start of 10:00.
            var fetched = await SickNoteEdit.GetExistingAsync(note.Id, Env.CodeLists);
            Assert.Equal(examId, fetched.ExamId);
            Assert.Equal(ItemSource.Database, fetched.ItemSource);
            Assert.Equal(Env.Diagnosis, fetched.DiagnozaKod);
            Assert.Equal("Bratislava", fetched.PobytVCasePraceneschopnostiAdresaMesto);
            Assert.Equal("J06.9", fetched.WaMainDiagnose);
            var leave = Assert.Single(fetched.AllowedLeaves);
            Assert.Equal(note.Id, leave.SickNoteId);
            Assert.Equal("10:00", leave.TimeFromString);
            // A stored note that has never been sent is still New.
            Assert.Equal(SickNoteEdit.StateEnum.New, fetched.State);
        }

        [Fact]
        public async Task ContinueClosedNote_InsertsNewRowFromFitForWorkDate()
        {
            var note = await Env.NewSavedNoteAsync(Env.NewExamId());
            // Fit for work today together with a confirmed, valid send closes the note, which then
            // allows a continuation.
            note.SchopnyPraceOd = DateTime.Today;
            note.SetEHealthStates(EHealthSendState.Ok, EHealthRecordState.Valid);
            note = await note.SaveAsync();
            Assert.Equal(SickNoteEdit.StateEnum.Closed, note.State);
            Assert.True(note.CanCreateContinued);
            var closedId = note.Id;

            // TransformToContinued turns the same object into a new note, so the save inserts a
            // second row instead of updating the closed one.
            note.TransformToContinued();
            note = await note.SaveAsync();

            Assert.NotEqual(closedId, note.Id);
            var continued = await SickNoteEdit.GetExistingAsync(note.Id, Env.CodeLists);
            // The continuation is flagged as continued, starts on the former fit-for-work date,
            // has no fit-for-work date, expects to end 7 days later and is New, while the closed
            // row stays Closed.
            Assert.True(continued.WaParagraphs9IsContinued);
            Assert.Equal(DateTime.Today, continued.NeschopnyPraceOd);
            Assert.Null(continued.SchopnyPraceOd);
            Assert.Equal(DateTime.Today.AddDays(7), continued.TrvaniePraceneschopnostiDatumPredpokladanehoUkoncenia);
            Assert.Equal(SickNoteEdit.StateEnum.New, continued.State);
            Assert.Equal(SickNoteEdit.StateEnum.Closed, (await SickNoteEdit.GetExistingAsync(closedId, Env.CodeLists)).State);
        }

        [Fact]
        public async Task ListAndDelete_ListShowsStoredNotesAndDeleteRemovesRow()
        {
            var note = await Env.NewSavedNoteAsync(Env.NewExamId());

            var list = await SickNoteList.GetSickNoteListAsync();
            // The list holds exactly one entry for this note, marked local and carrying its exam.
            var display = Assert.Single(list, d => d.Id == note.Id);
            Assert.True(display.IsLocalRecord);
            Assert.Equal(note.ExamId, display.ExamId);

            // Deleting by id removes the row, so a fresh list no longer contains it.
            await SickNoteEdit.DeleteAsync(note.Id);

            Assert.DoesNotContain(await SickNoteList.GetSickNoteListAsync(), d => d.Id == note.Id);
        }

        [Fact]
        public async Task Paragraphs_StoredTokensAreReadBackWhole()
        {
            var note = await Env.NewSavedNoteAsync(Env.NewExamId());
            // After a confirmed send, paragraph 3 off and 14 on are stored as the
            // semicolon-terminated string "14;".
            note.SetEHealthStates(EHealthSendState.Ok, EHealthRecordState.Valid);
            note.WaParagraphs3 = false;
            note.WaParagraphs14 = true;
            note = await note.SaveAsync();
            Assert.Equal("14;", note.ToDto().WaParagraphs);

            // The edit object and the list entry both parse that string; WaParagraphs4 staying
            // false shows that "14" is read as one token and not matched as containing "4".
            var fetched = await SickNoteEdit.GetExistingAsync(note.Id, Env.CodeLists);
            var display = (await SickNoteList.GetSickNoteListAsync()).Single(d => d.Id == note.Id);

            Assert.True(fetched.WaParagraphs14);
            Assert.False(fetched.WaParagraphs4);
            Assert.True(display.WaParagraphs14);
            Assert.False(display.WaParagraphs4);
        }

        [Fact]
        public async Task AllowedLeaves_RemovedLeaveIsDeletedOnSave()
        {
            var note = await Env.NewSavedNoteAsync(Env.NewExamId());
            note.AllowedLeaves.Add(await SickNoteAllowedLeaveEdit.CreateNewChildAsync(note));
            note.AllowedLeaves.Add(await SickNoteAllowedLeaveEdit.CreateNewChildAsync(note));
            note = await note.SaveAsync();
            // Both leaves are stored as rows of this note.
            Assert.Equal(2, Env.Count("ehealth_sick_note_allowed_leave", "SickNoteId = @id", ("@id", note.Id)));

            // Removal is by leave id and marks the note dirty, so the save deletes that row.
            note.AllowedLeaves.Remove(note.AllowedLeaves[0].Id);
            Assert.True(note.IsDirty);
            note = await note.SaveAsync();

            Assert.Equal(1, Env.Count("ehealth_sick_note_allowed_leave", "SickNoteId = @id", ("@id", note.Id)));
            var fetched = await SickNoteEdit.GetExistingAsync(note.Id, Env.CodeLists);
            // The remaining leave starts at 14:00: the second leave created on a note defaults to
            // 14:00, where the first defaulted to 10:00.
            Assert.Equal("14:00", Assert.Single(fetched.AllowedLeaves).TimeFromString);
        }

        [Fact]
        public async Task SocialInsuranceExceptions_AddAndRemoveAreStored()
        {
            // Builds one registry insurance with the fixed id SP-1; only the payer name comes from
            // the argument.
            Poistenie Insurance(string payer) => new Poistenie
            {
                IdSocialnehoPoistenia = JruzEntity.SocialnePositenie("SP-1"),
                IdPoistnehoVztahu = 7,
                TypPoistnehoVztahu = "zamestnanec",
                PlatnostOd = DateTime.Today.AddYears(-1),
                Odvadzatel = new OdvadzatelSocialnehoPoistenia { Nazov = payer, Ico = "12345678", Dic = "2020123456", VariabilnySymbol = 1 },
            };
            var note = await Env.NewSavedNoteAsync(Env.NewExamId());
            // A newly loaded insurance has no stored exception, so IsChecked is false.
            note.SetSocialInsurances(new List<Poistenie> { Insurance("Firma") });
            var insurance = Assert.Single(note.SocialInsurances);
            Assert.False(insurance.IsChecked);

            // Adding an exception for the insurance and saving leaves a warning on the
            // SocialInsuranceExceptions property.
            await note.SocialInsuranceExceptions.AddAsync(note.Id, insurance);
            note = await note.SaveAsync();
            Assert.Contains(note.BrokenRulesCollection, r => r.Severity == RuleSeverity.Warning && r.Property == nameof(SickNoteEdit.SocialInsuranceExceptions));

            var fetched = await SickNoteEdit.GetExistingAsync(note.Id, Env.CodeLists);
            Assert.Equal("Firma", Assert.Single(fetched.SocialInsuranceExceptions).InsurancePayerName);
            // Loading the same insurances into the fetched note checks the one that matches a
            // stored exception.
            fetched.SetSocialInsurances(new List<Poistenie> { Insurance("Firma") });
            Assert.True(Assert.Single(fetched.SocialInsurances).IsChecked);

            // Removal is by the insurance ext id, and the save deletes the row.
            fetched.SocialInsuranceExceptions.Remove("SP-1");
            await fetched.SaveAsync();
            Assert.Empty((await SickNoteEdit.GetExistingAsync(note.Id, Env.CodeLists)).SocialInsuranceExceptions);
        }

        [Fact]
        public async Task SocialInsuranceExceptions_RowNoLongerInRegistryIsDeletedOnSave()
        {
            // Here the id varies, so each insurance gets its own exception row.
            Poistenie Insurance(string id) => new Poistenie
            {
                IdSocialnehoPoistenia = JruzEntity.SocialnePositenie(id),
                IdPoistnehoVztahu = 7,
                TypPoistnehoVztahu = "zamestnanec",
                PlatnostOd = DateTime.Today.AddYears(-1),
                Odvadzatel = new OdvadzatelSocialnehoPoistenia { Nazov = "Firma " + id, Ico = "12345678", Dic = "2020123456", VariabilnySymbol = 1 },
            };
            var note = await Env.NewSavedNoteAsync(Env.NewExamId());
            note.SetSocialInsurances(new List<Poistenie> { Insurance("SP-1"), Insurance("SP-2") });
            foreach (var insurance in note.SocialInsurances.ToList())
            {
                await note.SocialInsuranceExceptions.AddAsync(note.Id, insurance);
            }
            note = await note.SaveAsync();
            Assert.Equal(2, (await SickNoteEdit.GetExistingAsync(note.Id, Env.CodeLists)).SocialInsuranceExceptions.Count);

            // eHealth now returns only SP-1: the stored SP-2 row goes away when the note is saved
            note.SocialInsuranceExceptions = await Csla.DataPortal.FetchChildAsync<SickNoteSocialInsuranceExceptions>(
                note.Id, new List<VynimkaZPoistenia> { new VynimkaZPoistenia { CisloPoistenia = JruzEntity.SocialnePositenie("SP-1") } });
            // The replaced list is what the save compares against, so SP-2 is deleted.
            await note.SaveAsync();

            var fetched = await SickNoteEdit.GetExistingAsync(note.Id, Env.CodeLists);
            Assert.Equal("SP-1", Assert.Single(fetched.SocialInsuranceExceptions).SocialInsuranceExtId);
        }

        [Fact]
        public async Task StateWriteBack_UpdatesStatesOfNoteWithExtId()
        {
            var note = await Env.NewSavedNoteAsync(Env.NewExamId());
            // The send locks the note as Readonly and gives it an ExtIdValue, which the save
            // stores.
            note.UpdateForEhSend();
            note = await note.SaveAsync();
            Assert.Equal(SickNoteEdit.StateEnum.Readonly, note.State);

            // The write-back finds the note by its ext id rather than its row id; storing Ok and
            // Valid makes the note editable again, in Editation.
            await SickNoteEHealthStateUpdate.UpdateAsync(note.ExtIdValue, EHealthSendState.Ok, EHealthRecordState.Valid);

            var fetched = await SickNoteEdit.GetExistingAsync(note.Id, Env.CodeLists);
            Assert.Equal(EHealthSendState.Ok, fetched.EHealthSendState);
            Assert.Equal(EHealthRecordState.Valid, fetched.EHealthRecordState);
            Assert.Equal(SickNoteEdit.StateEnum.Editation, fetched.State);
        }
    }
}
