/*
 * Loads and saves vaccination data. Items are loaded by integer id or by external id string, and
 * the three SaveAsync overloads are chosen by argument type. The two Update… methods change only
 * the send state and the remote record state of an item found by external id.
 */
using System.Threading.Tasks;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Ui.Model;
using SelroLor.EHealth.Ui.ViewModel.Ezko.PacientskySumar;

namespace SelroLor.EHealth.Ui.Data
{
    public interface IVaccinationDataProvider
    {
        Task<Vaccination> LoadAsync(int itemId);
        Task<LastVaccinationEntries> LoadLastEntriesAsync();
        Task<Vaccination> LoadByExtIdAsync(string extIdValue);
        Task SaveAsync(LastVaccinationEntries item);
        /// <summary>
        /// Only the Vaccination and VaccinationReaction overloads report success as a bool; the
        /// LastVaccinationEntries overload returns a plain Task.
        /// </summary>
        Task<bool> SaveAsync(Vaccination item);
        Task<bool> SaveAsync(VaccinationReaction item);

        /// <summary>
        /// Len aktualizuje <see cref="EHealthState"/>. Nezalamuje sa pri zlyhaní.
        /// </summary>
        /// <param name="recordState">Stav záznamu vo vzdialenom systéme (na strane servera).</param>
        Task<bool> UpdateVaccinationEHealthStateAsync(string extIdValue, EHealthSendState sendState, StavZaznamu recordState);
        /// <summary>
        /// Same contract as the vaccination update above, but for a reaction matched by its
        /// external id string.
        /// </summary>
        Task<bool> UpdateVaccinationReactionEHealthStateAsync(string extIdValue, EHealthSendState sendState, StavZaznamu recordState);
    }
}
