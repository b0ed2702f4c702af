/*
 * Reads WinRec patients, health-professional profiles, users, logins and the provider record from
 * a MySQL database. The constructor creates an OrmLite connection factory and one shared, unopened
 * Connection. GetPatientsAsync, GetUsersAsync and GetUserAsync take the AsyncLock asynchronously
 * and open a fresh connection for each call. The search, single-patient and profile methods run
 * Dapper on the shared Connection inside Task.Run under a lock statement. Logins and the provider
 * profile are read synchronously and wrapped in completed tasks; some methods turn errors into
 * empty or null results, while others log and rethrow.
 */
using NLog;
using Nito.AsyncEx;
using ServiceStack.OrmLite;
using ServiceStack.OrmLite.Dapper;
using SelroLor.Utils.Database;
using SelroLor.WinRecepcia.Data.Interfaces;
using SelroLor.WinRecepcia.Data.Mdb;
using SelroLor.WinRecepcia.Fx;
using SelroLor.WinRecepcia.Fx.Data;
using SelroLor.WinRecepcia.Fx.Data.Providers;
using SelroLor.WinRecepcia.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;

namespace SelroLor.WinRecepcia.Data
{
    /// <summary>
    /// DataService creates this type for linked ODBC strings whose driver entry is MySQL.
    /// </summary>
    public class WinRecMySqlContentProvider: MySqlContentProvider, ILegacyWinRecContentProvider
    {
        /// <summary>
        /// This is an AsyncLock. Some methods await LockAsync on it, while others use the C# lock
        /// statement on the same object, and those two mechanisms do not exclude each other: the
        /// LockAsync methods open their own connection from Factory, the lock methods share Connection.
        /// </summary>
        private readonly AsyncLock _thisLock = new AsyncLock();

        /// <summary>
        /// Only this constructor assigns the static Logger, and it creates neither Factory nor
        /// Connection. Each log call uses ?., so a null Logger just skips logging.
        /// </summary>
        public WinRecMySqlContentProvider()
        {
            CreateLogger();
        }

        public WinRecMySqlContentProvider(long id, string abbreviation, string name, string connectionString,
            string description = "", bool isActive = true, bool isPrimary = false
        ) : base(id, abbreviation, name, connectionString, description, isActive, isPrimary)
        {
            // The connection string and dialect come from the MySqlContentProvider base; this
            // factory makes both the per-call connections and the shared Connection.
            Factory = new OrmLiteConnectionFactory(ConnectionString, DialectProvider);
            // Not opened here: Dapper opens and closes it around each query.
            Connection = Factory.CreateDbConnection();
        }
        public async Task<IList<IPatient>> GetPatientsAsync()
        {
            // GetPatientFieldList begins with a space, so the text reads "SELECT
            // tbl_Pacienti.id_pacienta AS Id, ...".
            string sql = "SELECT" + GetPatientFieldList() + " FROM tbl_Pacienti";

            // The lock only serializes this method with the other LockAsync callers. The
            // connection is opened for this call and disposed when the block ends, after all rows
            // are read.
            using (await _thisLock.LockAsync().ConfigureAwait(false))
            using (IDbConnection connection = await Factory.OpenDbConnectionAsync().ConfigureAwait(false))
            {
                var patients = await connection.QueryAsync<Patient>(sql)
                    .ConfigureAwait(false);
                return patients.ToList<IPatient>();
            }
        }

        ///<inheritdoc/>
        public async Task<IList<IPatient>> GetPatientsFromSearchAsync(string searchTerm, string fieldName, StringSearchType searchType)
        {
            return await Task.Run(() =>
            {
                // Every condition uses the one @Term parameter. E.g. searchTerm nov becomes %nov%
                // and matches when any of the six name, birth number, phone or e-mail columns
                // contains it; a null searchTerm gives %%, which matches every non-NULL value.
                string sql = "SELECT" + GetPatientFieldList() + " FROM tbl_Pacienti" +
                             " WHERE tbl_Pacienti.txt_meno LIKE @Term" +
                             " OR tbl_Pacienti.txt_Priezvisko LIKE @Term" +
                             " OR tbl_Pacienti.txt_RodneCislo LIKE @Term" +
                             " OR tbl_Pacienti.txt_TelefonDomov LIKE @Term" +
                             " OR tbl_Pacienti.txt_TelefonMobil LIKE @Term" +
                             " OR tbl_Pacienti.txt_Email LIKE @Term";

                // The same lock as the other queries that use the shared Connection.
                lock (_thisLock)
                {
                    IEnumerable<IPatient> patients = null;
                    // buffered: true makes Dapper read all rows before returning, so the shared
                    // Connection is finished with before the lock is released.
                    patients = Connection.Query<Patient>(sql, new { Term = "%" + searchTerm + "%" }, buffered: true);
                    return patients.ToList();
                }
            }).ConfigureAwait(false);
        }

        ///<inheritdoc/>
        public async Task<IPatient> GetPatientAsync(long id)
        {
            return await Task.Run(() =>
            {
                string whereAndParams = $@" WHERE tbl_Pacienti.id_pacienta = @Id";
                Patient patient = null;

                try
                {
                    lock (_thisLock)
                    {
                        // Single throws when the id matches no row or several, and the catch below
                        // turns that, or any database error, into a null result.
                        patient = Connection
                            .Query<Patient>("SELECT" + GetPatientFieldList() + " FROM tbl_Pacienti" + whereAndParams, new { Id = id })
                            .Single();
                    }

                    return patient;
                }
                catch (Exception ex)
                {
                    // Only written to debug output; nothing goes through Logger.
                    Debug.WriteLine(ex.Message);
                }

                return patient;
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Column aliases are the Patient property names, so Dapper maps them. The list starts
        /// with a space because callers concatenate it directly after "SELECT".
        /// </summary>
        internal static string GetPatientFieldList() =>
            " tbl_Pacienti.id_pacienta AS Id, tbl_Pacienti.txt_Priezvisko AS LastName, tbl_Pacienti.txt_meno AS FirstName, " +
            "tbl_Pacienti.txt_RodneCislo AS BirthNumber, tbl_Pacienti.txt_Ulica AS Street, tbl_Pacienti.txt_Mesto AS Town, " +
            "tbl_Pacienti.txt_PSC AS ZipCode, tbl_Pacienti.txt_pozn AS Note, tbl_Pacienti.txt_Zamestanie AS Occupation, " +
            "tbl_Pacienti.txt_zam_adresa AS EmployerAddress, tbl_Pacienti.txt_zam_psc AS EmployerZipCode, " +
            "tbl_Pacienti.txt_zam_mesto AS EmployerTown, tbl_Pacienti.txt_kod_p AS InsurerCode, " +
            "tbl_Pacienti.nl_id_lekara AS DoctorId, tbl_Pacienti.dat_DatumNarodenia AS BirthDate, " +
            "tbl_Pacienti.txt_TelefonDomov AS HomePhone, tbl_Pacienti.txt_TelefonPraca AS WorkPhone, " +
            "tbl_Pacienti.txt_TelefonMobil AS Mobile, tbl_Pacienti.txt_Email AS Email, " +
            "tbl_Pacienti.txt_Pohlavie AS Sex, tbl_Pacienti.bol_kapitacia AS IsOwnPatient";

        ///<inheritdoc/>
        public async Task<IList<HealthProProfile>> GetHealthProProfilesAsync()
        {
            return await Task.Run(() =>
            {
                // Profiles come back sorted by txt_popis, the column aliased as ShortName.
                var sql = "SELECT " + GetHealthProProfilesSelectFieldNames() + " FROM tbl_Profily ORDER BY txt_popis";
                lock (_thisLock)
                {
                   var profiles = Connection.Query<HealthProProfile>(sql).ToList();
                    return profiles;
                }
            }).ConfigureAwait(false);
        }
        
        ///<inheritdoc/>
        public async Task<HealthProProfile> GetHealthProProfileAsync(long id)
        {
            return await Task.Run(() =>
            {
                // The id is a long placed straight into the SQL text, e.g. 7 gives "... WHERE
                // id_profil = 7".
                var sql = "SELECT " + GetHealthProProfilesSelectFieldNames() + $" FROM tbl_Profily WHERE id_profil = {id}";

                lock (_thisLock)
                {
                    // QueryFirstOrDefault yields null when no profile has this id.
                    HealthProProfile profile = Connection.QueryFirstOrDefault<HealthProProfile>(sql);
                    return profile;
                }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// The aliases match HealthProProfile property names for Dapper mapping; the leading space
        /// is harmless after "SELECT ".
        /// </summary>
        internal static string GetHealthProProfilesSelectFieldNames() =>
            @" id_profil AS Id, nl_id_lekara AS UserId, txt_popis AS ShortName, bol_root AS IsRoot, bol_vykony AS IsForAction, txt_kod_new AS ACode, txt_kod_pzs AS PCode, txt_jruz_oupzs AS OupzsJruzId, txt_jruz_zpr AS ZPrJruzId";
        ///<inheritdoc/>
        public async Task<IList<IUser>> GetUsersAsync()
        {
            Logger?.Trace("GetUsersAsync BEGIN");
            try
            {
                using (await _thisLock.LockAsync().ConfigureAwait(false))
                using (IDbConnection connection = await Factory.OpenDbConnectionAsync().ConfigureAwait(false))
                {
                    // Table and column names come from OrmLite's mapping of User, and results are
                    // ordered by LastName.
                    SqlExpression<User> sqlExpression = connection.From<User>().OrderBy(x => x.LastName);
                    var result = await connection.SelectAsync(sqlExpression).ConfigureAwait(false);
                    return result.ToList<IUser>();
                }
            }
            catch (Exception e)
            {
                // Any failure is logged and returned as an empty list, so callers see the same
                // result for an error as for a database with no users.
                Logger?.Error(e, $"{nameof(GetUsersAsync)}");
                return new List<IUser>();
            }
            finally
            {
                Logger?.Trace("GetUsersAsync END");
            }
        }
        
        ///<inheritdoc/>
        public async Task<IUser> GetUserAsync(long id)
        {
            Logger?.Trace("GetUserAsync BEGIN");
            try
            {
                using (await _thisLock.LockAsync().ConfigureAwait(false))
                using (IDbConnection connection = await Factory.OpenDbConnectionAsync().ConfigureAwait(false))
                {
                    // SingleByIdAsync returns null when no user has this id, and errors also end
                    // up as null through the catch.
                    var result = await connection.SingleByIdAsync<User>(id).ConfigureAwait(false);
                    return result;
                }
            }
            catch (Exception e)
            {
                Logger?.Error(e, $"{nameof(GetUserAsync)}");
                return null;
            }
            finally
            {
                Logger?.Trace("GetUserAsync END");
            }
        }

        #region Mdb

        /// <summary>
        /// The aliases name the Login properties that Dapper fills when GetLogins runs this on the
        /// shared Connection.
        /// </summary>
        internal const string LoginsSql = "SELECT id_login AS Id, txt_nazov AS Name, " +
                               "txt_Flags AS Flags, " +
                               "nl_id_owner AS OwnerId, " +
                               "txt_user AS UserName, " +
                               "txt_pswd AS Password, " +
                               "txt_typ AS Type " +
                               "FROM tbl_Login";

        /// <summary>
        /// The aliases map tbl_Dodavatel columns onto PzsProfile properties.
        /// </summary>
        internal const string PzsProfileSql = "SELECT txt_ICO AS Ico, txt_dodavatel AS Name, txt_ulica AS Street, " +
                                               "txt_PSC AS ZipCode, txt_mesto AS Town " +
                                               "FROM tbl_Dodavatel";

        private IList<Login> GetLogins()
        {
            try
            {
                lock (_thisLock)
                {
                    var logins = Connection.Query<Login>(LoginsSql).ToList();
                    return logins;
                }
            }
            catch (Exception e)
            {
                Logger?.Error(e, $"{nameof(GetLogins)}");
                throw;
            }
        }

        ///<inheritdoc/>
        public Task<IList<Login>> GetLoginsAsync()
        {
            // Runs the query synchronously on the caller's thread and returns an already completed
            // task, so an exception from GetLogins is thrown by this call itself, not stored in
            // the task.
            var logins = GetLogins();
            return Task.FromResult(logins);
        }

        private PzsProfile GetPzsProfile()
        {
            try
            {
                lock (_thisLock)
                {
                    // SingleOrDefault gives null for an empty tbl_Dodavatel and throws when it
                    // holds more than one row; that exception is logged and rethrown.
                    var pzsProfile = Connection.Query<PzsProfile>(PzsProfileSql).SingleOrDefault();
                    return pzsProfile;
                }
            }
            catch (Exception e)
            {
                Logger?.Error(e, $"{nameof(GetPzsProfile)}");
                throw;
            }
        }

    
        public Task<PzsProfile> GetPzsProfileAsync()
        {
            // Same pattern as GetLoginsAsync: the read is synchronous, the task is already
            // completed, and exceptions are thrown directly.
            var pzsProfile = GetPzsProfile();
            return Task.FromResult(pzsProfile);
        }
        #endregion


        #region "Support"

        /// <summary>
        /// Static, so the logger set by one instance serves all of them; each use is
        /// null-conditional.
        /// </summary>
        private static Logger Logger { get; set; }
        private void CreateLogger()
        {
            try
            {
                Logger = LogManager.GetCurrentClassLogger();
            }
            catch (Exception)
            {
                Debug.WriteLine($"{nameof(WinRecMySqlContentProvider)}.{nameof(CreateLogger)}(): Chyba pri vytvarani loggera.");
            }
        }

        #endregion
    }
}
