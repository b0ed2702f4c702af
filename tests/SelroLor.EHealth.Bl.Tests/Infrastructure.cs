/*
 * On first use of Client, builds a temp folder holding two SQLite files. One is an empty database
 * that the DAL is registered to open; the other is a code-list file with only the conversion rows
 * the tests read. The client is then set to mock its responses, pointed at that folder and
 * initialised with the doctor and department ids also present in those rows. Tests reach the setup
 * through NewExamId or CodeLists. They use Answer, SickNoteIdXml, NewSavedNoteAsync and Count to
 * build registry answers, save a sick note and check DAL rows.
 */
using System;
using System.Data.SQLite;
using System.IO;
using SelroLor.EHealth.Bl.DataAccess;
using SelroLor.EHealth.Dal;
using SelroLor.Utils.Database;

namespace SelroLor.EHealth.Bl.Tests
{
    /// <summary>
    /// What the host sets up before the e-health screens open: the local database with the DAL
    /// registered (SQLite file in a new folder) and a client whose code lists are a SQLite file
    /// with the rows the jobs read.
    /// </summary>
    internal static class Env
    {
        public const string DiagnosesOid = "1.3.158.00165387.100.10.25";
        public const string ReasonsOid = "1.3.158.00165387.100.10.265";
        public const string Illness = "02089917385";
        public const string Injury = "02089917401";

        /// <summary>
        /// Lazy runs Create once, on the first read of Client, and by default lets only one thread
        /// run it.
        /// </summary>
        private static readonly Lazy<EHealthClient> LazyClient = new Lazy<EHealthClient>(Create);

        public static EHealthClient Client => LazyClient.Value;

        public static IEHealthCodingSchemeDataProvider CodeLists => Client.CodingSchemeDataProvider;

        public static string Directory { get; private set; }

        public static string DalConnectionString { get; private set; }

        private static int _examId = 1000;

        /// <summary>A new exam id for one test, with the local database set up.</summary>
        public static int NewExamId() => Client != null ? ++_examId : 0;

        /// <summary>
        /// Returns a new object on each read, matching the diagnosis row inserted below.
        /// </summary>
        public static Jcse Diagnosis => new Jcse { Oid = DiagnosesOid, Value = "J06.9", DisplayName = "Akútna infekcia horných dýchacích ciest", Version = 1 };

        private static EHealthClient Create()
        {
            // A new folder per run means no earlier database or code list is reused.
            Directory = Path.Combine(Path.GetTempPath(), "ehealth-bl-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(Directory);

            var dalFile = Path.Combine(Directory, "ambulancia.sqlite");
            SQLiteConnection.CreateFile(dalFile);
            DalConnectionString = "Data Source=" + dalFile;
            // The DAL gets a factory, so every access opens its own connection to the same file.
            EHealthDal.Register(() => new SQLiteConnection(DalConnectionString));

            // The file name is the one the configuration gives for the current environment, and it
            // is placed in Directory.
            var codeListFile = Path.Combine(Directory, EHealthClient.EnvironmentConfiguration.EHealthCilsenikySqliteName[EHealthClient.EnvironmentConfiguration.Environment]);
            SQLiteConnection.CreateFile(codeListFile);
            using (var connection = new SQLiteConnection("Data Source=" + codeListFile))
            {
                connection.Open();
                // Row fills only some of these columns, so cisJruzSkratka and cisJruzPopis stay
                // NULL.
                Sql(connection, "CREATE TABLE CiselnikKonverzia (cisOid VARCHAR(80), cisJruzId VARCHAR(80), cisJruzSkratka VARCHAR(80), " +
                                "cisJruzDisplayName VARCHAR(250), cisJruzPopis VARCHAR(250), cisJruzVersion INT, cisWinAmbId VARCHAR(80), cisWinAmbSkratka VARCHAR(80))");
                Row(connection, DiagnosesOid, "J06.9", "Akútna infekcia horných dýchacích ciest", "J069", "J06.9");
                Row(connection, ReasonsOid, Illness, "choroba", "1", null);
                Row(connection, ReasonsOid, Injury, "úraz mimo pracoviska", "4", null);
                // The signed-in doctor and department (ZPr C12345678 / A12345001, OÚPZS
                // P87654321 / P12345001SP0001, specialisation 001).
                Row(connection, "1.3.158.00165387.100.40.70", "P87654321", "Ambulancia", "P12345001SP0001", null);
                // This row and the one above carry the doctor and department ids that the
                // initialisation below passes.
                Row(connection, "1.3.158.00165387.100.40.90", "C12345678", "MUDr. Test", "A12345001", null);
                Row(connection, OidConstants.OidZdravotnickaOdbornost, "001", "všeobecné lekárstvo", "001", null);
                Row(connection, OidConstants.OidOdborneZameranieVZariadeni, "001", "všeobecná ambulancia", "001", null);
            }

            EHealthClient.GlobalConfiguration.ShouldMockResponses = true;
            EHealthClient.GlobalConfiguration.ProgramRootDirectory = Directory;
            EHealthClient.GlobalConfiguration.EhSystemInstallationId = "01";
            var client = new EHealthClient();
            client.InitializeCodingSchemeDataProvider(Directory, DbConnectionType.Sqlite);
            // The async initialisation is waited on synchronously because Create runs inside Lazy
            // and must return a ready client.
            client.InitializeHealthProfessionalInformationsAsync("A12345001", "P12345001SP0001").GetAwaiter().GetResult();
            return client;
        }

        private static void Row(SQLiteConnection connection, string oid, string value, string displayName, string isPzsId, string isPzsAbbreviation)
        {
            // The version column is fixed at 1 for every row.
            Sql(connection, "INSERT INTO CiselnikKonverzia (cisOid, cisJruzId, cisJruzDisplayName, cisJruzVersion, cisWinAmbId, cisWinAmbSkratka) VALUES (@o, @v, @d, 1, @i, @s)",
                ("@o", oid), ("@v", value), ("@d", displayName), ("@i", isPzsId), ("@s", isPzsAbbreviation));
        }

        private static void Sql(SQLiteConnection connection, string sql, params (string, object)[] parameters)
        {
            using (var command = connection.CreateCommand())
            {
                command.CommandText = sql;
                foreach (var (name, value) in parameters)
                {
                    // A null value is stored as DBNull.Value, so the column gets SQL NULL.
                    command.Parameters.AddWithValue(name, value ?? DBNull.Value);
                }
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// An eHtalk answer of the registry: result code and message, and the body element.
        /// </summary>
        public static string Answer(string bodyXml, string code = "I000000", string message = "OK") =>
            "<eHtalkMessage xmlns=\"http://eHealth.gov.sk/eHtalkMessage\"><EnvelopeVersion>2.0</EnvelopeVersion><Body>" +
            $"<Result><Code>{code}</Code><Message>{message}</Message></Result>" +
            $"<Data>{bodyXml}</Data></Body></eHtalkMessage>";

        /// <summary>
        /// The body of the registry's answer to a sick-note write or cancel: the record id.
        /// </summary>
        public static string SickNoteIdXml(string extension)
        {
            // The record id is the given extension under a fixed root OID.
            var body = new SelroLor.EHealth.Xsd.Dpn.IdPotvrdeniaDPN { extension = extension, root = new SelroLor.EHealth.Xsd.Dpn.OID { oid = "1.3.158.00165387.100.40.400" } };
            var serializer = new System.Xml.Serialization.XmlSerializer(body.GetType());
            using (var writer = new StringWriter())
            {
                // Leaving out the XML declaration lets the output sit inside Answer's Data
                // element.
                using (var xmlWriter = System.Xml.XmlWriter.Create(writer, new System.Xml.XmlWriterSettings { OmitXmlDeclaration = true }))
                {
                    serializer.Serialize(xmlWriter, body);
                }
                return writer.ToString();
            }
        }

        /// <summary>A new note for an exam, filled in as the doctor does and saved.</summary>
        public static async System.Threading.Tasks.Task<SickNote.SickNoteEdit> NewSavedNoteAsync(int examId)
        {
            // Only the diagnosis, the stay address and the expected end date are filled before
            // saving.
            var note = await SickNote.SickNoteEdit.CreateNewForExamAsync(examId, CodeLists);
            note.DiagnozaKod = Diagnosis;
            note.PobytVCasePraceneschopnostiAdresaKrajina = "SK";
            note.PobytVCasePraceneschopnostiAdresaMesto = "Bratislava";
            note.TrvaniePraceneschopnostiDatumPredpokladanehoUkoncenia = DateTime.Today.AddDays(7);
            return await note.SaveAsync();
        }

        /// <summary>Number of rows of a DAL table matching the condition (for checks only).</summary>
        public static long Count(string table, string where, params (string, object)[] parameters)
        {
            using (var connection = new SQLiteConnection(DalConnectionString))
            using (var command = connection.CreateCommand())
            {
                connection.Open();
                // The table and condition go into the SQL text as given; only the values are bound
                // as parameters.
                command.CommandText = $"SELECT COUNT(*) FROM {table} WHERE {where}";
                foreach (var (name, value) in parameters)
                {
                    command.Parameters.AddWithValue(name, value ?? DBNull.Value);
                }
                // SQLite returns COUNT(*) as a 64-bit integer, hence the cast to long.
                return (long)command.ExecuteScalar();
            }
        }
    }
}
