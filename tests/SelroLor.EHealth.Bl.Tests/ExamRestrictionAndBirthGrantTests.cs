/*
 * Runs the birth-grant and exam-restriction business objects against the SQLite database Env sets
 * up, through the same getters and SaveAsync calls the screens use. Each test takes a fresh exam
 * id from Env.NewExamId, which also makes Env build the database and client first. The restriction
 * test writes an eHealth send state and record state back by exam id, then reads the row again.
 * The last test only maps search criteria to the API input.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Csla;
using SelroLor.CslaNet.Dal;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Bl.BirthGrant;
using SelroLor.EHealth.Bl.ExamRestriction;
using SelroLor.EHealth.Dal;
using SelroLor.EHealth.Params;
using Xunit;

namespace SelroLor.EHealth.Bl.Tests
{
    /// <summary>
    /// Birth-grant confirmation and exam access restriction on the local database, as their view
    /// models call them, and the restriction's state write-back.
    /// </summary>
    public class ExamRestrictionAndBirthGrantTests
    {
        [Fact]
        public async Task BirthGrant_CreateSaveAndGetExisting()
        {
            var examId = Env.NewExamId();
            var grant = await BirthGrantEditGetter.CreateNewForExamIdAsync(examId);
            Assert.True(grant.IsNew);
            Assert.True(grant.Editable);
            // Editable is worked out before the required rules read it.
            Assert.False(grant.IsValid);
            // A new grant breaks exactly the two required rules: delivery date and birth order.
            Assert.Equal(new[] { "DatumPorodu", "PoradiePorodu" }, grant.BrokenRulesCollection.Select(r => r.Property).OrderBy(p => p));

            grant.DatumPorodu = DateTime.Today.AddDays(-1);
            grant.PoradiePorodu = 2;
            // SaveAsync returns the saved object, so the variable is replaced with it.
            grant = await grant.SaveAsync();

            var fetched = await BirthGrantEditGetter.GetExistingAsync(examId);
            Assert.Equal(DateTime.Today.AddDays(-1), fetched.DatumPorodu);
            Assert.Equal(2, fetched.PoradiePorodu);
            Assert.False(fetched.IsNew);

            // A delivery date in the future must break a rule on a fetched grant too.
            fetched.DatumPorodu = DateTime.Today.AddDays(1);
            Assert.False(fetched.IsValid);
        }

        [Fact]
        public async Task BirthGrant_MissingForExamIsDataNotFound()
        {
            var ex = await Assert.ThrowsAsync<DataPortalException>(() => BirthGrantEditGetter.GetExistingAsync(Env.NewExamId()));
            // The data portal wraps the failure, and the not-found case sits in BusinessException.
            Assert.IsType<DataNotFoundException>(ex.BusinessException);
        }

        [Fact]
        public async Task ExamRestriction_CreateSaveAndStateWriteBackByExam()
        {
            var examId = Env.NewExamId();
            var restriction = await ExamRestrictionEditGetter.CreateNewForExamAsync(examId, Env.Client);
            Assert.True(restriction.IsNew);
            // A new restriction starts with DateFrom already filled, so only DateTo is set here.
            Assert.NotNull(restriction.DateFrom);
            restriction.DateTo = DateTime.Today.AddDays(30);
            restriction.UpdateForEhSend();
            restriction = await restriction.SaveAsync();
            Assert.True(restriction.Id > 0);
            // After UpdateForEhSend and the save, the restriction is no longer editable. The state
            // write-back below makes it editable again.
            Assert.False(restriction.Editable);

            await ExamRestrictionEHealthStateUpdate.UpdateAsync(examId, restriction.ExtIdValue, EHealthSendState.Ok, EHealthRecordState.Valid, true);

            var fetched = await ExamRestrictionEditGetter.GetExistingAsync(restriction.Id);
            Assert.Equal(examId, fetched.ExamId);
            Assert.Equal(EHealthSendState.Ok, fetched.EHealthSendState);
            Assert.Equal(EHealthRecordState.Valid, fetched.EHealthRecordState);
            Assert.Equal(DateTime.Today.AddDays(30), fetched.DateTo);
            Assert.True(fetched.Editable);

            // A write-back for an exam that has no restriction must fail.
            await Assert.ThrowsAsync<DataPortalException>(() =>
                ExamRestrictionEHealthStateUpdate.UpdateAsync(Env.NewExamId(), "x", EHealthSendState.Ok, EHealthRecordState.Valid, true));
        }

        [Fact]
        public void ExamRestrictionSearch_FilterOfTheInputIsSentAgain()
        {
            var exam = JruzExtId.OdborneVysetrenie("VYS1");
            var criteria = new ExamRestrictionSearchCriteria(new VyhladajMojeRestrikcieZaznamovVstup { Pacient = JruzEntity.PrZs("1234567890"), IdZaznamuZVysetrenia = exam });

            var input = criteria.ToEhApi();

            // An input that names an exam record gives the ForCurrentExam search, and ToEhApi
            // sends that record and the patient's id again.
            Assert.Equal(ExamRestrictionSearchType.ForCurrentExam, criteria.SearchType);
            Assert.Equal(exam, input.IdZaznamuZVysetrenia);
            Assert.Equal("1234567890", input.Pacient.Value);
        }
    }
}
