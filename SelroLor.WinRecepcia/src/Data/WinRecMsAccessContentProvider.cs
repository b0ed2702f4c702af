/*
 * Reads patients, users, health professional profiles, logins and the provider record from a
 * legacy Access database through the inherited Connection. Dapper maps the columns onto model
 * classes because each column is aliased to a property name. Every query builds its SQL text,
 * takes the _thisLock monitor and runs on the one shared connection, so calls on the same instance
 * run one after another. The patient, user and profile methods do their work inside Task.Run. The
 * login and provider methods run synchronously and wrap the finished result in a completed task.
 */
using ServiceStack.OrmLite.Dapper;
using SelroLor.WinRecepcia.Data.Interfaces;
using SelroLor.WinRecepcia.Fx;
using SelroLor.WinRecepcia.Fx.Data.Providers;
using SelroLor.WinRecepcia.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SelroLor.WinRecepcia.Data.Mdb;
using NLog;
using System.Diagnostics;

namespace SelroLor.WinRecepcia.Data
{
    /// <summary>
    /// Poskytovatel pripojenia do databazy WinRec spred 2006
    /// </summary>
    public class WinRecMsAccessContentProvider : MsAccessContentProvider, ILegacyWinRecContentProvider
    {
        /// <summary>
        /// Lock object for every query on the shared Connection: patients, users, profiles, logins
        /// and the provider.
        /// </summary>
        private readonly object _thisLock = new object();

        /// <summary>
        /// Predvoleny konstruktor.
        /// </summary>
        public WinRecMsAccessContentProvider()
            : base()
        {
            // Only this constructor creates the logger; Logger is static, so an instance built
            // with the other constructor uses whatever an earlier instance set, or null, and every
            // call goes through Logger?.
            CreateLogger();
        }

        /// <summary>
        /// Passes the connection details straight to the base provider; unless the caller says
        /// otherwise, password and description are empty and the provider is active and not
        /// primary.
        /// </summary>
        public WinRecMsAccessContentProvider(long id,
            string abbreviation,
            string name,
            string databaseFullName,
            string password = "",
            string description = "",
            bool isActive = true,
            bool isPrimary = false
            )
            : base(id, abbreviation, name, databaseFullName, password, description, isActive, isPrimary)
        {
        }

        #region ILegacyWinRecContentProvider implementation

        /// <summary>
        /// Vrati zoznam vsetkych pacientov.
        /// </summary>
        /// <returns>zoznam pacientov</returns>
        public async Task<IList<IPatient>> GetPatientsAsync()
        {
            // Runs the blocking query on a thread pool thread so the caller is not held up;
            // ConfigureAwait(false) keeps this method's own continuation off the caller's context.
            return await Task.Run(() =>
            {
                // GetPatientFieldList starts with a space, so the text reads "SELECT
                // tbl_Pacienti.id_pacienta AS [Id], ..." without a separator here.
                var sql = "SELECT" + GetPatientFieldList() + " FROM tbl_Pacienti";
                // The same lock as the other queries that use the shared Connection.
                lock (_thisLock)
                {
                    IEnumerable<IPatient> qRet = null;
                    // Dapper fills Patient objects by matching the aliased column names to
                    // property names, and ToList copies the rows into the returned list while the
                    // lock is still held.
                    qRet = Connection.Query<Patient>(sql);                    
                    return qRet.ToList();
                }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Vrati pacientov, ktori vyhovuju zadanym kriteriam.
        /// </summary>
        /// <returns>zoznam pacientov</returns>
        public async Task<IList<IPatient>> GetPatientsFromSearchAsync(string searchTerm, string fieldName, StringSearchType searchType)
        {
            return await Task.Run(() =>
            {
                // Doubles every double quote so the term stays inside the double-quoted LIKE
                // literals, e.g. Jo"e becomes Jo""e; a null term is treated as empty, which gives
                // the pattern %% in each condition.
                var escapedTerm = (searchTerm ?? string.Empty).Replace("\"", "\"\"");
                // A row matches when the term occurs anywhere in the first name, last name, birth
                // number, home phone, mobile or email column.
                var sql = "SELECT" + GetPatientFieldList() + " FROM tbl_Pacienti WHERE " 
                    + "tbl_Pacienti.txt_meno LIKE \"%" + escapedTerm + "%\" OR " 
                    + "tbl_Pacienti.txt_Priezvisko LIKE \"%" + escapedTerm + "%\" OR "
                    + "tbl_Pacienti.txt_RodneCislo LIKE \"%" + escapedTerm + "%\" OR "
                    + "tbl_Pacienti.txt_TelefonDomov LIKE \"%" + escapedTerm + "%\" OR "
                    + "tbl_Pacienti.txt_TelefonMobil LIKE \"%" + escapedTerm + "%\" OR "
                    + "tbl_Pacienti.txt_Email LIKE \"%" + escapedTerm + "%\"";


                
                lock (_thisLock)
                {
                    IEnumerable<IPatient> qRet = null;
                    qRet = Connection.Query<Patient>(sql);
                    return qRet.ToList();
                }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Vrati pacienta podla id.
        /// </summary>
        /// <param name="id">id pacienta</param>
        /// <returns>pacient</returns>
        public async Task<IPatient> GetPatientAsync(long id)
        {
            return await Task.Run(() =>
            {
                // The long id is formatted straight into the WHERE clause, e.g. id 42 gives "
                // WHERE tbl_Pacienti.id_pacienta = 42".
                var sql = "SELECT" + GetPatientFieldList() + " FROM tbl_Pacienti" + string.Format(" WHERE tbl_Pacienti.id_pacienta = {0}", id);

                
                Patient qRet = null;
                try
                {
                    lock (_thisLock)
                    {                        
                        // Single throws when no row or more than one row matches; the catch below
                        // writes the message to the debug output, and the method then returns
                        // null.
                        qRet = Connection.Query<Patient>(sql).ToList().Single();
                    }

                    return qRet;
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(ex.Message);
                }

                // Reached only after an exception, while qRet is still null.
                return qRet;

            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Vrati zoznam poliek pacienta s prezyvkami pouzitymi v .Net aplikacii.
        /// </summary>
        /// <returns>zoznam poliek pacienta</returns>
        private string GetPatientFieldList()
        {
            // Each bracketed alias names the Patient property that Dapper fills, so renaming a
            // property requires the matching alias here to change as well.
            var ret = " tbl_Pacienti.id_pacienta AS [Id],"
                       + " tbl_Pacienti.txt_Priezvisko AS [LastName],"
                       + " tbl_Pacienti.txt_meno AS [FirstName],"
                       + " tbl_Pacienti.txt_RodneCislo AS [BirthNumber],"
                       + " tbl_Pacienti.txt_Ulica AS [Street],"
                       + " tbl_Pacienti.txt_Mesto AS [Town],"
                       + " tbl_Pacienti.txt_PSC AS [ZipCode],"
                       + " tbl_Pacienti.txt_pozn AS [Note],"
                       + " tbl_Pacienti.txt_Zamestanie AS [Occupation],"
                       + " tbl_Pacienti.txt_zam_adresa AS [EmployerAddress],"
                       + " tbl_Pacienti.txt_zam_psc AS [EmployerZipCode],"
                       + " tbl_Pacienti.txt_zam_mesto AS [EmployerTown],"
                       + " tbl_Pacienti.txt_kod_p AS [InsurerCode],"
                       + " tbl_Pacienti.nl_id_lekara AS [DoctorId],"
                       + " tbl_Pacienti.dat_DatumNarodenia AS [BirthDate],"
                       + " tbl_Pacienti.txt_TelefonDomov AS [HomePhone],"
                       + " tbl_Pacienti.txt_TelefonPraca AS [WorkPhone],"
                       + " tbl_Pacienti.txt_TelefonMobil AS [Mobile],"
                       + " tbl_Pacienti.txt_Email AS [Email],"
                       + " tbl_Pacienti.txt_Pohlavie AS [Sex],"
                       + " tbl_Pacienti.bol_kapitacia AS [IsOwnPatient]"
                       ;

            return ret;
        }

        /// <summary>
        /// Vrati zoznam uzivatelov systemu.
        /// </summary>
        /// <returns>zoznam uzivatelov</returns>
        public async Task<IList<IUser>> GetUsersAsync()
        {
            return await Task.Run(() =>
            {
                // Users are ordered by first name; ToList<IUser> below stores each User as IUser
                // while building the list.
                var sql = "SELECT " + GetUserSelectFieldNames() + " FROM tbl_user ORDER BY txt_meno";

                lock (_thisLock)
                {
                    var ret = (from r in Connection.Query<User>(sql)
                               select r).ToList<IUser>();

                    return ret;
                }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Vrati uzivatela systemu podla id.
        /// </summary>
        /// <returns>uzivatel</returns>
        public async Task<IUser> GetUserAsync(long id)
        {
            return await Task.Run(() =>
            {
                var sql = "SELECT " + GetUserSelectFieldNames() + string.Format(" FROM tbl_user WHERE id_user = {0}", id);

                lock (_thisLock)
                {
                    // QueryFirstOrDefault returns null when no user has this id, and it returns
                    // only the first row if several rows match.
                    var ret = Connection.QueryFirstOrDefault<User>(sql);

                    return ret;
                }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Vrati zoznam poliek obsahujuci id a meno uzivatela systemu.
        /// </summary>
        private static string GetUserSelectFieldNames()
        {
            // Besides the id and names, the Password alias makes Dapper fill User.Password from
            // txt_pwd.
            return " id_user AS [Id]" +
                   ", txt_priezv AS [LastName]" +
                   ", txt_Meno AS [FirstName]" +
                   ", txt_pwd AS [Password]";

        }

        /// <summary>
        /// Vrati zoznam hlasiacich sa osob.
        /// </summary>
        /// <returns>zoznam hlasiacich sa osob</returns>
        public async Task<IList<HealthProProfile>> GetHealthProProfilesAsync()
        {
            return await Task.Run(() =>
            {
                // Profiles are ordered by txt_popis, the column that becomes ShortName.
                var sql = "SELECT " + GetHealthProProfilesSelectFieldNames() + " FROM tbl_Profily ORDER BY txt_popis";

                lock (_thisLock)
                {
                    var ret = Connection.Query<HealthProProfile>(sql).ToList();

                    return ret;
                }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Vrati hlasiaci sa profil podla id.
        /// </summary>
        /// <returns>hlasiaci sa profil</returns>
        public async Task<HealthProProfile> GetHealthProProfileAsync(long id)
        {
            return await Task.Run(() =>
            {
                var sql = "SELECT " + GetHealthProProfilesSelectFieldNames() + string.Format(" FROM tbl_Profily WHERE id_profil = {0}", id);

                lock (_thisLock)
                {
                    // As with users, a missing id gives null rather than an exception.
                    var ret = Connection.QueryFirstOrDefault<HealthProProfile>(sql);

                    return ret;
                }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Vrati zoznam poliek obsahujuci detaily o hlasiacich sa profiloch.
        /// </summary>
        private static string GetHealthProProfilesSelectFieldNames()
        {
            // Each alias maps a column to a HealthProProfile property; the extra spaces are only
            // alignment and do not change the query.
            return " id_profil        AS [Id]," +
                   " nl_id_lekara     AS [UserId]," +
                   " txt_popis        AS [ShortName]," +
                   " bol_root         AS [IsRoot]," +
                   " bol_vykony       AS [IsForAction]," +
                   " txt_kod_new      AS [ACode]," +
                   " txt_kod_pzs      AS [PCode]," +
                   " txt_jruz_oupzs   AS [OupzsJruzId]," +
                   " txt_jruz_zpr     AS [ZPrJruzId]";
        }
        #endregion

        #region ILegacyWinRecContentProvider


        /// <summary>
        /// Reads every row of tbl_Login under the shared lock; any failure is logged with the
        /// method name and rethrown with throw, so callers still see the original exception and
        /// stack.
        /// </summary>
        private IList<Login> GetLogins()
        {
            // UserName and Password arrive in their stored form; the Login getters turn them into
            // plain text.
            var sel = "SELECT id_login AS [Id], txt_nazov AS [Name], txt_Flags AS [Flags], nl_id_owner AS [OwnerId], txt_user AS [UserName], txt_pswd AS [Password], txt_typ AS [Type] FROM tbl_Login";

            try
            {
                lock (_thisLock)
                {
                    var ret = (from r in Connection.Query<Login>(sel)
                               select r).ToList();

                    return ret;
                }
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "GetLogins");
                throw;
            }
        }

        /// <summary>
        /// Runs the query synchronously on the calling thread and returns an already completed
        /// task, so any exception is thrown by this call itself instead of being stored in the
        /// task.
        /// </summary>
        public Task<IList<Login>> GetLoginsAsync()
        {
            var ret = GetLogins();
            return Task.FromResult(ret);
        }

        

        /// <summary>
        /// Reads the single provider record; SingleOrDefault gives null for an empty table and
        /// throws when there is more than one row, and that exception is logged and rethrown.
        /// </summary>
        private PzsProfile GetPzsProfile()
        {
            try
            {
                var sel = "SELECT txt_ICO AS [Ico], txt_dodavatel AS [Name], txt_ulica AS [Street], txt_PSC AS [ZipCode], txt_mesto AS [Town] FROM tbl_Dodavatel";

                lock (_thisLock)
                {
                    var ret = (from r in Connection.Query<PzsProfile>(sel)
                               select r).SingleOrDefault();

                    return ret;
                }
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "GetPzsProfile");
                throw;
            }
        }

        /// <summary>
        /// Like GetLoginsAsync, this completes before returning and lets exceptions escape directly
        /// from the call.
        /// </summary>
        public Task<PzsProfile> GetPzsProfileAsync()
        {
            var ret = GetPzsProfile();
            return Task.FromResult(ret);
        }

        #endregion
        #region Logger
        /// <summary>
        /// Static, so all instances of this class share one logger, set by whichever
        /// default-constructed instance ran last.
        /// </summary>
        private static Logger Logger { get; set; }
        /// <summary>
        /// Vytvori instanciu loggera.
        /// </summary>
        private void CreateLogger()
        {
            try
            {
                // If this throws, Logger stays null, and the null-conditional calls above then
                // skip logging.
                Logger = LogManager.GetCurrentClassLogger();
            }
            catch (Exception)
            {
                // davame to do output consoly, pretoze este neni ten spravny log na vypisanie
                Debug.WriteLine("WinRecMsAccessContentProvider.CreateLogger(): Chyba pri vytvarani loggera.");
            }
        }
        #endregion
    }
}
