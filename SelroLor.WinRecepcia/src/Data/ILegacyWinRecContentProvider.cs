/*
 * Internal contract for asynchronously reading patients, users, health professional profiles,
 * logins and the PZS profile over an IDbConnection; its query methods match those of IDataService.
 */
using SelroLor.WinRecepcia.Data.Interfaces;
using SelroLor.WinRecepcia.Fx;
using SelroLor.WinRecepcia.Model;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace SelroLor.WinRecepcia.Data
{
    internal interface ILegacyWinRecContentProvider
    {
        /// <summary>
        /// Unlike in IDataService, where Connection is get-only, here it also has a setter.
        /// </summary>
        IDbConnection Connection { get; set; }

        Task<IList<IPatient>> GetPatientsAsync();

        Task<IList<IPatient>> GetPatientsFromSearchAsync(string searchTerm, string fieldName, StringSearchType searchType);

        Task<IPatient> GetPatientAsync(long id);

        Task<IList<IUser>> GetUsersAsync();

        Task<IUser> GetUserAsync(long id);

        Task<IList<HealthProProfile>> GetHealthProProfilesAsync();

        Task<HealthProProfile> GetHealthProProfileAsync(long id);

        Task<IList<Mdb.Login>> GetLoginsAsync();

        Task<PzsProfile> GetPzsProfileAsync();
    }
}
