/*
 * Provides shared setup for the client tests: a smart-card manager with a doctor's card already in
 * the reader, the doctor and department identifiers, MySQL and SQLite helpers for creating
 * databases and running statements, code-list tables with the rows sign-in reads, a complete
 * sign-in of EHealthClient, and helpers that build eHtalk answers and await completed events.
 * SignedInClientAsync is the main path: it sets the static configuration, creates the client,
 * creates missing SQLite files, then initializes code lists, data store, health-professional
 * information, card manager and SAML token in that order. All settings live in the static
 * EHealthClient.GlobalConfiguration, so a value set by one test stays until another sets it again.
 */
using System;
using System.Data;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Serialization;
using BspConsulting.Security.SmartCards;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Modules.SmartCard;
using SelroLor.Utils;
using SelroLor.Utils.Database;

namespace SelroLor.EHealth.Tests
{
    /// <summary>
    /// The host's smart-card manager as a host that has its own reader would hand it to the client
    /// (InitializeSmartCardManagerAsync(IEHealthSmartCardManager)): a doctor's ePZP card is in the reader.
    /// </summary>
    internal sealed class DoctorCardInReader : IEHealthSmartCardManager
    {
        /// <summary>
        /// The card and the professional information are fixed here and never change afterwards.
        /// </summary>
        public DoctorCardInReader(JruzEntity healthProfessional)
        {
            ActiveDoctorCard = new SmartCard("Reader 0", "3B-7F-96-00-00-80-31-80-65", "MUDr. Test");
            ActiveHealthProfessionalCardInformations = new HealthProfessionalCardInformations { HealthProfessional = healthProfessional, Name = "MUDr. Test" };
        }

        /// <summary>
        /// Of these events only DoctorJruzIdOnCardChanged is raised in this class, from
        /// InitializeAsync.
        /// </summary>
        public event EHealthSmartCardManagerDelegates.SmartCardStateChangedHandler SmartCardStateChanged;
        public event EHealthSmartCardManagerDelegates.IsInitializedChangedHandler IsInitializedChanged;
        public event EHealthSmartCardManagerDelegates.IsInitializingChangedHandler IsInitializingChanged;
        public event EHealthSmartCardManagerDelegates.PatientInfrmationsOnCardChangedHandler PatientInformationsOnCardChanged;
        public event EHealthSmartCardManagerDelegates.DoctorInformationsOnCardChangedHandler DoctorJruzIdOnCardChanged;
        public event EHealthSmartCardManagerDelegates.IsServerRunningChangedHandler IsServerRunningChanged;

        /// <summary>
        /// There is no patient card and no server: the patient members are null and IsServerRunning
        /// is false.
        /// </summary>
        public bool IsServerRunning => false;
        public SmartCard ActiveDoctorCard { get; }
        public SmartCard ActivePatientCard => null;
        public bool IsInitialized { get; private set; }
        public bool IsInitializing => false;
        public HealthProfessionalCardInformations ActiveHealthProfessionalCardInformations { get; }
        public PatientInformations ActivePatientCardInformations => null;

        /// <summary>
        /// Marks the manager initialized and raises DoctorJruzIdOnCardChanged once, from null to
        /// the doctor's information, so a subscriber sees the card appear; the task is already
        /// complete when returned.
        /// </summary>
        public Task InitializeAsync()
        {
            IsInitialized = true;
            DoctorJruzIdOnCardChanged?.Invoke(this, new ValueChangedEventArgs<HealthProfessionalCardInformations>(null, ActiveHealthProfessionalCardInformations));
            return Task.CompletedTask;
        }

        /// <summary>
        /// Neither server method does anything, matching IsServerRunning staying false.
        /// </summary>
        public void StartServer() { }

        public void StopServer() { }
    }

    internal static class Env
    {
        /// <summary>
        /// CreateCodeLists maps ZPr to HealthProfessionalCode and Oupzs to DepartmentCode, and
        /// SignedInClientAsync signs in with the two local codes.
        /// </summary>
        public const string ZPr = "C12345678";
        public const string Oupzs = "P87654321";
        public const string HealthProfessionalCode = "A12345001";
        public const string DepartmentCode = "P12345001SP0001";

        public static readonly JruzEntity Doctor = JruzEntity.ZPr(ZPr);
        public static readonly JruzEntity Department = JruzEntity.Oupzs(Oupzs);
        /// <summary>
        /// Specialisation code 001 in version 1 of the specialisation list.
        /// </summary>
        public static readonly JruzCodingSchemeEntry Specialization = new JruzCodingSchemeEntry(OidConstants.OidZdravotnickaOdbornost, "001", "všeobecné lekárstvo", 1);

        /// <summary>
        /// Falls back only when the variable is unset; an empty value is returned as it is.
        /// </summary>
        public static string Variable(string name, string fallback) => Environment.GetEnvironmentVariable(name) ?? fallback;

        /// <summary>
        /// Built from the MYSQL_* variables; with database null it uses MYSQL_DATABASE or its
        /// fallback.
        /// </summary>
        public static string MySqlConnectionString(string database = null) =>
            $"Server={Variable("MYSQL_HOST", "127.0.0.1")};Port={Variable("MYSQL_PORT", "3306")};Uid={Variable("MYSQL_USER", "selrolor")};" +
            $"Pwd={Variable("MYSQL_PASSWORD", "selrolor")};Database={database ?? Variable("MYSQL_DATABASE", "selrolor_test")};SslMode=None;AllowPublicKeyRetrieval=true";

        public static string NewTempDirectory()
        {
            // A GUID without dashes makes the folder name unique for each call.
            var path = Path.Combine(Path.GetTempPath(), "ehealth-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>A new MariaDB database for one test (the user may create databases).</summary>
        public static string NewMySqlDatabase()
        {
            // The name is "eh_" plus 16 of the GUID's 32 hex digits, 19 characters; it is created
            // over the default connection, and the returned string points at the new database.
            var name = "eh_" + Guid.NewGuid().ToString("N").Substring(0, 16);
            Sql(DbConnectionType.MySql, MySqlConnectionString(), $"CREATE DATABASE `{name}` CHARACTER SET utf8mb4");
            return MySqlConnectionString(name);
        }

        /// <summary>
        /// Runs one statement with named parameters; the provider is SQLite when type says so and
        /// MySQL otherwise.
        /// </summary>
        public static void Sql(DbConnectionType type, string connectionString, string sql, params (string, object)[] parameters)
        {
            using (IDbConnection connection = type == DbConnectionType.Sqlite
                       ? (IDbConnection)new System.Data.SQLite.SQLiteConnection(connectionString)
                       : new MySql.Data.MySqlClient.MySqlConnection(connectionString))
            using (var command = connection.CreateCommand())
            {
                connection.Open();
                command.CommandText = sql;
                foreach (var (name, value) in parameters)
                {
                    var parameter = command.CreateParameter();
                    parameter.ParameterName = name;
                    // A null value is sent as DBNull.Value, since ADO.NET parameters express SQL
                    // NULL that way.
                    parameter.Value = value ?? DBNull.Value;
                    command.Parameters.Add(parameter);
                }
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Same provider choice; returns the first column of the first row, or null when there is
        /// no row.
        /// </summary>
        public static object Scalar(DbConnectionType type, string connectionString, string sql)
        {
            using (IDbConnection connection = type == DbConnectionType.Sqlite
                       ? (IDbConnection)new System.Data.SQLite.SQLiteConnection(connectionString)
                       : new MySql.Data.MySqlClient.MySqlConnection(connectionString))
            using (var command = connection.CreateCommand())
            {
                connection.Open();
                command.CommandText = sql;
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// The code-list tables the client reads (CiselnikKonverzia, Lieky, …), as their POCOs
        /// name them, with the rows the sign-in needs: the department, the doctor and both
        /// specialisations, in versions 1 and 2 of the specialisation list.
        /// </summary>
        public static void CreateCodeLists(DbConnectionType type, string connectionString)
        {
            // Columns carry the names used by the client's POCOs; the inserts below fill only some
            // of them.
            Sql(type, connectionString, "CREATE TABLE CiselnikKonverzia (cisOid VARCHAR(80), cisJruzId VARCHAR(80), cisJruzSkratka VARCHAR(80), " +
                                        "cisJruzDisplayName VARCHAR(250), cisJruzPopis VARCHAR(250), cisJruzVersion INT, cisWinAmbId VARCHAR(80), cisWinAmbSkratka VARCHAR(80))");
            Sql(type, connectionString, "CREATE TABLE Lieky (" +
                "lieJruzId VARCHAR(250), lieJruzRegistrovany TINYINT(1), lieJruzGenerickaPreskripcia TINYINT(1), " +
                "lieJruzNazov VARCHAR(250), lieJruzDoplnokNazvu VARCHAR(250), lieJruzSuklKod VARCHAR(250), " +
                "lieJruzDlzkaPlatnostiReceptu INT, lieJruzAtc VARCHAR(250), lieJruzAtcVer INT, " +
                "lieJruzCestaPodania VARCHAR(250), lieJruzCestaPodaniaVer INT, lieJruzJednDavkaHodn DOUBLE, " +
                "lieJruzJednDavkaUnits VARCHAR(250), lieJruzJednDavkaUnitsVer INT, lieJruzLiekovaForma VARCHAR(250), " +
                "lieJruzLiekovaFormaVer INT, lieJruzSilaHodn DOUBLE, lieJruzSilaUnits VARCHAR(250), lieJruzSilaUnitsVer INT, " +
                "lieJruzVelkostBaleniaHodn DOUBLE, lieJruzVelkostBaleniaUnits VARCHAR(250), lieJruzVelkostBaleniaUnitsVer INT, " +
                "lieWinAmbId VARCHAR(250), lieAtc VARCHAR(250), lieNazovXmlSuboru VARCHAR(250)" + ")");
            // Inserts one conversion row tying a registry id under an OID to a local id in a given
            // version.
            void Row(string oid, string jruzId, string displayName, int version, string isPzsId) =>
                Sql(type, connectionString, "INSERT INTO CiselnikKonverzia (cisOid, cisJruzId, cisJruzDisplayName, cisJruzVersion, cisWinAmbId) VALUES (@o, @j, @d, @v, @i)",
                    ("@o", oid), ("@j", jruzId), ("@d", displayName), ("@v", version), ("@i", isPzsId));

            Row("1.3.158.00165387.100.40.70", Oupzs, "Ambulancia", 1, DepartmentCode);
            Row("1.3.158.00165387.100.40.90", ZPr, "MUDr. Test", 1, HealthProfessionalCode);
            // The specialisation is present in versions 1 and 2 with different display names.
            Row(OidConstants.OidZdravotnickaOdbornost, "001", "všeobecné lekárstvo (v1)", 1, "001");
            Row(OidConstants.OidZdravotnickaOdbornost, "001", "všeobecné lekárstvo", 2, "001");
            Row(OidConstants.OidOdborneZameranieVZariadeni, "001", "všeobecná ambulancia", 1, "001");
            // One medicine row with only id, name, code and local id set.
            Sql(type, connectionString, "INSERT INTO Lieky (lieJruzId, lieJruzNazov, lieJruzSuklKod, lieWinAmbId) VALUES ('L1', 'PARALEN 500', '12345', 'W1')");
        }

        public static string SqliteFile(string directory, string name)
        {
            // Creates an empty database file at the path and returns a connection string for it.
            var path = Path.Combine(directory, name);
            System.Data.SQLite.SQLiteConnection.CreateFile(path);
            return "Data Source=" + path;
        }

        /// <summary>
        /// A client signed in as a host does it: code lists and local store on SQLite in a new
        /// folder, the doctor from the code lists, the card from the host's manager, the SAML
        /// token from the identity stand-in.
        /// </summary>
        public static async Task<EHealthClient> SignedInClientAsync(string directory = null, bool mock = true)
        {
            // Passing a folder lets a test sign in again over existing files, since the
            // File.Exists checks below leave present files alone.
            directory = directory ?? NewTempDirectory();
            // The configuration is set before the client is built, because the constructor reads
            // the environment from it.
            EHealthClient.GlobalConfiguration.ShouldMockResponses = mock;
            EHealthClient.GlobalConfiguration.ProgramRootDirectory = directory;
            EHealthClient.GlobalConfiguration.EhSystemUid = JruzEntity.Pzs("S000001");
            EHealthClient.GlobalConfiguration.EhSystemSourceId = "T";
            EHealthClient.GlobalConfiguration.EhSystemInstallationId = "01";
            var client = new EHealthClient(); // reads the environment from the configuration

            // The file names come from the per-environment tables of the configuration, keyed by
            // the current environment.
            var codeLists = Path.Combine(directory, EHealthClient.EnvironmentConfiguration.EHealthCilsenikySqliteName[EHealthClient.EnvironmentConfiguration.Environment]);
            if (!File.Exists(codeLists))
                CreateCodeLists(DbConnectionType.Sqlite, SqliteFile(directory, Path.GetFileName(codeLists)));
            var store = Path.Combine(directory, EHealthClient.EnvironmentConfiguration.EHealthSqliteName[EHealthClient.EnvironmentConfiguration.Environment]);
            if (!File.Exists(store))
                System.Data.SQLite.SQLiteConnection.CreateFile(store);

            // Code lists and data store are initialized before the professional lookup by local
            // codes; the card manager and the SAML token come after it.
            client.InitializeCodingSchemeDataProvider(directory, DbConnectionType.Sqlite);
            client.InitializeDataProvider(directory, DbConnectionType.Sqlite);
            await client.InitializeHealthProfessionalInformationsAsync(HealthProfessionalCode, DepartmentCode);
            await client.InitializeSmartCardManagerAsync(new DoctorCardInReader(Doctor));
            client.InitializeSamlToken();
            return client;
        }

        /// <summary>A stand-in SAML token as the identity stand-in hands it out, for building requests.</summary>
        public static SamlToken Token() =>
            new SamlToken(new Iam.Client.EhealthCryptoController().GetSamlTokenForHealthProfessional("test"),
                new HealthProfessionalInformations(Doctor, Department, Specialization, null));

        /// <summary>Serialises a generated (xsd) object as the XML the service would put in the message body.</summary>
        public static string Xml(object body)
        {
            // The serializer is built for the runtime type, so a derived object serializes as
            // itself.
            var serializer = new XmlSerializer(body.GetType());
            using (var writer = new StringWriter())
            {
                // The XML declaration is left out so the string can be embedded inside the Data
                // element that Answer builds.
                using (var xmlWriter = System.Xml.XmlWriter.Create(writer, new System.Xml.XmlWriterSettings { OmitXmlDeclaration = true }))
                    serializer.Serialize(xmlWriter, body);
                // The XmlWriter is disposed before reading, which flushes its output into the
                // StringWriter.
                return writer.ToString();
            }
        }

        /// <summary>An eHtalk answer: result code and message, and the body element.</summary>
        public static string Answer(string bodyXml, string code = "I000000", string message = "OK") =>
            "<eHtalkMessage xmlns=\"http://eHealth.gov.sk/eHtalkMessage\"><EnvelopeVersion>2.0</EnvelopeVersion><Body>" +
            $"<Result><Code>{code}</Code><Message>{message}</Message></Result>" +
            $"<Data>{bodyXml}</Data></Body></eHtalkMessage>";

        /// <summary>Subscribes, calls, and waits for the one event of the call.</summary>
        public static async Task<T> Completed<T>(Action<Action<T>> subscribe, Func<Guid> call) where T : class
        {
            // TrySetResult ignores any further event instead of throwing.
            var done = new TaskCompletionSource<T>();
            // The handler is subscribed before the call, so an event raised during the call is not
            // lost; the Guid the call returns is dropped.
            subscribe(e => done.TrySetResult(e));
            call();
            // Waits at most 30 seconds; when the delay wins, the wait ends with TimeoutException.
            var finished = await Task.WhenAny(done.Task, Task.Delay(TimeSpan.FromSeconds(30)));
            if (finished != done.Task)
                throw new TimeoutException("The completed event was not raised.");
            // The task has completed here, so Result returns at once.
            return done.Task.Result;
        }
    }
}
