/*
 * Declares async access to birth-grant rows, each addressed by exam id rather than its own id.
 */
using System.Threading.Tasks;

namespace SelroLor.EHealth.Dal.BirthGrant;

public interface IBirthGrantDal
{
    Task<BirthGrantDto> CreateNewForExamIdAsync(int examId);
    Task DeleteAsync(int examId);
    Task<BirthGrantDto?> FetchAsync(int examId);
    Task InsertAsync(BirthGrantDto item);
    Task UpdateAsync(BirthGrantDto item);
}
