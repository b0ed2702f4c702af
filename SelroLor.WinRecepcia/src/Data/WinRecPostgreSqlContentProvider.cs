/*
 * Reads patients, health professional profiles, users, logins and the PZS profile from the legacy
 * WinRec tables on PostgreSQL, building its SQL from field lists and statements kept on
 * WinRecMySqlContentProvider. Every public method first takes the instance's AsyncLock, so at most
 * one query per instance runs at a time. Some methods open a new connection from the OrmLite
 * factory for each call and dispose it afterwards, while the others run Dapper on the shared
 * Connection created in the constructor. The patient lookup, user list and user lookup turn
 * failures into null or an empty list, and the remaining methods let exceptions reach the caller.
 */
using NLog;
using Nito.AsyncEx;
using ServiceStack.OrmLite;
using ServiceStack.OrmLite.Dapper;
using SelroLor.WinRecepcia.Data.Interfaces;
using SelroLor.WinRecepcia.Fx;
using SelroLor.WinRecepcia.Fx.Data.Providers;
using SelroLor.WinRecepcia.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using Login = SelroLor.WinRecepcia.Data.Mdb.Login;

namespace SelroLor.WinRecepcia.Data
{
    /// <summary>
    /// The legacy WinRec database relinked to PostgreSQL over ODBC. Same queries as
    /// WinRecMySqlContentProvider; the patient search ignores case as MySQL does.
    /// </summary>
    public class WinRecPostgreSqlContentProvider : PostgreSqlContentProvider, ILegacyWinRecContentProvider
    {
        /// <summary>
        /// Held around every query, including those on the shared Connection, so two calls on one
        /// instance never use it at once.
        /// </summary>
        private readonly AsyncLock _thisLock = new AsyncLock();

        public WinRecPostgreSqlContentProvider(long id, string abbreviation, string name, string connectionString,
            string description = "", bool isActive = true, bool isPrimary = false
        ) : base(id, abbreviation, name, connectionString, description, isActive, isPrimary)
        {
            CreateLogger();
            // The factory uses the base class's connection string and dialect, and serves both the
            // per-call connections and the shared one.
            Factory = new OrmLiteConnectionFactory(ConnectionString, DialectProvider);
            // Not opened here: Dapper opens and closes it around each query.
            Connection = Factory.CreateDbConnection();
        }

        ///<inheritdoc/>
        public async Task<IList<IPatient>> GetPatientsAsync()
        {
            string sql = "SELECT" + WinRecMySqlContentProvider.GetPatientFieldList() + " FROM tbl_Pacienti";

            // The lock is taken before the connection is opened, so a waiting call holds no open
            // connection.
            using (await _thisLock.LockAsync().ConfigureAwait(false))
            using (IDbConnection connection = await Factory.OpenDbConnectionAsync().ConfigureAwait(false))
            {
                var patients = await connection.QueryAsync<Patient>(sql).ConfigureAwait(false);
                return patients.ToList<IPatient>();
            }
        }

        ///<inheritdoc/>
        public async Task<IList<IPatient>> GetPatientsFromSearchAsync(string searchTerm, string fieldName, StringSearchType searchType)
        {
            // ILIKE compares without regard to case, so "nov" matches "Novak" as well as "novak".
            string sql = "SELECT" + WinRecMySqlContentProvider.GetPatientFieldList() + " FROM tbl_Pacienti" +
                         " WHERE tbl_Pacienti.txt_meno ILIKE @Term" +
                         " OR tbl_Pacienti.txt_Priezvisko ILIKE @Term" +
                         " OR tbl_Pacienti.txt_RodneCislo ILIKE @Term" +
                         " OR tbl_Pacienti.txt_TelefonDomov ILIKE @Term" +
                         " OR tbl_Pacienti.txt_TelefonMobil ILIKE @Term" +
                         " OR tbl_Pacienti.txt_Email ILIKE @Term";

            using (await _thisLock.LockAsync().ConfigureAwait(false))
            {
                // The term is wrapped in % on both sides, so "nov" becomes "%nov%" and matches
                // anywhere in any listed column; a null term gives "%%", which matches every
                // non-null value.
                var patients = await Connection.QueryAsync<Patient>(sql, new { Term = "%" + searchTerm + "%" }).ConfigureAwait(false);
                return patients.ToList<IPatient>();
            }
        }

        ///<inheritdoc/>
        public async Task<IPatient> GetPatientAsync(long id)
        {
            string sql = "SELECT" + WinRecMySqlContentProvider.GetPatientFieldList() + " FROM tbl_Pacienti WHERE tbl_Pacienti.id_pacienta = @Id";
            try
            {
                using (await _thisLock.LockAsync().ConfigureAwait(false))
                {
                    // Single throws when the id matches no row or several rows; the catch below
                    // turns both cases into null.
                    return (await Connection.QueryAsync<Patient>(sql, new { Id = id }).ConfigureAwait(false)).Single();
                }
            }
            catch (Exception ex)
            {
                // The error goes only to the debug output, not to the NLog logger.
                Debug.WriteLine(ex.Message);
                return null;
            }
        }

        ///<inheritdoc/>
        public async Task<IList<HealthProProfile>> GetHealthProProfilesAsync()
        {
            var sql = "SELECT " + WinRecMySqlContentProvider.GetHealthProProfilesSelectFieldNames() + " FROM tbl_Profily ORDER BY txt_popis";
            using (await _thisLock.LockAsync().ConfigureAwait(false))
            {
                // Rows come back sorted by the txt_popis column.
                return (await Connection.QueryAsync<HealthProProfile>(sql).ConfigureAwait(false)).ToList();
            }
        }

        ///<inheritdoc/>
        public async Task<HealthProProfile> GetHealthProProfileAsync(long id)
        {
            var sql = "SELECT " + WinRecMySqlContentProvider.GetHealthProProfilesSelectFieldNames() + " FROM tbl_Profily WHERE id_profil = @Id";
            using (await _thisLock.LockAsync().ConfigureAwait(false))
            {
                // Gives the first matching row, or null when no profile has that id.
                return Connection.QueryFirstOrDefault<HealthProProfile>(sql, new { Id = id });
            }
        }

        ///<inheritdoc/>
        public async Task<IList<IUser>> GetUsersAsync()
        {
            try
            {
                using (await _thisLock.LockAsync().ConfigureAwait(false))
                using (IDbConnection connection = await Factory.OpenDbConnectionAsync().ConfigureAwait(false))
                {
                    // An OrmLite typed query on the User table, sorted by last name.
                    var result = await connection.SelectAsync(connection.From<User>().OrderBy(x => x.LastName)).ConfigureAwait(false);
                    return result.ToList<IUser>();
                }
            }
            catch (Exception e)
            {
                Logger?.Error(e, $"{nameof(GetUsersAsync)}");
                // An empty list is returned on failure as well, so callers get the same result for
                // an error and for an empty table.
                return new List<IUser>();
            }
        }

        ///<inheritdoc/>
        public async Task<IUser> GetUserAsync(long id)
        {
            try
            {
                using (await _thisLock.LockAsync().ConfigureAwait(false))
                using (IDbConnection connection = await Factory.OpenDbConnectionAsync().ConfigureAwait(false))
                {
                    // Any exception from the lookup is logged and turned into null below.
                    return await connection.SingleByIdAsync<User>(id).ConfigureAwait(false);
                }
            }
            catch (Exception e)
            {
                Logger?.Error(e, $"{nameof(GetUserAsync)}");
                return null;
            }
        }

        ///<inheritdoc/>
        public async Task<IList<Login>> GetLoginsAsync()
        {
            using (await _thisLock.LockAsync().ConfigureAwait(false))
            {
                return (await Connection.QueryAsync<Login>(WinRecMySqlContentProvider.LoginsSql).ConfigureAwait(false)).ToList();
            }
        }

        ///<inheritdoc/>
        public async Task<PzsProfile> GetPzsProfileAsync()
        {
            using (await _thisLock.LockAsync().ConfigureAwait(false))
            {
                // SingleOrDefault gives null for an empty table and throws when more than one row
                // is returned; that exception is not caught here.
                return (await Connection.QueryAsync<PzsProfile>(WinRecMySqlContentProvider.PzsProfileSql).ConfigureAwait(false)).SingleOrDefault();
            }
        }

        /// <summary>
        /// Static, so the constructor of each instance assigns it again, and stays null if creation
        /// fails, which is why each call uses Logger?.
        /// </summary>
        private static Logger Logger { get; set; }
        private void CreateLogger()
        {
            try
            {
                // If this throws, the failure is only written to the debug output and construction
                // continues.
                Logger = LogManager.GetCurrentClassLogger();
            }
            catch (Exception)
            {
                Debug.WriteLine($"{nameof(WinRecPostgreSqlContentProvider)}.{nameof(CreateLogger)}(): Chyba pri vytvarani loggera.");
            }
        }
    }
}
