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

namespace SelroLor.EHealth.Ui.Tests
{
    /// <summary>
    /// The host's smart-card manager with a doctor's ePZP card in the reader, as the reception
    /// host hands it to the client.
    /// </summary>
    internal sealed class DoctorCardInReader : IEHealthSmartCardManager
    {
        public DoctorCardInReader(JruzEntity healthProfessional)
        {
            ActiveDoctorCard = new SmartCard("Reader 0", "3B-7F-96-00-00-80-31-80-65", "MUDr. Test");
            ActiveHealthProfessionalCardInformations = new HealthProfessionalCardInformations { HealthProfessional = healthProfessional, Name = "MUDr. Test" };
        }

        public event EHealthSmartCardManagerDelegates.SmartCardStateChangedHandler SmartCardStateChanged;
        public event EHealthSmartCardManagerDelegates.PatientInfrmationsOnCardChangedHandler PatientInformationsOnCardChanged;
        public event EHealthSmartCardManagerDelegates.DoctorInformationsOnCardChangedHandler DoctorJruzIdOnCardChanged;

        public SmartCard ActiveDoctorCard { get; }
        public bool IsInitialized { get; private set; }
        public HealthProfessionalCardInformations ActiveHealthProfessionalCardInformations { get; }
        public PatientInformations ActivePatientCardInformations => null;

        public Task InitializeAsync()
        {
            IsInitialized = true;
            DoctorJruzIdOnCardChanged?.Invoke(this, new ValueChangedEventArgs<HealthProfessionalCardInformations>(null, ActiveHealthProfessionalCardInformations));
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// What the reception host sets up before the e-health screens open: a signed-in client
    /// (mock path, code lists on SQLite in a new folder) and the appointment database.
    /// </summary>
    internal static class Env
    {
        public const string ZPr = "C12345678";
        public const string Oupzs = "P87654321";
        public const string HealthProfessionalCode = "A12345001";
        public const string DepartmentCode = "P12345001SP0001";
        public const string RegionsOid = "1.3.158.00165387.100.10.43";

        public static readonly JruzEntity Doctor = JruzEntity.ZPr(ZPr);

        public static string Variable(string name, string fallback) => Environment.GetEnvironmentVariable(name) ?? fallback;

        public static string MySqlConnectionString(string database = null) =>
            $"Server={Variable("MYSQL_HOST", "127.0.0.1")};Port={Variable("MYSQL_PORT", "3306")};Uid={Variable("MYSQL_USER", "selrolor")};" +
            $"Pwd={Variable("MYSQL_PASSWORD", "selrolor")};Database={database ?? Variable("MYSQL_DATABASE", "selrolor_test")};SslMode=None;AllowPublicKeyRetrieval=true";

        public static string NewTempDirectory()
        {
            var path = Path.Combine(Path.GetTempPath(), "ehealth-ui-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>A connection string to a new, empty appointment database of the given kind.</summary>
        public static string NewSharedDatabase(DbConnectionType type)
        {
            if (type == DbConnectionType.Sqlite)
            {
                // A folder that does not exist yet: the database creates folder and file.
                return "Data Source=" + Path.Combine(NewTempDirectory(), "shared", "ispzs.sqlite");
            }
            var name = "ehui_" + Guid.NewGuid().ToString("N").Substring(0, 16);
            Sql(DbConnectionType.MySql, MySqlConnectionString(), $"CREATE DATABASE `{name}` CHARACTER SET utf8mb4");
            return MySqlConnectionString(name);
        }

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
                    parameter.Value = value ?? DBNull.Value;
                    command.Parameters.Add(parameter);
                }
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The code-list table the client reads, with the department, the doctor and the
        /// specialisation the sign-in needs and two entries of the regions list.
        /// </summary>
        private static void CreateCodeLists(string connectionString)
        {
            Sql(DbConnectionType.Sqlite, connectionString, "CREATE TABLE CiselnikKonverzia (cisOid VARCHAR(80), cisJruzId VARCHAR(80), cisJruzSkratka VARCHAR(80), " +
                                        "cisJruzDisplayName VARCHAR(250), cisJruzPopis VARCHAR(250), cisJruzVersion INT, cisWinAmbId VARCHAR(80), cisWinAmbSkratka VARCHAR(80))");
            void Row(string oid, string jruzId, string displayName, string isPzsId) =>
                Sql(DbConnectionType.Sqlite, connectionString, "INSERT INTO CiselnikKonverzia (cisOid, cisJruzId, cisJruzDisplayName, cisJruzVersion, cisWinAmbId) VALUES (@o, @j, @d, 1, @i)",
                    ("@o", oid), ("@j", jruzId), ("@d", displayName), ("@i", isPzsId));

            Row("1.3.158.00165387.100.40.70", Oupzs, "Ambulancia", DepartmentCode);
            Row("1.3.158.00165387.100.40.90", ZPr, "MUDr. Test", HealthProfessionalCode);
            Row(OidConstants.OidZdravotnickaOdbornost, "001", "všeobecné lekárstvo", "001");
            Row(OidConstants.OidOdborneZameranieVZariadeni, "001", "všeobecná ambulancia", "001");
            Row(RegionsOid, "SK010", "Bratislavský kraj", "1");
            Row(RegionsOid, "SK020", "Trnavský kraj", "2");
        }

        /// <summary>
        /// A client signed in as the host does it: code lists and local store on SQLite in a new
        /// folder, the doctor from the code lists, the card from the host's manager, the token
        /// from the identity stand-in; answers come from the client's mock path.
        /// </summary>
        public static async Task<EHealthClient> SignedInClientAsync()
        {
            var directory = NewTempDirectory();
            EHealthClient.GlobalConfiguration.ShouldMockResponses = true;
            EHealthClient.GlobalConfiguration.ProgramRootDirectory = directory;
            EHealthClient.GlobalConfiguration.EhSystemUid = JruzEntity.Pzs("S000001");
            EHealthClient.GlobalConfiguration.EhSystemSourceId = "T";
            EHealthClient.GlobalConfiguration.EhSystemInstallationId = "01";
            var client = new EHealthClient();

            var codeLists = Path.Combine(directory, EHealthClient.EnvironmentConfiguration.EHealthCilsenikySqliteName[EHealthClient.EnvironmentConfiguration.Environment]);
            System.Data.SQLite.SQLiteConnection.CreateFile(codeLists);
            CreateCodeLists("Data Source=" + codeLists);
            var store = Path.Combine(directory, EHealthClient.EnvironmentConfiguration.EHealthSqliteName[EHealthClient.EnvironmentConfiguration.Environment]);
            System.Data.SQLite.SQLiteConnection.CreateFile(store);

            client.InitializeCodingSchemeDataProvider(directory, DbConnectionType.Sqlite);
            client.InitializeDataProvider(directory, DbConnectionType.Sqlite);
            await client.InitializeHealthProfessionalInformationsAsync(HealthProfessionalCode, DepartmentCode);
            await client.InitializeSmartCardManagerAsync(new DoctorCardInReader(Doctor));
            client.InitializeSamlToken();
            return client;
        }

        /// <summary>An eHtalk answer: result code and message, and the body element.</summary>
        public static string Answer(string bodyXml, string code = "I000000", string message = "OK") =>
            "<eHtalkMessage xmlns=\"http://eHealth.gov.sk/eHtalkMessage\"><EnvelopeVersion>2.0</EnvelopeVersion><Body>" +
            $"<Result><Code>{code}</Code><Message>{message}</Message></Result>" +
            $"<Data>{bodyXml}</Data></Body></eHtalkMessage>";

        /// <summary>Serialises a generated (xsd) object as the XML the service puts in the message body.</summary>
        public static string Xml(object body)
        {
            var serializer = new XmlSerializer(body.GetType());
            using (var writer = new StringWriter())
            {
                using (var xmlWriter = System.Xml.XmlWriter.Create(writer, new System.Xml.XmlWriterSettings { OmitXmlDeclaration = true }))
                    serializer.Serialize(xmlWriter, body);
                return writer.ToString();
            }
        }

        /// <summary>Waits for a task of the wrapper, failing the test instead of hanging.</summary>
        public static async Task<T> Within<T>(Task<T> task)
        {
            var finished = await Task.WhenAny(task, Task.Delay(TimeSpan.FromSeconds(30)));
            if (finished != task)
                throw new TimeoutException("The wrapper's task did not complete.");
            return await task;
        }
    }
}
