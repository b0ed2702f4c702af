using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SelroLor.EHealth.Dal;
using SelroLor.EHealth.Dal.SickNote;

namespace SelroLor.EHealth.Bl.DataAccess
{
    /// <summary>
    /// Sick notes (eDPN) in table ehealth_sick_note.
    /// </summary>
    public class SickNoteDal : ISickNoteDal
    {
        internal const string Table = "ehealth_sick_note";
        private readonly DalDatabase _db;

        public SickNoteDal(DalDatabase db)
        {
            _db = db;
        }

        /// <summary>
        /// A new, not stored note for the exam, issued and starting today. The exam's patient,
        /// doctor and diagnosis come from the host's exam records, which this database does not
        /// hold, so they stay empty.
        /// </summary>
        public Task<SickNoteDto> CreateNewForExamAsync(int examId)
        {
            return Task.FromResult(new SickNoteDto
            {
                ExamId = examId,
                DatumVystavenia = DateTime.Today,
                NeschopnyPraceOd = DateTime.Today,
            });
        }

        public Task DeleteAsync(int id)
        {
            _db.Execute($"DELETE FROM {Table} WHERE Id = @id", new { id });
            return Task.CompletedTask;
        }

        public Task<List<SickNoteDto>> FetchAsync()
        {
            return Task.FromResult(_db.Query<SickNoteDto>($"SELECT * FROM {Table} ORDER BY Id"));
        }

        public Task<SickNoteDto> FetchAsync(int id)
        {
            return Task.FromResult(_db.Query<SickNoteDto>($"SELECT * FROM {Table} WHERE Id = @id", new { id }).FirstOrDefault());
        }

        /// <summary>
        /// The note whose current id or original-record id is extId (the newest row when several
        /// match).
        /// </summary>
        public Task<SickNoteDto> FetchByExtIdAsync(string extId)
        {
            return Task.FromResult(_db.Query<SickNoteDto>(
                $"SELECT * FROM {Table} WHERE ExtIdValue = @extId OR OriginalRecordExtIdValue = @extId ORDER BY Id DESC", new { extId }).FirstOrDefault());
        }

        /// <summary>
        /// Writes the generated Id and the TimeStamp back into the item.
        /// </summary>
        public Task InsertAsync(SickNoteDto item)
        {
            item.TimeStamp = DateTime.Now;
            item.Id = _db.InsertReturningId(DalDatabase.InsertSql<SickNoteDto>(Table, nameof(SickNoteDto.Id)), item);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Writes every field and refreshes the item's TimeStamp.
        /// </summary>
        public Task UpdateAsync(SickNoteDto item)
        {
            item.TimeStamp = DateTime.Now;
            _db.Execute(DalDatabase.UpdateSql(Table, nameof(SickNoteDto.Id), DalDatabase.Columns<SickNoteDto>(nameof(SickNoteDto.Id))), item);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Sets the send state, and the record state when one is given, of the note with this
        /// current external id.
        /// </summary>
        public Task UpdateEHealthStatesAsync(string extIdValue, EHealthSendState eHealthSendState, EHealthRecordState? eHealthRecordState)
        {
            _db.Execute(
                $"UPDATE {Table} SET EHealthSendState = @eHealthSendState, EHealthRecordState = COALESCE(@eHealthRecordState, EHealthRecordState), TimeStamp = @now WHERE ExtIdValue = @extIdValue",
                new { extIdValue, eHealthSendState, eHealthRecordState, now = DateTime.Now });
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Allowed leaves of sick notes in table ehealth_sick_note_allowed_leave.
    /// </summary>
    public class SickNoteAllowedLeaveDal : ISickNoteAllowedLeaveDal
    {
        internal const string Table = "ehealth_sick_note_allowed_leave";
        private readonly DalDatabase _db;

        public SickNoteAllowedLeaveDal(DalDatabase db)
        {
            _db = db;
        }

        public Task DeleteAsync(int id)
        {
            _db.Execute($"DELETE FROM {Table} WHERE Id = @id", new { id });
            return Task.CompletedTask;
        }

        public Task<SickNoteAllowedLeaveDto> FetchAsync(int id)
        {
            return Task.FromResult(_db.Query<SickNoteAllowedLeaveDto>($"SELECT * FROM {Table} WHERE Id = @id", new { id }).FirstOrDefault());
        }

        public Task<List<SickNoteAllowedLeaveDto>> FetchForSickNoteAsync(int sickNoteId)
        {
            return Task.FromResult(_db.Query<SickNoteAllowedLeaveDto>($"SELECT * FROM {Table} WHERE SickNoteId = @sickNoteId ORDER BY Id", new { sickNoteId }));
        }

        public Task InsertAsync(SickNoteAllowedLeaveDto item)
        {
            item.TimeStamp = DateTime.Now;
            item.Id = _db.InsertReturningId(DalDatabase.InsertSql<SickNoteAllowedLeaveDto>(Table, nameof(SickNoteAllowedLeaveDto.Id)), item);
            return Task.CompletedTask;
        }

        public Task UpdateAsync(SickNoteAllowedLeaveDto item)
        {
            item.TimeStamp = DateTime.Now;
            _db.Execute(DalDatabase.UpdateSql(Table, nameof(SickNoteAllowedLeaveDto.Id), DalDatabase.Columns<SickNoteAllowedLeaveDto>(nameof(SickNoteAllowedLeaveDto.Id))), item);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Social-insurance exceptions of sick notes in table ehealth_sick_note_si_exception.
    /// </summary>
    public class SickNoteSocialInsuranceExceptionDal : ISickNoteSocialInsuranceExceptionDal
    {
        internal const string Table = "ehealth_sick_note_si_exception";
        private readonly DalDatabase _db;

        public SickNoteSocialInsuranceExceptionDal(DalDatabase db)
        {
            _db = db;
        }

        public Task DeleteAsync(int id)
        {
            _db.Execute($"DELETE FROM {Table} WHERE Id = @id", new { id });
            return Task.CompletedTask;
        }

        public Task<List<SickNoteSocialInsuranceExceptionDto>> FetchForSickNoteAsync(int sickNoteId)
        {
            return Task.FromResult(_db.Query<SickNoteSocialInsuranceExceptionDto>($"SELECT * FROM {Table} WHERE SickNoteId = @sickNoteId ORDER BY Id", new { sickNoteId }));
        }

        /// <summary>
        /// Keeps the item's TimeStamp (the business object sets it) and writes the generated Id back.
        /// </summary>
        public Task InsertAsync(SickNoteSocialInsuranceExceptionDto item)
        {
            item.Id = _db.InsertReturningId(DalDatabase.InsertSql<SickNoteSocialInsuranceExceptionDto>(Table, nameof(SickNoteSocialInsuranceExceptionDto.Id)), item);
            return Task.CompletedTask;
        }
    }
}
