using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SelroLor.EHealth.Dal;
using SelroLor.EHealth.Dal.ExamRestriction;

namespace SelroLor.EHealth.Bl.DataAccess
{
    /// <summary>
    /// Exam access restrictions in table ehealth_exam_restriction.
    /// </summary>
    public class ExamRestrictionDal : IExamRestrictionDal
    {
        internal const string Table = "ehealth_exam_restriction";

        /// <summary>
        /// What the business object saves; the exam's own id and states are kept as inserted.
        /// </summary>
        private static readonly string[] UpdatedColumns =
        {
            nameof(ExamRestrictionDto.ExamId), nameof(ExamRestrictionDto.TimeStamp), nameof(ExamRestrictionDto.DateFrom), nameof(ExamRestrictionDto.DateTo),
            nameof(ExamRestrictionDto.ExtIdValue), nameof(ExamRestrictionDto.EHealthRecordState), nameof(ExamRestrictionDto.EHealthSendState),
        };

        private readonly DalDatabase _db;

        public ExamRestrictionDal(DalDatabase db)
        {
            _db = db;
        }

        /// <summary>
        /// A new, not stored restriction for the exam. The exam's external id and states come from
        /// the host's exam records, which this database does not hold, so they stay empty.
        /// </summary>
        public Task<ExamRestrictionDto> CreateNewForExamIdAsync(int examId)
        {
            return Task.FromResult(new ExamRestrictionDto { ExamId = examId });
        }

        public Task DeleteAsync(int id)
        {
            _db.Execute($"DELETE FROM {Table} WHERE Id = @id", new { id });
            return Task.CompletedTask;
        }

        public Task<List<ExamRestrictionDto>> FetchAsync()
        {
            return Task.FromResult(_db.Query<ExamRestrictionDto>($"SELECT * FROM {Table} ORDER BY Id"));
        }

        public Task<ExamRestrictionDto> FetchAsync(int id)
        {
            return Task.FromResult(_db.Query<ExamRestrictionDto>($"SELECT * FROM {Table} WHERE Id = @id", new { id }).FirstOrDefault());
        }

        public Task<ExamRestrictionDto> FetchByExtIdValueAsync(string extIdValue)
        {
            return Task.FromResult(_db.Query<ExamRestrictionDto>($"SELECT * FROM {Table} WHERE ExtIdValue = @extIdValue ORDER BY Id DESC", new { extIdValue }).FirstOrDefault());
        }

        public Task<ExamRestrictionDto> FetchByExamExtIdValueAsync(string examExtIdValue)
        {
            return Task.FromResult(_db.Query<ExamRestrictionDto>($"SELECT * FROM {Table} WHERE ExamExtIdValue = @examExtIdValue ORDER BY Id DESC", new { examExtIdValue }).FirstOrDefault());
        }

        public Task<ExamRestrictionDto> FetchByExamIdAsync(int examId)
        {
            return Task.FromResult(_db.Query<ExamRestrictionDto>($"SELECT * FROM {Table} WHERE ExamId = @examId ORDER BY Id DESC", new { examId }).FirstOrDefault());
        }

        /// <summary>
        /// Writes the generated Id and the TimeStamp back into the item.
        /// </summary>
        public Task InsertAsync(ExamRestrictionDto item)
        {
            item.TimeStamp = DateTime.Now;
            item.Id = _db.InsertReturningId(DalDatabase.InsertSql<ExamRestrictionDto>(Table, nameof(ExamRestrictionDto.Id)), item);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Writes the restriction's own fields and refreshes the item's TimeStamp.
        /// </summary>
        public Task UpdateAsync(ExamRestrictionDto item)
        {
            item.TimeStamp = DateTime.Now;
            _db.Execute(DalDatabase.UpdateSql(Table, nameof(ExamRestrictionDto.Id), UpdatedColumns), item);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Sets the external id (when given), the send state and the record state (when given) of
        /// the restriction with this id. A missing row is an error only when mustExist.
        /// </summary>
        public Task UpdateEHealthStatesAsync(int id, string extIdValue, EHealthSendState eHealthSendState, EHealthRecordState? eHealthRecordState, bool mustExist)
        {
            var count = _db.Execute(
                $"UPDATE {Table} SET ExtIdValue = COALESCE(@extIdValue, ExtIdValue), EHealthSendState = @eHealthSendState, EHealthRecordState = COALESCE(@eHealthRecordState, EHealthRecordState), TimeStamp = @now WHERE Id = @id",
                new { id, extIdValue, eHealthSendState, eHealthRecordState, now = DateTime.Now });
            if (count == 0 && mustExist)
            {
                throw new InvalidOperationException($"Obmedzenie prístupu s ID = {id} neexistuje.");
            }
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Birth-grant confirmations in table ehealth_birth_grant, one per exam (keyed by ExamId).
    /// </summary>
    public class BirthGrantDal : Dal.BirthGrant.IBirthGrantDal
    {
        internal const string Table = "ehealth_birth_grant";

        /// <summary>
        /// What the business object saves; the states and the exam's external id are kept.
        /// </summary>
        private static readonly string[] UpdatedColumns =
        {
            nameof(Dal.BirthGrant.BirthGrantDto.DatumPorodu), nameof(Dal.BirthGrant.BirthGrantDto.PoradiePorodu),
            nameof(Dal.BirthGrant.BirthGrantDto.UkoncenieHospitalizacieBezSuhlasuPzs), nameof(Dal.BirthGrant.BirthGrantDto.AbsolvovaniePrehliadok),
        };

        private readonly DalDatabase _db;

        public BirthGrantDal(DalDatabase db)
        {
            _db = db;
        }

        public Task<Dal.BirthGrant.BirthGrantDto> CreateNewForExamIdAsync(int examId)
        {
            return Task.FromResult(new Dal.BirthGrant.BirthGrantDto { ExamId = examId });
        }

        public Task DeleteAsync(int examId)
        {
            _db.Execute($"DELETE FROM {Table} WHERE ExamId = @examId", new { examId });
            return Task.CompletedTask;
        }

        public Task<Dal.BirthGrant.BirthGrantDto> FetchAsync(int examId)
        {
            return Task.FromResult(_db.Query<Dal.BirthGrant.BirthGrantDto>($"SELECT * FROM {Table} WHERE ExamId = @examId", new { examId }).FirstOrDefault());
        }

        public Task InsertAsync(Dal.BirthGrant.BirthGrantDto item)
        {
            _db.Execute(DalDatabase.InsertSql<Dal.BirthGrant.BirthGrantDto>(Table), item);
            return Task.CompletedTask;
        }

        public Task UpdateAsync(Dal.BirthGrant.BirthGrantDto item)
        {
            _db.Execute(DalDatabase.UpdateSql(Table, nameof(Dal.BirthGrant.BirthGrantDto.ExamId), UpdatedColumns), item);
            return Task.CompletedTask;
        }
    }
}
