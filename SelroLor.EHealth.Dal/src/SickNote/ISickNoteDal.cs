/*
 * Declares async access to sick notes, looked up by numeric id or by external id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelroLor.EHealth.Dal.SickNote;

public interface ISickNoteDal
{
    Task<SickNoteDto> CreateNewForExamAsync(int examId);
    Task DeleteAsync(int id);
    Task<List<SickNoteDto>> FetchAsync();
    Task<SickNoteDto?> FetchAsync(int id);
    Task<SickNoteDto?> FetchByExtIdAsync(string extId);
    Task InsertAsync(SickNoteDto item);
    Task UpdateAsync(SickNoteDto item);
    /// <summary>
    /// Addresses the row by external id, unlike DeleteAsync and FetchAsync; the record state may be
    /// passed as null.
    /// </summary>
    Task UpdateEHealthStatesAsync(string extIdValue, EHealthSendState eHealthSendState, EHealthRecordState? eHealthRecordState);
}
