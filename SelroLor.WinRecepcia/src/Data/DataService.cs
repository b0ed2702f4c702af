/*
 * Picks and holds the active WinRec data source and passes reads on to it. SetLinkedDbPath
 * inspects the given path or ODBC string, sets the shared-database connection string and creates
 * the matching legacy content provider (PostgreSQL, MySQL or MS Access), then reloads the fixed
 * role list. The changing and changed messages bracket that switch. The Get...Async methods only
 * forward to that provider, so SetLinkedDbPath must have run before any of them is called.
 * SetLocalDataPath separately derives the SQLite connection string for the per-machine
 * WinRec.Local.sqlite file, and the static helpers build SQLite connection strings after adjusting
 * UNC paths.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using NLog;
using SelroLor.Utils.Database;
using SelroLor.WinRecepcia.Data.Interfaces;
using SelroLor.WinRecepcia.Data.Mdb;
using SelroLor.WinRecepcia.Model;
using SelroLor.WinRecepcia.Messages;
using SelroLor.WinRecepcia.Fx;
using SelroLor.WinRecepcia.Fx.Data;
using ConnectionStringSettings = System.Configuration.ConnectionStringSettings;
using Login = SelroLor.WinRecepcia.Data.Mdb.Login;

namespace SelroLor.WinRecepcia.Data
{
    /// <summary>
    /// Viacero RTSK databáz.
    /// </summary>
    public class DataService : IDataService
    {
        /// <summary>
        /// Set only by SetLinkedDbPath and null until then, so Connection returns null and each
        /// forwarding method below throws NullReferenceException.
        /// </summary>
        private ILegacyWinRecContentProvider LegacyContent { get; set; }

        private const string SharedDbConnectionStringKey = "SharedDb";
        
        public IDbConnection Connection => LegacyContent?.Connection;
        /// <summary>
        /// Each read creates a new GUID, so the changing and changed messages sent in one
        /// SetLinkedDbPath call carry different Ids.
        /// </summary>
        private string Id { get { return Guid.NewGuid().ToString(); } }

        /// <inheritdoc />
        public IList<Role> Roles { get; set; } = new List<Role>();

        /// <summary>
        /// Only creates the logger; no path is set, so LegacyContent, LocalDataConnectionString and
        /// SharedDbConnectionString all start out null.
        /// </summary>
        public DataService()
        {
            CreateLogger();
        }
        
        /// <summary>
        /// Bola zakladna databaza (nalinkovana m_path) prelinkovana na MySQL alebo Postgre SQL cez ODBC.
        /// </summary>
        public bool IsLinkedSomeSqlServer { get; private set; }

        /// <summary>
        /// Cesta k lokálnej NE datafile databáze (content data alebo uživateľské nastavenia a The Same).
        /// </summary>
        public string LocalDataPath { get; private set; }

        ///<inheritdoc/>
        public string LinkedDataPath
        {
            get
            {
                // Directory part of LinkedDbPath, e.g. C:\Data\winrec.mdb gives C:\Data, or null
                // when no path is set; the shared SQLite file is placed in this directory.
                return string.IsNullOrWhiteSpace(LinkedDbPath) ? null: Path.GetDirectoryName(LinkedDbPath);
            }
        }

        public string LinkedDbPath { get; private set; }

        /// <summary>
        /// Spojenie k lokálnej NE datafile databáze (content data alebo uživateľské nastavenia a The Same).
        /// </summary>
        public string LocalDataConnectionString { get; private set; }

        /// <summary>
        /// Spojenie k Shared databáze. Ak je prelinkovaný na ODBC, nastavuje sa v SetLinkedDbPath(connString).
        /// </summary>
        public string SharedDbConnectionString { get; private set; }
        public DbConnectionType SharedDbDialect { get; private set; }
        
        /// <summary>
        /// Builds a version 3 SQLite connection string for WinRec.Local.sqlite inside
        /// LocalDataPath, or returns null when LocalDataPath is null or whitespace.
        /// </summary>
        private string GetLocalDataConnectionString()
        {
            if (string.IsNullOrWhiteSpace(LocalDataPath))
                return null;

            var path = Path.Combine(LocalDataPath, "WinRec.Local.sqlite");
            path = FixSqliteNetLocationBug(path);
            Logger?.Trace("GetLocalDataConnectionString DatabaseFullName == " + path);
          
            var connectionStringBuilder = new SQLiteConnectionStringBuilder
            {
                DataSource = path,
                Version = 3 // the database version is currently 3
            };

            return connectionStringBuilder.ToString();
        }

        ///<inheritdoc/>
        public void SetLinkedDbPath(string linkedDbPath, DbConnectionType sharedDbDialect)
        {
            // Sent before any state changes, so it carries the path being replaced, which is null
            // on the first call.
            DatabaseChangingMessage.Send(LinkedDbPath, Id);
            
            // Decided from the text alone: a MySQL or PostgreSQL ODBC driver entry means a server
            // database, and anything else is treated as an MS Access file path.
            IsLinkedSomeSqlServer = IsMySqlOrPostgreSqlOdbcConnectionString(linkedDbPath);

            // If this throws, the changing message has already been sent and IsLinkedSomeSqlServer
            // already holds the new value, while LinkedDbPath and the provider stay as they were
            // and no changed message is sent.
            if (IsLinkedSomeSqlServer && sharedDbDialect == DbConnectionType.Sqlite)
            {
                throw new ArgumentException("Nepodporovaná kombinácia LinkedDbPath(MySQL) a SharedDb(SQLite).");
            }
            SharedDbDialect=sharedDbDialect;

            // SharedDbDialect and LinkedDbPath must both be set before the branches below, because
            // GetConnectionStringForSharedDb reads them.
            LinkedDbPath = linkedDbPath;
          
            if (IsLinkedSomeSqlServer)
            {
                // sharedDbDialect=Mysql  
                SharedDbConnectionString = PartlyConvertSomeSqlConnectionStringFromOdbc(linkedDbPath, sharedDbDialect);
                // This writes the converted string into the exe config under SharedDb, where
                // GetConnectionStringForSharedDb reads it back. The provider below is given the
                // string itself; a PostgreSQL ODBC driver gets the PostgreSQL provider.
                AddConnectionString(SharedDbConnectionString);
                LegacyContent = ConnectionStringEx.IsPostgreSqlOdbc(linkedDbPath)
                    ? (ILegacyWinRecContentProvider)new WinRecPostgreSqlContentProvider(1,"winrec", "Hlavná databáza WinRec", SharedDbConnectionString, "", true, true)
                    : new WinRecMySqlContentProvider(1,"winrec", "Hlavná databáza WinRec", SharedDbConnectionString, "", true, true);
            }
            else
            {
                // sharedDbDialect=SqLite     
                SharedDbConnectionString = GetConnectionStringForSharedDb("WinRec.Shared.sqlite");
                // A file path goes to the MS Access provider as is, while SharedDbConnectionString
                // points at WinRec.Shared.sqlite in the same directory when the dialect is Sqlite,
                // or at the saved SharedDb entry when it is MySql.
                LegacyContent=new WinRecMsAccessContentProvider(1,"winrec", "Hlavná databáza WinRec", LinkedDbPath, "", "", true, true);
            }

            // Runs after the provider swap and before the changed message, so
            // DatabaseChangedMessage listeners see the four roles in place.
            LoadRoles();

            DatabaseChangedMessage.Send(LinkedDbPath, Id);
        }
        
      
        ///<inheritdoc/>
        public void SetLocalDataPath(string value)
        {
            LocalDataPath = value;
            // Recomputed on each set so the connection string follows the path; a blank value
            // makes it null.
            LocalDataConnectionString = GetLocalDataConnectionString();
        }
        public static bool IsMySqlOrPostgreSqlOdbcConnectionString(string linkedDbPath)
        {
            // Spaces are stripped first, so DRIVER = {MySQL ODBC Driver} still matches
            // DRIVER={MySQL. The match is case-sensitive, and a null argument throws.
            var connectionString = linkedDbPath.Replace(" ", "");
            return connectionString.Contains("DRIVER={MySQL") || connectionString.Contains("DRIVER={PostgreSQL");
        }
       
        /// <summary>
        /// Replaces the SharedDb entry in the executable's config file. Remove then Add keeps a
        /// single entry, Save writes it to disk, and RefreshSection drops the cached section so the
        /// lookup in GetConnectionStringForSharedDb sees the new value in this process.
        /// </summary>
        private static void AddConnectionString(string connectionString)
        {
            // Get the top level configuration
            var configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            //Get a connection strings section (in order to reuse the object)
            var connectionStringsSection = configuration.ConnectionStrings.ConnectionStrings;

            //Remove the existing connection string
            connectionStringsSection.Remove(SharedDbConnectionStringKey);

            //Add the new one
            connectionStringsSection.Add(new ConnectionStringSettings(SharedDbConnectionStringKey, connectionString));

            //Apply the changes
            configuration.Save(ConfigurationSaveMode.Modified);
            
            //Refresh the connectionStrings section
            ConfigurationManager.RefreshSection("connectionStrings");
        }
        
        ///<inheritdoc/>
        public async Task<IList<IPatient>> GetPatientsAsync()
        {
            // Like every forwarding method here, this goes to whichever provider the latest
            // SetLinkedDbPath created.
            return await LegacyContent.GetPatientsAsync().ConfigureAwait(false);
        }

        ///<inheritdoc/>
        public async Task<IList<IPatient>> GetPatientsFromSearchAsync(string searchTerm, string fieldName, StringSearchType searchType)
        {
            return await LegacyContent.GetPatientsFromSearchAsync(searchTerm,fieldName,searchType).ConfigureAwait(false);
        }

        ///<inheritdoc/>
        public async Task<IPatient> GetPatientAsync(long id)
        {
            return await LegacyContent.GetPatientAsync(id).ConfigureAwait(false);
        }
       
        ///<inheritdoc/>
        public async Task<IList<HealthProProfile>> GetHealthProProfilesAsync()
        {
            return await LegacyContent.GetHealthProProfilesAsync().ConfigureAwait(false);
        }
   
        ///<inheritdoc/>
        public async Task<HealthProProfile> GetHealthProProfileAsync(long id)
        {
            return await LegacyContent.GetHealthProProfileAsync(id).ConfigureAwait(false);
        }
        
        ///<inheritdoc/>
        public async Task<IList<IUser>> GetUsersAsync()
        {
            return await LegacyContent.GetUsersAsync().ConfigureAwait(false);
        }
        
        ///<inheritdoc/>
        public async Task<IUser> GetUserAsync(long id)
        {
            return await LegacyContent.GetUserAsync(id).ConfigureAwait(false);
        }

        ///<inheritdoc/>
        public async Task<IList<Login>> GetLoginsAsync()
        {
            return await LegacyContent.GetLoginsAsync().ConfigureAwait(false);
        }
        
        ///<inheritdoc/>
        public async Task<PzsProfile> GetPzsProfileAsync()
        {
            return await LegacyContent.GetPzsProfileAsync().ConfigureAwait(false);
        }
        /// <summary>
        /// Returns null with no linked path. For MySql it reads the SharedDb entry saved by
        /// AddConnectionString, throwing NullReferenceException if that entry is absent; for Sqlite
        /// it builds a path next to the linked database; any other dialect gives null.
        /// </summary>
        public string GetConnectionStringForSharedDb(string justDbFileName)
        {
            if (string.IsNullOrWhiteSpace(LinkedDbPath))
                return null;

            if (SharedDbDialect == DbConnectionType.MySql)
                return ConfigurationManager.ConnectionStrings[SharedDbConnectionStringKey].ConnectionString;
            if (SharedDbDialect == DbConnectionType.Sqlite)
                return GetSqliteConnectionStringInLinkedDbPath(justDbFileName);

            return null;
        }

        /// <inheritdoc />
        public string GetSqliteConnectionStringInLinkedDbPath(string justDbFileName)
        {
            if (string.IsNullOrWhiteSpace(LinkedDbPath))
                return null;

            // E.g. LinkedDbPath C:\Data\winrec.mdb and WinRec.Shared.sqlite give a data source of
            // C:\Data\WinRec.Shared.sqlite.
            return GetSqliteConnectionString(Path.Combine(LinkedDataPath, justDbFileName));
        }

        public static string GetSqliteConnectionString(string fullDbName)
        {
            // eng: https://system.data.sqlite.org/wiki/UserDocumentation
            // "...There is a bug in How SQLite works that causes it to fail to write to a Database on a network share.
            // To get around this problem, Use'\\machinename\sharename' instead of Mapped drive letters..."
            fullDbName = FixSqliteNetLocationBug(fullDbName);
            
            // Logger is static but assigned in the constructor, so this static method logs only
            // once some DataService instance exists.
            Logger?.Trace("GetSqliteConnectionString DataSource == " + fullDbName);

            var connectionStringBuilder = new SQLiteConnectionStringBuilder
            {
                DataSource = fullDbName,
                Version = 3 // WinRec database version is currently 3
            };

            return connectionStringBuilder.ToString();
        }
        
        private static string PartlyConvertSomeSqlConnectionStringFromOdbc(string maybeOdbcConnectionString, DbConnectionType sharedDbDialect)
        {
            try
            {
                var valueBuilder = ConnectionStringEx.FromOdbc(maybeOdbcConnectionString, sharedDbDialect,
                    out var removedKeys);

                if (!string.IsNullOrWhiteSpace(removedKeys))
                {
                    Logger?.Warn("PartlyConvertSomeSqlConnectionStringFromOdbc Removed connection string keys: " +
                        removedKeys);
                }

                return valueBuilder;
            }
            catch (Exception e)
            {
                // Logged and rethrown unchanged, so SetLinkedDbPath stops with LinkedDbPath and
                // SharedDbDialect already updated, the previous provider still in place and no
                // changed message sent.
                Logger?.Error(e, "PartlyConvertSomeSqlConnectionStringFromOdbc");
                throw;
            }
        }

        public static string FixSqliteNetLocationBug(string dbFullName)
        {
            // A name starting with two backslashes gets two more, e.g. \\server\share\a.sqlite
            // becomes \\\\server\share\a.sqlite. A name already starting with four is kept,
            // drive-letter paths pass through unchanged, and a null name throws.
            if (dbFullName.StartsWith(@"\\\\"))
            {
                // Return without changes.
            }
            else if (dbFullName.StartsWith(@"\\"))
            {
                // Throw in my escape character.
                dbFullName = $"{@"\\"}{dbFullName}";
            }

            return dbFullName;
        }

        private void LoadRoles()
        {
            // Clears and refills the list in place rather than replacing it, so any holder of the
            // Roles reference sees the same four fixed roles after each database switch.
            Roles.Clear();

            Roles.Add(new Role(1, "lekár", RoleType.Doctor));
            Roles.Add(new Role(2, "sestra", RoleType.Sister));
            Roles.Add(new Role(3, "zastupujúci lekár", RoleType.SupplyingDoctor));
            Roles.Add(new Role(4, "zastupujúca sestra", RoleType.SupplyingSister));
        }
        
        /// <summary>
        /// Shared by the static helpers; each use is null-conditional, so logging is skipped if
        /// creation failed.
        /// </summary>
        private static Logger Logger { get; set; }
        private void CreateLogger()
        {
            try
            {
                // On failure only a debug message is written, and Logger keeps its previous value.
                Logger = LogManager.GetCurrentClassLogger();
            }
            catch (Exception)
            {
                Debug.WriteLine($"{nameof(DataService)}.{nameof(CreateLogger)}(): Chyba pri vytvarani loggera.");
            }
        }
    }
}
