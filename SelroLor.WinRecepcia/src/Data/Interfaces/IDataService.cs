using SelroLor.Utils.Database;
using SelroLor.WinRecepcia.Fx;
using SelroLor.WinRecepcia.Model;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace SelroLor.WinRecepcia.Data.Interfaces
{
    /// <summary>
	/// Předpis pro objekt nesoucí datová data objektu
	/// </summary>
    public interface IDataService
    {
        /// <summary>
        /// Databázové spojenie.
        /// </summary>
		IDbConnection Connection { get; }

        /// <summary>
        /// Nastavuje path pre databazovy subor, ktory sa pripoji do instancie.
        /// </summary>
        /// <param name="linkedDbPath">Nová cesta k súboru.</param>
        void SetLinkedDbPath(string linkedDbPath, DbConnectionType sharedDbDialect);

        /// <summary>
        /// The async queries each return either one record by id or the full list.
        /// </summary>
        Task<IList<IPatient>> GetPatientsAsync();

        /// <summary>
        /// fieldName names the column to search, and searchType selects how the term is matched:
        /// equals, begins with, ends with or contains.
        /// </summary>
        Task<IList<IPatient>> GetPatientsFromSearchAsync(string searchTerm, string fieldName, StringSearchType searchType);

        Task<IPatient> GetPatientAsync(long id);

        Task<IList<HealthProProfile>> GetHealthProProfilesAsync();

        Task<HealthProProfile> GetHealthProProfileAsync(long id);

        Task<IList<IUser>> GetUsersAsync();

        Task<IUser> GetUserAsync(long id);

        Task<IList<Mdb.Login>> GetLoginsAsync();

        Task<PzsProfile> GetPzsProfileAsync();
    }
}
