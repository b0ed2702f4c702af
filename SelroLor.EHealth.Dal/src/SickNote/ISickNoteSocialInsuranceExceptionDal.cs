/*
 * Declares async insert, delete and per-sick-note listing of social-insurance exception rows, with
 * no update or single fetch.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelroLor.EHealth.Dal.SickNote;

public interface ISickNoteSocialInsuranceExceptionDal
{
    Task DeleteAsync(int id);
    Task<List<SickNoteSocialInsuranceExceptionDto>> FetchForSickNoteAsync(int sickNoteId);
    Task InsertAsync(SickNoteSocialInsuranceExceptionDto item);
}
