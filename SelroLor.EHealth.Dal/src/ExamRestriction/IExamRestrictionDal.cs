/*
 * Declares async access to exam restrictions, fetched by own id, by exam id or by either external
 * id, with a nullable result for single lookups.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelroLor.EHealth.Dal.ExamRestriction;

public interface IExamRestrictionDal
{
    Task<ExamRestrictionDto> CreateNewForExamIdAsync(int examId);
    Task DeleteAsync(int id);
    Task<List<ExamRestrictionDto>> FetchAsync();
    Task<ExamRestrictionDto?> FetchAsync(int id);
    Task<ExamRestrictionDto?> FetchByExtIdValueAsync(string extIdValue);
    Task<ExamRestrictionDto?> FetchByExamExtIdValueAsync(string examExtIdValue);
    Task<ExamRestrictionDto?> FetchByExamIdAsync(int examId);
    Task InsertAsync(ExamRestrictionDto item);
    Task UpdateAsync(ExamRestrictionDto item);
    /// <summary>
    /// Takes the row id, its external id and both states; the send state is required, while the
    /// external id and record state may be null.
    /// </summary>
    Task UpdateEHealthStatesAsync(int id, string? extIdValue, EHealthSendState eHealthSendState, EHealthRecordState? eHealthRecordState, bool mustExist);
}
