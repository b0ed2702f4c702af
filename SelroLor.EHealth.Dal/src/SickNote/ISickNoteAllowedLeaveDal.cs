/*
 * Declares async access to a sick note's allowed-leave rows, read singly by id or listed by the
 * owning sick-note id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelroLor.EHealth.Dal.SickNote;

public interface ISickNoteAllowedLeaveDal
{
    Task DeleteAsync(int id);
    Task<SickNoteAllowedLeaveDto?> FetchAsync(int id);
    Task<List<SickNoteAllowedLeaveDto>> FetchForSickNoteAsync(int sickNoteId);
    Task InsertAsync(SickNoteAllowedLeaveDto item);
    Task UpdateAsync(SickNoteAllowedLeaveDto item);
}
