/*
 * Gives the UI one object for two kinds of data: coding-scheme lookups, which are passed on to the
 * EHealthClient or its coding-scheme data provider, and appointment records kept in a shared
 * database reached through an OrmLite connection factory. InitializeIsPzsSharedDbFactory must run
 * before any appointment method. It builds that factory for MySQL or SQLite, creates the
 * Appointment and AppointmentsRegistration tables if they are missing, and registers the same
 * connection source with EHealthDal. Each appointment method opens its own connection on a
 * thread-pool task, holds a named lock while it works, and closes the connection in a finally
 * block. Logging goes through a static NLog logger shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using ServiceStack.Data;
using ServiceStack.OrmLite;
using MySql.Data.MySqlClient;
using NLog;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Database;
using SelroLor.EHealth.Ui.Model;
using SelroLor.Utils;
using SelroLor.Utils.Database;

namespace SelroLor.EHealth.Ui.Data
{
    /// <summary>
    /// Praca s databazami.
    /// </summary>
    public class EHealthDatabase : IEHealthDatabase
    {
        /// <summary>
        /// Set only by the two dialect helpers and null until one of them succeeds. Every
        /// appointment method dereferences it without a null check, so initialization has to come
        /// first.
        /// </summary>
        private IDbConnectionFactory IsPzsSharedDbFactory { get; set; }

        /// <summary>
        /// FindHealthProfessionalConversionRowAsync calls this client directly. The other lookups
        /// go through CodingSchemeDataProvider, which yields null instead of throwing when the
        /// client itself is null.
        /// </summary>
        private EHealthClient Client { get; }

        /// <summary>
        /// Data provider.
        /// </summary>
        private IEHealthCodingSchemeDataProvider CodingSchemeDataProvider => Client?.CodingSchemeDataProvider;

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="client">EHealthClient.</param>
        public EHealthDatabase(EHealthClient client)
        {
            // The logger is created first so later steps can log. Because Logger is static, each
            // new instance reassigns the one logger that all instances share.
            CreateLogger();
            // The client is not checked for null. With a null client, every forwarded lookup ends
            // in a NullReferenceException when it dereferences the missing provider.
            Client = client;
        }

        /// <summary>
        /// Spusti inicializaciu pripojenia ku databaze objednani.
        /// </summary>
        /// <param name="connectionString">Connection string.</param>
        /// <param name="dbDialect">Databazovy dialekt.</param>
        public void InitializeIsPzsSharedDbFactory(string connectionString, DbConnectionType dbDialect)
        {
            // The BEGIN and END traces bracket the whole initialization, including the EHealthDal
            // registration.
            Logger?.Trace($"InitializeIsPzsSharedDbFactory BEGIN");

            // Only MySql and Sqlite are handled. Any other dialect only logs a warning and leaves
            // the factory as it was, so on a first call the registration below is skipped.
            if (dbDialect == DbConnectionType.MySql)
            {
                // The MySQL helper catches and logs its own errors, so control always returns here
                // and continues to the registration check.
                InitializeMySqlConnectionFactory(connectionString);
            }
            else if (dbDialect == DbConnectionType.Sqlite)
            {
                // The SQLite helper also swallows its errors, so the only sign of failure
                // afterwards is whether IsPzsSharedDbFactory was assigned.
                InitializeSqliteConnectionFactory(connectionString);
            }
            else
            {
                Logger?.Warn($"{nameof(InitializeIsPzsSharedDbFactory)} Neznamy DB dialekt: {dbDialect}.");
            }

            // The business objects' records (sick notes, restrictions, birth grants) live in the same database.
            if (IsPzsSharedDbFactory != null)
            {
                // Registration runs whenever a factory exists. This includes the case where table
                // creation failed after the factory had already been assigned, since the helpers
                // assign it before creating tables.
                try
                {
                    // The CreateDbConnection method group is passed, not an open connection, so
                    // EHealthDal receives a way to create connections from the same factory used
                    // here.
                    SelroLor.EHealth.Bl.DataAccess.EHealthDal.Register(IsPzsSharedDbFactory.CreateDbConnection);
                }
                catch (Exception ex)
                {
                    // A failed registration is logged and swallowed. The factory stays set, so the
                    // appointment methods in this class still work.
                    Logger?.Error(ex, nameof(InitializeIsPzsSharedDbFactory));
                }
            }

            Logger?.Trace($"InitializeIsPzsSharedDbFactory END");
        }

        /// <summary>
        /// Vytvorenie connection factory pri pouziti SQLite.
        /// </summary>
        /// <param name="connectionString">Connection string.</param>
        private void InitializeSqliteConnectionFactory(string connectionString)
        {
            // Any failure is logged and not rethrown, including a malformed connection string or a
            // file-system error. The caller gets no return value telling whether the factory was
            // built.
            try
            {
                // Pripadne vytvori subor databazy.
                var csb = new SQLiteConnectionStringBuilder(connectionString);
                // The database file is created here, before OrmLite opens any connection to it.
                EnsureIsPzsSharedDbExists(csb);

                // Assigned only after the file step, so if the builder or
                // EnsureIsPzsSharedDbExists throws, the factory is not replaced.
                IsPzsSharedDbFactory = new OrmLiteConnectionFactory(connectionString, SqliteDialect.Provider);
                // The lock name is the file name without folder or extension. A DataSource of
                // C:\app\shared.db gives "shared", so files with the same name in different
                // folders get the same lock name.
                var trueDatabaseName = Path.GetFileNameWithoutExtension(csb.DataSource);
                // Table creation rethrows its errors, so they land in the catch below with the
                // factory already assigned.
                CreateMissingTablesInIsPzsSharedDb(trueDatabaseName);
            }
            catch (Exception ex)
            {
                // Logged under this helper's name after CreateMissingTablesInIsPzsSharedDb has
                // already logged the same exception under its own name.
                Logger?.Error(ex, nameof(InitializeSqliteConnectionFactory));
            }
        }

        /// <summary>
        /// Pripadne vytvori subor databazy pri SQlite.
        /// </summary>
        /// <param name="csb">Connection string builder.</param>
        private void EnsureIsPzsSharedDbExists(SQLiteConnectionStringBuilder csb)
        {
            Logger?.Trace($"EnsureIsPzsSharedDbExists BEGIN");

            // The existence check keeps CreateFile from ever being called on a database file that
            // is already there.
            if (!File.Exists(csb.DataSource))
            {
                // For a bare name such as shared.db, GetDirectoryName returns an empty string.
                var dirName = Path.GetDirectoryName(csb.DataSource);
                // When the DataSource has no directory part, neither the folder nor the file is
                // created here.
                if (!string.IsNullOrWhiteSpace(dirName))
                {
                    // CreateDirectory also creates missing parent folders and does nothing if the
                    // folder already exists.
                    Directory.CreateDirectory(dirName);
                    // CreateFile produces an empty SQLite file. The tables are added later by
                    // CreateMissingTablesInIsPzsSharedDb.
                    SQLiteConnection.CreateFile(csb.DataSource);
                }
            }

            Logger?.Trace($"EnsureIsPzsSharedDbExists END");
        }

        /// <summary>
        /// Vytvorenie connection factory pri pouziti MySql.
        /// </summary>
        /// <param name="connectionString">Connection string.</param>
        private void InitializeMySqlConnectionFactory(string connectionString)
        {
            // As with SQLite, errors are logged and not rethrown. Here the factory is assigned
            // first, so any later failure in this block still leaves it set.
            try
            {
                IsPzsSharedDbFactory = new OrmLiteConnectionFactory(connectionString, MySqlDialect.Provider);
                // The builder is used only to read Server and Database for the lock name. A
                // connection string it cannot parse throws here, after the factory was assigned.
                var csb = new MySqlConnectionStringBuilder(connectionString);
                // Server and database form the lock name. Server db1 with database orders gives
                // "db1_orders", so every instance configured for that pair uses the same name.
                var trueDatabaseName = $"{csb.Server}_{csb.Database}";
                // The tables are created through the factory assigned just above, so a bad server
                // address first shows up as an error here.
                CreateMissingTablesInIsPzsSharedDb(trueDatabaseName);
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, nameof(InitializeMySqlConnectionFactory));
            }
        }

        /// <summary>
        /// Pripadne vytvori tabulky v nasej databaze objednani.
        /// </summary>
        /// <param name="lockName">Meno zamku.</param>
        private void CreateMissingTablesInIsPzsSharedDb(string lockName)
        {
            // Called from both dialect helpers, and only after IsPzsSharedDbFactory has been
            // assigned, which the first line below relies on.
            Logger?.Trace($"CreateMissingTablesInIsPzsSharedDb BEGIN");

            // Each call builds its own connection. The using block disposes it after the explicit
            // Close in finally.
            using (var db = IsPzsSharedDbFactory.CreateDbConnection())
            {
                // The object returned for lockName is held with a Monitor lock for the whole
                // creation step. A Monitor lock acts only within this process, not across
                // processes sharing the database.
                lock (SynchronizedLockingContext.AcquireNamedLock(lockName))
                {
                    try
                    {
                        // Open is inside the try, so a connection failure is logged and rethrown
                        // like a table error.
                        db.Open();
                        // CreateTableIfNotExists leaves an existing table as it is. Running this
                        // at every start keeps stored appointments.
                        db.CreateTableIfNotExists<Appointment>();
                        db.CreateTableIfNotExists<AppointmentsRegistration>();
                    }
                    catch (Exception ex)
                    {
                        // Unlike most data methods, this rethrows. The calling initializer
                        // therefore sees the error and logs it again under its own name.
                        Logger?.Error(ex, nameof(CreateMissingTablesInIsPzsSharedDb));
                        Logger?.Trace($"CreateMissingTablesInIsPzsSharedDb THROW");
                        throw;
                    }
                    finally
                    {
                        // Close runs on success and on failure before the lock is released,
                        // because the finally block sits inside the lock statement.
                        db.Close();
                    }
                }
            }

            // This END trace is reached only on success. On failure the THROW trace above is the
            // last entry from this method.
            Logger?.Trace($"CreateMissingTablesInIsPzsSharedDb END");
        }

        #region Metody implementujuce interface IEHealthCodingSchemeDataProvider
        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.FindHealthProfessionalConversionRowAsync"/>
        public async Task<CodingSchemeConversion> FindHealthProfessionalConversionRowAsync(JruzEntity healthProfessional, JruzCodingSchemeEntry specialization,
            bool forceSpecialization = true, bool ignoreSpecializationVersion = true) => await Client.FindHealthProfessionalConversionRowAsync(healthProfessional,
                specialization, forceSpecialization, ignoreSpecializationVersion);

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.GetConversionRowAsync"/>
        public async Task<CodingSchemeConversion> GetConversionRowAsync(JruzCodingSchemeEntry jruzCodingSchemeEntry) => await CodingSchemeDataProvider.GetConversionRowAsync(jruzCodingSchemeEntry);

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.GetConversionRowAsync"/>
        public async Task<CodingSchemeConversion> GetConversionRowAsync(JruzEntity jruzEntity) => await CodingSchemeDataProvider.GetConversionRowAsync(jruzEntity);

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.GetConversionRowAsync"/>
        public async Task<CodingSchemeConversion> GetConversionRowAsync(JruzType jruzType, string isPzsId, int version = 0) => await CodingSchemeDataProvider.GetConversionRowAsync(jruzType, isPzsId, version);

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.GetConversionRowAsync"/>
        public async Task<CodingSchemeConversion> GetConversionRowAsync(string oidConstant, string isPzsId, int version = 0) => await CodingSchemeDataProvider.GetConversionRowAsync(oidConstant, isPzsId, version);

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.GetConversionRowsAsync"/>
        public async Task<IList<CodingSchemeConversion>> GetConversionRowsAsync(JruzCodingSchemeEntry jruzCodingSchemeEntry) => await CodingSchemeDataProvider.GetConversionRowsAsync(jruzCodingSchemeEntry);

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.GetConversionRowsAsync"/>
        public async Task<IList<CodingSchemeConversion>> GetConversionRowsAsync(JruzEntity jruz) => await CodingSchemeDataProvider.GetConversionRowsAsync(jruz);

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.GetOupzsJruzEntityAsync"/>
        public async Task<JruzEntity?> GetOupzsJruzEntityAsync(string oupzsPCode) => await CodingSchemeDataProvider.GetOupzsJruzEntityAsync(oupzsPCode);

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.GetJruzCodingSchemeAsync"/>
        public async Task<IList<JruzCodingSchemeEntry>> GetJruzCodingSchemeAsync(string oid) => await CodingSchemeDataProvider.GetJruzCodingSchemeAsync(oid, 0);

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.GetJruzCodingSchemeEntryAsync(SelroLor.EHealth.Client.JruzType,string,System.Nullable{int})"/>
        public async Task<JruzCodingSchemeEntry?> GetJruzCodingSchemeEntryAsync(JruzType jruzType, string isPzsId, int? version = null) => await CodingSchemeDataProvider.GetJruzCodingSchemeEntryAsync(jruzType, isPzsId, version);

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.GetJruzCodingSchemeEntryAsync(string,string,System.Nullable{int})"/>
        public async Task<JruzCodingSchemeEntry?> GetJruzCodingSchemeEntryAsync(string oid, string isPzsId, int? version = null) => await CodingSchemeDataProvider.GetJruzCodingSchemeEntryAsync(oid, isPzsId, version);

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.GetJruzCodingSchemeEntryByValueAsync(SelroLor.EHealth.Client.JruzType,string,System.Nullable{int})"/>
        public async Task<JruzCodingSchemeEntry?> GetJruzCodingSchemeEntryByValueAsync(JruzType jruzType, string value, int? version = null) => await CodingSchemeDataProvider.GetJruzCodingSchemeEntryByValueAsync(jruzType, value, version);

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.GetJruzCodingSchemeEntryByValueAsync(string,string,System.Nullable{int})"/>
        public async Task<JruzCodingSchemeEntry?> GetJruzCodingSchemeEntryByValueAsync(string oid, string value, int? version = null) => await CodingSchemeDataProvider.GetJruzCodingSchemeEntryByValueAsync(oid, value, version);

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.GetJruzEntitiesAsync"/>
        public async Task<IList<JruzEntity>> GetJruzEntitiesAsync(string oid) => await CodingSchemeDataProvider.GetJruzEntitiesAsync(oid);

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.GetJruzEntityAsync(SelroLor.EHealth.Client.JruzType,string)"/>
        public async Task<JruzEntity?> GetJruzEntityAsync(JruzType jruzType, string isPzsId) => await CodingSchemeDataProvider.GetJruzEntityAsync(jruzType, isPzsId);

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.GetJruzEntityAsync(string,string)"/>
        public async Task<JruzEntity?> GetJruzEntityAsync(string oid, string isPzsId) => await CodingSchemeDataProvider.GetJruzEntityAsync(oid, isPzsId);

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.GetIsPzsIdAsync(SelroLor.EHealth.Api.JruzCodingSchemeEntry,bool)"/>
        public async Task<string> GetIsPzsIdAsync(JruzCodingSchemeEntry jruz, bool ignoreVersion) => await CodingSchemeDataProvider.GetIsPzsIdAsync(jruz, ignoreVersion);

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.GetIsPzsIdAsync(SelroLor.EHealth.Api.JruzEntity)"/>
        public async Task<string> GetIsPzsIdAsync(JruzEntity jruz) => await CodingSchemeDataProvider.GetIsPzsIdAsync(jruz);


        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.GetIsPzsIdsAsync(SelroLor.EHealth.Api.JruzEntity)"/>
        public async Task<IList<string>> GetIsPzsIdsAsync(JruzEntity jruz) => await CodingSchemeDataProvider.GetIsPzsIdsAsync(jruz);

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.GetMaxCodingSchemeVersionAsync(SelroLor.EHealth.Client.JruzType,bool)"/>
        public async Task<int> GetMaxCodingSchemeVersionAsync(JruzType jruzType, bool validOnly = true) => await CodingSchemeDataProvider.GetMaxCodingSchemeVersionAsync(jruzType, validOnly);

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.GetMaxCodingSchemeVersionAsync(string,bool)"/>
        public async Task<int> GetMaxCodingSchemeVersionAsync(string oid, bool validOnly = true) => await CodingSchemeDataProvider.GetMaxCodingSchemeVersionAsync(oid, validOnly);

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.GetZPrJruzEntityAsync"/>
        public async Task<JruzEntity?> GetZPrJruzEntityAsync(string zprACode) => await CodingSchemeDataProvider.GetZPrJruzEntityAsync(zprACode);
        #endregion

        #region Metody implementujuce interface IEHealthCodingSchemeDataProviderEx
        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.GetJruzCodingSchemeAsync"/>
        public async Task<IList<JruzCodingSchemeEntry>> GetJruzCodingSchemeAsync(JruzType jruzType, int version = 0) => await CodingSchemeDataProvider.GetJruzCodingSchemeAsync(jruzType, version);

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.GetJruzCodingSchemeAsync"/>
        public async Task<IList<JruzCodingSchemeEntry>> GetJruzCodingSchemeAsync(string oid, int version = 0) => await CodingSchemeDataProvider.GetJruzCodingSchemeAsync(oid, version);

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.DajKontaktyTypyKontaktovAsync"/>
        public async Task<IList<JruzCodingSchemeEntry>> DajKontaktyTypyKontaktovAsync()
        {
            // DevTestDelayDbLoadAsync uses its default of zero milliseconds, so this await
            // completes at once. Changing that default would delay every Daj lookup alike.
            await DevTestDelayDbLoadAsync();
            // A one-argument call binds to the GetJruzCodingSchemeAsync(string) overload, not the
            // one with an optional version, because C# prefers a candidate that needs no defaulted
            // arguments. Both reach the provider with version 0.
            return await GetJruzCodingSchemeAsync("1.3.158.00165387.100.10.54");
        }

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.DajKontaktyPohlavieAsync"/>
        public async Task<IList<JruzCodingSchemeEntry>> DajKontaktyPohlavieAsync()
        {
            // Same pattern as the other fixed-code lookups: the delay helper, then the
            // one-argument overload with this method's code string.
            await DevTestDelayDbLoadAsync();
            return await GetJruzCodingSchemeAsync("1.3.158.00165387.100.10.55");
        }

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.DajKrajeAsync"/>
        public async Task<IList<JruzCodingSchemeEntry>> DajKrajeAsync()
        {
            await DevTestDelayDbLoadAsync();
            return await GetJruzCodingSchemeAsync("1.3.158.00165387.100.10.43");
        }

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.DajKrajinyAsync"/>
        public async Task<IList<JruzCodingSchemeEntry>> DajKrajinyAsync()
        {
            await DevTestDelayDbLoadAsync();
            return await GetJruzCodingSchemeAsync("1.3.158.00165387.100.10.51");
        }

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.DajOdborneZameraniaVZariadeniAsync"/>
        public async Task<IList<JruzCodingSchemeEntry>> DajOdborneZameraniaVZariadeniAsync()
        {
            await DevTestDelayDbLoadAsync();
            return await GetJruzCodingSchemeAsync("1.3.158.00165387.100.10.39");
        }

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.DajZdravotnickeOdbornostiAsync"/>
        public async Task<IList<JruzCodingSchemeEntry>> DajZdravotnickeOdbornostiAsync()
        {
            await DevTestDelayDbLoadAsync();
            return await GetJruzCodingSchemeAsync("1.3.158.00165387.100.10.34");
        }

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.DajObceAsync"/>
        public async Task<IList<JruzCodingSchemeEntry>> DajObceAsync()
        {
            await DevTestDelayDbLoadAsync();
            return await GetJruzCodingSchemeAsync("1.3.158.00165387.100.10.45");
        }

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.DajOkresyAsync"/>
        public async Task<IList<JruzCodingSchemeEntry>> DajOkresyAsync()
        {
            await DevTestDelayDbLoadAsync();
            return await GetJruzCodingSchemeAsync("1.3.158.00165387.100.10.44");
        }

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.DajPscAsync"/>
        public async Task<IList<JruzCodingSchemeEntry>> DajPscAsync()
        {
            await DevTestDelayDbLoadAsync();
            return await GetJruzCodingSchemeAsync("1.3.158.00165387.100.10.150");
        }

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.DajTypyAdresyAsync"/>
        public async Task<IList<JruzCodingSchemeEntry>> DajTypyAdresyAsync()
        {
            await DevTestDelayDbLoadAsync();
            return await GetJruzCodingSchemeAsync("1.3.158.00165387.100.10.75");
        }

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.DajMeracieJednotkyAsync"/>
        public async Task<IList<JruzCodingSchemeEntry>> DajMeracieJednotkyAsync()
        {
            await DevTestDelayDbLoadAsync();
            return await GetJruzCodingSchemeAsync("1.3.158.00165387.100.10.87");
        }

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.DajTypyChirurgickychVykonovAsync"/>
        public async Task<IList<JruzCodingSchemeEntry>> DajTypyChirurgickychVykonovAsync()
        {
            await DevTestDelayDbLoadAsync();
            return await GetJruzCodingSchemeAsync("1.3.158.00165387.100.10.26");
        }

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.DajDovodyZruseniaOckovaniaAsync"/>
        public async Task<IList<JruzCodingSchemeEntry>> DajDovodyZruseniaOckovaniaAsync()
        {
            await DevTestDelayDbLoadAsync();
            return await GetJruzCodingSchemeAsync("1.3.158.00165387.100.10.116");
        }

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.DajJednotkyOckovacejLatkyAsync"/>
        public async Task<IList<JruzCodingSchemeEntry>> DajJednotkyOckovacejLatkyAsync()
        {
            await DevTestDelayDbLoadAsync();
            // This list comes from a dedicated provider method instead of a fixed code string, so
            // how it is selected is decided by the provider.
            return await CodingSchemeDataProvider.DajJednotkyOckovacejLatkyAsync();
        }

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.DajDruhyOckovaniAsync"/>
        public async Task<IList<JruzCodingSchemeEntry>> DajDruhyOckovaniAsync()
        {
            await DevTestDelayDbLoadAsync();
            return await GetJruzCodingSchemeAsync("1.3.158.00165387.100.10.35");
        }

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.DajTypyOckovaniAsync"/>
        public async Task<IList<JruzCodingSchemeEntry>> DajTypyOckovaniAsync()
        {
            await DevTestDelayDbLoadAsync();
            return await GetJruzCodingSchemeAsync("1.3.158.00165387.100.10.36");
        }

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.DajVitalneHodnotyHmotnostneJednotkyAsync"/>
        public async Task<IList<JruzCodingSchemeEntry>> DajVitalneHodnotyHmotnostneJednotkyAsync()
        {
            await DevTestDelayDbLoadAsync();
            // Forwarded to a dedicated provider method like the vaccine units above. No code
            // string is chosen in this class.
            return await CodingSchemeDataProvider.DajVitalneHodnotyHmotnostneJednotkyAsync();
        }

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.DajVitalneHodnotyVyskoveJednotkyAsync"/>
        public async Task<IList<JruzCodingSchemeEntry>> DajVitalneHodnotyVyskoveJednotkyAsync()
        {
            await DevTestDelayDbLoadAsync();
            // Also a dedicated provider call, so changing which entries appear means changing the
            // provider, not this class.
            return await CodingSchemeDataProvider.DajVitalneHodnotyVyskoveJednotkyAsync();
        }

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.DajKrvneSkupinyAsync"/>
        public async Task<IList<JruzCodingSchemeEntry>> DajKrvneSkupinyAsync()
        {
            await DevTestDelayDbLoadAsync();
            return await GetJruzCodingSchemeAsync("1.3.158.00165387.100.10.66");
        }

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.DajPorodnickaAnamnezaSposobyUrceniaDatumuPoroduAsync"/>
        public async Task<IList<JruzCodingSchemeEntry>> DajPorodnickaAnamnezaSposobyUrceniaDatumuPoroduAsync()
        {
            await DevTestDelayDbLoadAsync();
            return await GetJruzCodingSchemeAsync("1.3.158.00165387.100.10.171");
        }

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.DajSocialnaAnamnezaJednotkyPocetnostiAsync"/>
        public async Task<IList<JruzCodingSchemeEntry>> DajSocialnaAnamnezaJednotkyPocetnostiAsync()
        {
            await DevTestDelayDbLoadAsync();
            // Forwarded to the provider after the same zero-length delay as the other Daj methods.
            return await CodingSchemeDataProvider.DajSocialnaAnamnezaJednotkyPocetnostiAsync();
        }

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.DajSocialnaAnamnezaTypyAbuzAsync"/>
        public async Task<IList<JruzCodingSchemeEntry>> DajSocialnaAnamnezaTypyAbuzAsync()
        {
            await DevTestDelayDbLoadAsync();
            return await GetJruzCodingSchemeAsync("1.3.158.00165387.100.10.157");
        }

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.DajVarovaniaTypReakcieAsync"/>
        public async Task<IList<JruzCodingSchemeEntry>> DajVarovaniaTypReakcieAsync()
        {
            await DevTestDelayDbLoadAsync();
            return await GetJruzCodingSchemeAsync("1.3.158.00165387.100.10.58");
        }

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.DajVarovaniaTypAlergieAsync"/>
        public async Task<IList<JruzCodingSchemeEntry>> DajVarovaniaTypAlergieAsync()
        {
            await DevTestDelayDbLoadAsync();
            return await GetJruzCodingSchemeAsync("1.3.158.00165387.100.10.159");
        }

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.DajVarovaniaAlergenLiecivaAsync"/>
        public async Task<IList<JruzCodingSchemeEntry>> DajVarovaniaAlergenLiecivaAsync()
        {
            await DevTestDelayDbLoadAsync();
            return await GetJruzCodingSchemeAsync("1.3.158.00165387.100.10.83");
        }
        
        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.DajLiekyJcsAsync"/>
        public async Task<IList<JruzCodingSchemeEntry>> DajLiekyJcsAsync()
        {
            await DevTestDelayDbLoadAsync();
            return await GetJruzCodingSchemeAsync("1.3.158.00165387.100.40.50");
        }

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.DajVarovaniaAlergenLatkyAsync"/>
        public async Task<IList<JruzCodingSchemeEntry>> DajVarovaniaAlergenLatkyAsync()
        {
            await DevTestDelayDbLoadAsync();
            return await GetJruzCodingSchemeAsync("1.3.158.00165387.100.10.158");
        }

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.DajVarovaniaKodyDiagnozAsync"/>
        public async Task<IList<JruzCodingSchemeEntry>> DajVarovaniaKodyDiagnozAsync()
        {
            await DevTestDelayDbLoadAsync();
            return await GetJruzCodingSchemeAsync("1.3.158.00165387.100.10.25");
        }

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.DajKrvnyTlakJednotkyPulzuAsync"/>
        public async Task<IList<JruzCodingSchemeEntry>> DajKrvnyTlakJednotkyPulzuAsync()
        {
            await DevTestDelayDbLoadAsync();
            // Pulse units come from a dedicated provider method, while the blood-pressure methods
            // and places further down use fixed codes.
            return await CodingSchemeDataProvider.DajKrvnyTlakJednotkyPulzuAsync();
        }

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.DajKrvnyTlakJednotkyTlakuAsync"/>
        public async Task<IList<JruzCodingSchemeEntry>> DajKrvnyTlakJednotkyTlakuAsync()
        {
            await DevTestDelayDbLoadAsync();
            // Pressure units likewise come from the provider, not from a code string here.
            return await CodingSchemeDataProvider.DajKrvnyTlakJednotkyTlakuAsync();
        }

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.DajKrvnyTlakMetodyMeraniaAsync"/>
        public async Task<IList<JruzCodingSchemeEntry>> DajKrvnyTlakMetodyMeraniaAsync()
        {
            await DevTestDelayDbLoadAsync();
            return await GetJruzCodingSchemeAsync("1.3.158.00165387.100.10.132");
        }

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.DajKrvnyTlakMiestaMeraniaAsync"/>
        public async Task<IList<JruzCodingSchemeEntry>> DajKrvnyTlakMiestaMeraniaAsync()
        {
            await DevTestDelayDbLoadAsync();
            return await GetJruzCodingSchemeAsync("1.3.158.00165387.100.10.115");
        }

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.DajKrvnyTlakOkolnostiMeraniaAsync"/>
        public async Task<IList<JruzCodingSchemeEntry>> DajKrvnyTlakOkolnostiMeraniaAsync()
        {
            await DevTestDelayDbLoadAsync();
            return await GetJruzCodingSchemeAsync("1.3.158.00165387.100.10.30");
        }

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.DajDruhyZdravotnickychPomocokAsync"/>
        public async Task<IList<JruzCodingSchemeEntry>> DajDruhyZdravotnickychPomocokAsync()
        {
            await DevTestDelayDbLoadAsync();
            return await GetJruzCodingSchemeAsync("1.3.158.00165387.100.10.126");
        }

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.DajZdravotnickePomockyAsync"/>
        public async Task<IList<JruzCodingSchemeEntry>> DajZdravotnickePomockyAsync()
        {
            await DevTestDelayDbLoadAsync();
            return await GetJruzCodingSchemeAsync("1.3.158.00165387.100.40.10");
        }

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.DajObjednaniaDovodyUzatvoreniaAsync"/>
        public async Task<IList<JruzCodingSchemeEntry>> DajObjednaniaDovodyUzatvoreniaAsync()
        {
            await DevTestDelayDbLoadAsync();
            return await GetJruzCodingSchemeAsync("1.3.158.00165387.100.10.323");
        }

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.DajObjednaniaDruhyVysetreniaAsync"/>
        public async Task<IList<JruzCodingSchemeEntry>> DajObjednaniaDruhyVysetreniaAsync()
        {
            await DevTestDelayDbLoadAsync();
            return await GetJruzCodingSchemeAsync("1.3.158.00165387.100.10.324");
        }

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.GetDbPocoList{T}"/>
        public async Task<IList<T>> GetDbPocoList<T>(Expression<Func<T, bool>> predicate = null) =>
            await CodingSchemeDataProvider.GetDbPocoList(predicate);

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.DajLiekyAsync"/>
        public async Task<IList<LiekDbPoco>> DajLiekyAsync(Expression<Func<LiekDbPoco, bool>> predicate = null) =>
            await CodingSchemeDataProvider.DajLiekyAsync(predicate);

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.DajDietetickePotravinyAsync"/>
        public async Task<IList<DietetickaPotravinaDbPoco>> DajDietetickePotravinyAsync(
            Expression<Func<DietetickaPotravinaDbPoco, bool>> predicate = null) => await
            CodingSchemeDataProvider.DajDietetickePotravinyAsync(predicate);

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.DajZdravotnickePomockyAsync(System.Linq.Expressions.Expression{System.Func{SelroLor.EHealth.Database.ZdravotnickaPomockaDbPoco,bool}})"/>
        public async Task<IList<ZdravotnickaPomockaDbPoco>> DajZdravotnickePomockyAsync(Expression<Func<ZdravotnickaPomockaDbPoco, bool>> predicate = null) =>
            await CodingSchemeDataProvider.DajZdravotnickePomockyAsync(predicate);

        /// <inheritdoc cref="IEHealthCodingSchemeDataProviderEx.DajCiselnikKonverziaAsync"/>
        public async Task<IList<CodingSchemeConversion>> DajCiselnikKonverziaAsync(Expression<Func<CodingSchemeConversion, bool>> predicate = null) =>
            await CodingSchemeDataProvider.DajCiselnikKonverziaAsync(predicate);
        #endregion

        #region Data

        /// <summary>
        /// Zmazanie zaznamu v databaze objednani.
        /// </summary>
        /// <param name="item">Zaznam.</param>
        /// <returns>True, ak sa zmazanie podarilo.</returns>
        public async Task<bool> DeleteAppointmentAsync(object item)
        {
            // The blocking OrmLite work runs on a thread-pool task, so the awaiting caller's
            // thread is not held during database access.
            return await Task.Run(() =>
            {
                // Stays false if opening or deleting throws. The exception is logged and not
                // passed on.
                var result = false;
                // CreateDbConnection is outside the try. A factory that was never initialized
                // therefore makes the returned task fault instead of yielding false.
                using (var db = IsPzsSharedDbFactory.CreateDbConnection())
                {
                    // The lock name is this method's own name, so it differs from the lock names
                    // used by the other appointment methods.
                    lock (SynchronizedLockingContext.AcquireNamedLock(nameof(DeleteAppointmentAsync)))
                    {
                        try
                        {
                            db.Open();
                            // item goes to OrmLite's Delete for the Appointment table. The
                            // affected-row count is not read, so result becomes true whenever no
                            // exception occurs, even if no row matched.
                            db.Delete<Appointment>(item);
                            result = true;
                        }
                        catch (Exception ex)
                        {
                            Logger?.Error(ex, nameof(DeleteAppointmentAsync));
                        }
                        finally
                        {
                            db.Close();
                        }
                    }
                }

                return result;
            });
        }

        /// <summary>
        /// Vrati zoznam objednani pre oupzsJruzId z databazy objednani.
        /// </summary>
        /// <param name="oupzsJruzId">Jruz id ID pracoviska.</param>
        /// <returns>Zoznam pozadovanych objednani.</returns>
        public async Task<IList<Appointment>> GetAppointmentsAsync(string oupzsJruzId)
        {
            // Same task, connection, lock and finally structure as the delete above, with this
            // method's name as the lock name.
            return await Task.Run(() =>
            {
                // Null, not an empty list, comes back when the query fails. Callers have to tell
                // null apart from an empty result.
                List<Appointment> result = null;
                using (var db = IsPzsSharedDbFactory.CreateDbConnection())
                {
                    lock (SynchronizedLockingContext.AcquireNamedLock(nameof(GetAppointmentsAsync)))

                    {
                        try
                        {
                            db.Open();
                            // OrmLite turns the predicate into SQL. Select returns an empty list
                            // when no appointment has the given OupzsJruzId.
                            result = db.Select<Appointment>(x => x.OupzsJruzId == oupzsJruzId);
                        }
                        catch (Exception ex)
                        {
                            Logger?.Error(ex, nameof(GetAppointmentsAsync));
                        }
                        finally
                        {
                            db.Close();
                        }
                    }
                }

                return result;
            });
        }

        /// <summary>
        /// Vrati prve vyhovujuce objednanie podla parametra where.
        /// </summary>
        /// <param name="where">Parameter where.</param>
        /// <returns>Pozadovane objednanie.</returns>
        public async Task<Appointment> GetAppointmentWhereAsync(Expression<Func<Appointment, bool>> where)
        {
            // Connection creation is again outside the try, so a missing factory faults the task
            // rather than yielding null.
            return await Task.Run(() =>
            {
                Appointment result = null;
                using (var db = IsPzsSharedDbFactory.CreateDbConnection())
                {
                    lock (SynchronizedLockingContext.AcquireNamedLock(nameof(GetAppointmentWhereAsync)))

                    {
                        try
                        {
                            db.Open();
                            // All matching rows are loaded before the first is taken. Null comes
                            // back both when nothing matches and, through the catch, when the
                            // query fails.
                            result = db.Select(where).FirstOrDefault();
                        }
                        catch (Exception ex)
                        {
                            Logger?.Error(ex, nameof(GetAppointmentWhereAsync));
                        }
                        finally
                        {
                            db.Close();
                        }
                    }
                }

                return result;
            });
        }

        /// <summary>
        /// Prida alebo modifikuje objednanie v databáze objednaní.
        /// </summary>
        /// <param name="item">Objednanie.</param>
        public async Task SaveAppointmentAsync(Appointment item)
        {
            // No value is returned. Success is signalled only by the task completing without an
            // exception.
            await Task.Run(() =>
            {
                using (var db = IsPzsSharedDbFactory.CreateDbConnection())
                {
                    lock (SynchronizedLockingContext.AcquireNamedLock(nameof(SaveAppointmentAsync)))
                    {
                        try
                        {
                            db.Open();
                            // OrmLite's Save inserts the row or updates it by primary key.
                            db.Save(item);
                        }
                        catch (Exception ex)
                        {
                            Logger?.Error(ex, nameof(SaveAppointmentAsync));
                            // Unlike the delete and the getters, this rethrows after logging, so
                            // the caller's await throws.
                            throw;
                        }
                        finally
                        {
                            db.Close();
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Uprava zaznamy v databaze objednani.
        /// </summary>
        /// <param name="fieldsToUpdate">Upravovane stplce.</param>
        /// <param name="where">Kriterium.</param>
        /// <returns>Pocet ovplyvnenych zaznamov.</returns>
        public async Task<int> UpdateAppointmentAsync(object fieldsToUpdate, Expression<Func<Appointment, bool>> where)
        {
            // The returned count comes from OrmLite and is passed back unchanged.
            return await Task.Run(() =>
            {
                using (var db = IsPzsSharedDbFactory.CreateDbConnection())
                {
                    var result = 0;
                    lock (SynchronizedLockingContext.AcquireNamedLock(nameof(UpdateAppointmentAsync)))
                    {
                        try
                        {
                            db.Open();
                            // Only the properties of fieldsToUpdate are written. An object with a
                            // single property changes just that column on every Appointment row
                            // matching where.
                            result = db.Update<Appointment>(fieldsToUpdate, where);
                        }
                        catch (Exception ex)
                        {
                            Logger?.Error(ex, nameof(UpdateAppointmentAsync));
                            // Because errors are rethrown, a result of 0 means only that no row
                            // matched, never that the update failed.
                            throw;
                        }
                        finally
                        {
                            db.Close();
                        }
                    }

                    // The result is returned inside the using block, so the connection is disposed
                    // after the count is read.
                    return result;
                }
            });
        }

        /// <summary>
        /// Vrati nastavenie registrovanych objednani pre pracovisko.
        /// </summary>
        /// <param name="oupzsJruzId">Jruz id ID pracoviska.</param>
        /// <returns>Registracia objednani.</returns>
        public async Task<AppointmentsRegistration> GetAppointmentsRegistrationAsync(string oupzsJruzId)
        {
            // Null comes back both when no registration exists and when the query fails.
            return await Task.Run(() =>
            {
                AppointmentsRegistration result = null;
                using (var db = IsPzsSharedDbFactory.CreateDbConnection())
                {
                    lock (SynchronizedLockingContext.AcquireNamedLock(nameof(GetAppointmentsRegistrationAsync)))

                    {
                        try
                        {
                            db.Open();
                            // ToList copies the selected list before FirstOrDefault. If several
                            // rows share the OupzsJruzId, only the first one returned by the query
                            // is used.
                            result = db.Select<AppointmentsRegistration>(x => x.OupzsJruzId == oupzsJruzId).ToList().FirstOrDefault();
                        }
                        catch (Exception ex)
                        {
                            Logger?.Error(ex, nameof(GetAppointmentsRegistrationAsync));
                        }
                        finally
                        {
                            db.Close();
                        }
                    }
                }

                return result;
            });
        }

        /// <summary>
        /// Registruje objednania do databazy.
        /// </summary>
        /// <param name="item">Registrovane objednanie.</param>
        public async Task<bool> SaveAppointmentsRegistrationAsync(AppointmentsRegistration item)
        {
            // Reports failure as false instead of throwing, unlike SaveAppointmentAsync.
            return await Task.Run(() =>
            {
                // These traces run inside the task, so they bracket only the database work, not
                // the await.
                Logger?.Trace("SaveAppointmentsRegistrationAsync Run BEGIN");
                var result = false;
                using (var db = IsPzsSharedDbFactory.CreateDbConnection())
                {
                    // This lock name matches neither SaveAppointmentAsync's nor the table-creation
                    // lock name.
                    lock (SynchronizedLockingContext.AcquireNamedLock(nameof(SaveAppointmentsRegistrationAsync)))

                    {
                        try
                        {
                            db.Open();
                            db.Save(item);
                            // Set only after Save returns, so true means the insert or update
                            // finished without an exception.
                            result = true;
                        }
                        catch (Exception ex)
                        {
                            Logger?.Error(ex, nameof(SaveAppointmentsRegistrationAsync));
                        }
                        finally
                        {
                            db.Close();
                        }
                    }
                }
                Logger?.Trace("SaveAppointmentsRegistrationAsync Run END");

                return result;
            });
        }
        #endregion

        #region DevTools
        /// <summary>
        /// Every Daj lookup awaits this with the default of zero. A positive ms would add that
        /// delay before each of them.
        /// </summary>
        private static Task DevTestDelayDbLoadAsync(int ms = 0)
        {
            // The task is handed back unawaited, so the caller's await does the waiting.
            var result = DevTestDelayAsync(ms);
            return result;
        }

        /// <summary>
        /// Task.Delay(0) returns an already completed task. A negative value other than -1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static Task DevTestDelayAsync(int ms) => Task.Delay(ms);

        #endregion DevTools

        #region NLog
        /// <summary>
        /// Static, so one logger is shared by all instances and reassigned by each constructor. It
        /// can stay null if creation fails, which is why every use goes through the
        /// null-conditional operator.
        /// </summary>
        private static Logger Logger { get; set; }

        /// <summary>
        /// Called from the constructor only, before the client is stored.
        /// </summary>
        private void CreateLogger()
        {
            try
            {
                // GetCurrentClassLogger names the logger after the class that calls it.
                Logger = LogManager.GetCurrentClassLogger();
            }
            catch (Exception)
            {
                // A failure goes only to the debug output. The class keeps working without
                // logging, because each call site tolerates a null Logger.
                System.Diagnostics.Debug.WriteLine("EHealthDatabase.CreateLogger(): Chyba pri vytvarani loggera.");
            }
        }
        #endregion
    }
}
