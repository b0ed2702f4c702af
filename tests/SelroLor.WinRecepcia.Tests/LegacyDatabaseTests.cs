/*
 * Builds a test database on a MySQL-protocol server and on PostgreSQL from one shared set of
 * CREATE and INSERT statements. It then links a DataService to that database through an ODBC
 * string and checks what each read method returns. Each server test drops and recreates the
 * database first, so leftovers from an earlier run cannot change the results. Host, port and
 * credentials come from environment variables and fall back to local defaults. The last two tests
 * need no server: one checks that a server link is refused for an SQLite type, the other calls
 * ConnectionStringEx.FromOdbc directly.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Messaging;
using MySql.Data.MySqlClient;
using Npgsql;
using SelroLor.Utils.Database;
using SelroLor.WinRecepcia.Data;
using SelroLor.WinRecepcia.Fx;
using SelroLor.WinRecepcia.Fx.Data;
using SelroLor.WinRecepcia.Messages;
using SelroLor.WinRecepcia.Model;
using Xunit;

namespace SelroLor.WinRecepcia.Tests
{
    /// <summary>
    /// The legacy-database jobs: the host relinks the reception database to an SQL server with an
    /// ODBC string (SetLinkedDbPath), and the shell, session and login view read users, profiles,
    /// patients, logins and the provider through DataService. Tables are created by the tests in
    /// their own databases (selrolor_winrec) on MariaDB and PostgreSQL.
    /// </summary>
    public class LegacyDatabaseTests
    {
        /// <summary>
        /// One name serves the ODBC strings and the DROP/CREATE statements, so the database the
        /// tests rebuild is the one DataService links to.
        /// </summary>
        private const string Db = "selrolor_winrec";

        /// <summary>
        /// The fallback is used only when the variable is unset; a variable that is set but empty
        /// is passed through as an empty value.
        /// </summary>
        private static string Env(string name, string fallback) => Environment.GetEnvironmentVariable(name) ?? fallback;

        /// <summary>
        /// The doubled braces in the interpolated string produce the literal braces around the
        /// driver name. DRIVER and OPTION are the keys the first test expects to be removed from
        /// the stored string.
        /// </summary>
        private static string MySqlOdbc =>
            $"DRIVER={{MySQL ODBC 8.0 Unicode Driver}};SERVER={Env("MYSQL_HOST", "127.0.0.1")};PORT={Env("MYSQL_PORT", "3306")};" +
            $"DATABASE={Db};UID={Env("MYSQL_USER", "selrolor")};PWD={Env("MYSQL_PASSWORD", "selrolor")};OPTION=3;";

        /// <summary>
        /// DRIVER, SSLmode and ReadOnly are the keys the FromOdbc test expects to be dropped when
        /// this form is converted for Npgsql.
        /// </summary>
        private static string PgOdbc =>
            $"DRIVER={{PostgreSQL Unicode}};SERVER={Env("PG_HOST", "127.0.0.1")};PORT={Env("PG_PORT", "5432")};" +
            $"DATABASE={Db};UID={Env("PG_USER", "selrolor")};PWD={Env("PG_PASSWORD", "selrolor")};SSLmode=disable;ReadOnly=0;";

        /// <summary>
        /// The same statements run unchanged on both servers, so only column types both accept are
        /// used. PostgreSQL folds these unquoted mixed-case names to lower case.
        /// </summary>
        private static readonly string[] Tables =
        {
            "CREATE TABLE tbl_user (id_user INT PRIMARY KEY, txt_meno VARCHAR(50), txt_priezv VARCHAR(50), txt_pwd VARCHAR(50))",
            "CREATE TABLE tbl_Profily (id_profil INT PRIMARY KEY, nl_id_lekara INT, txt_popis VARCHAR(50), bol_root BOOLEAN, bol_vykony BOOLEAN, " +
            "txt_kod_new VARCHAR(20), txt_kod_pzs VARCHAR(20), txt_jruz_oupzs VARCHAR(40), txt_jruz_zpr VARCHAR(40))",
            "CREATE TABLE tbl_Pacienti (id_pacienta INT PRIMARY KEY, txt_Priezvisko VARCHAR(50), txt_meno VARCHAR(50), txt_RodneCislo VARCHAR(11), " +
            "txt_Ulica VARCHAR(50), txt_Mesto VARCHAR(50), txt_PSC VARCHAR(6), txt_pozn VARCHAR(100), txt_Zamestanie VARCHAR(50), txt_zam_adresa VARCHAR(50), " +
            "txt_zam_psc VARCHAR(6), txt_zam_mesto VARCHAR(50), txt_kod_p VARCHAR(4), nl_id_lekara INT, dat_DatumNarodenia DATE, txt_TelefonDomov VARCHAR(20), " +
            "txt_TelefonPraca VARCHAR(20), txt_TelefonMobil VARCHAR(20), txt_Email VARCHAR(50), txt_Pohlavie VARCHAR(1), bol_kapitacia BOOLEAN)",
            "CREATE TABLE tbl_Login (id_login INT PRIMARY KEY, txt_nazov VARCHAR(50), txt_Flags VARCHAR(20), nl_id_owner INT, txt_user VARCHAR(50), txt_pswd VARCHAR(50), txt_typ VARCHAR(10))",
            "CREATE TABLE tbl_Dodavatel (txt_ICO VARCHAR(12), txt_dodavatel VARCHAR(80), txt_ulica VARCHAR(50), txt_PSC VARCHAR(6), txt_mesto VARCHAR(50))",
        };

        /// <summary>
        /// The row counts match the assertions: two users, three profiles (two owned by user 1),
        /// two patients, one login and one provider row.
        /// </summary>
        private static readonly string[] Rows =
        {
            "INSERT INTO tbl_user VALUES (1, 'Ján', 'Vzorový', 'x'), (2, 'Eva', 'Adamová', 'y')",
            "INSERT INTO tbl_Profily VALUES (10, 1, 'Všeobecná ambulancia', TRUE, FALSE, 'A1111', 'P1111', 'OUPZS-1', 'ZPR-1'), " +
            "(11, 1, 'Výkony', FALSE, TRUE, 'A1111', 'P1112', NULL, NULL), (12, 2, 'Ambulancia sestry', TRUE, FALSE, 'A2222', 'P1111', 'OUPZS-1', 'ZPR-2')",
            "INSERT INTO tbl_Pacienti VALUES (100, 'Nováková', 'Mária', '4551011234', 'Hlavná 1', 'Košice', '04001', NULL, NULL, NULL, NULL, NULL, '24', 1, '1945-01-01', " +
            "NULL, NULL, '0900123456', 'maria@mail.example', 'Z', TRUE), " +
            "(101, 'Kováč', 'Peter', '8001011234', NULL, 'Prešov', NULL, NULL, NULL, NULL, NULL, NULL, '25', 2, '1980-01-01', NULL, NULL, NULL, NULL, 'M', FALSE)",
            "INSERT INTO tbl_Login VALUES (1, 'eZdravie', 'A', 1, 'u', 'p', 'EH')",
            "INSERT INTO tbl_Dodavatel VALUES ('12345678', 'Ambulancia s.r.o.', 'Hlavná 1', '04001', 'Košice')",
        };

        private static void CreateMySqlDatabase()
        {
            // The string names no database, because the database is dropped and recreated on this
            // same connection. utf8mb4 keeps the accented test text intact.
            var server = $"Server={Env("MYSQL_HOST", "127.0.0.1")};Port={Env("MYSQL_PORT", "3306")};Uid={Env("MYSQL_USER", "selrolor")};Pwd={Env("MYSQL_PASSWORD", "selrolor")};CharSet=utf8mb4";
            using (var conn = new MySqlConnection(server))
            {
                conn.Open();
                // The order matters: USE points the session at the new database before the tables
                // are created, and the inserts need those tables to exist.
                foreach (var sql in new[] { $"DROP DATABASE IF EXISTS {Db}", $"CREATE DATABASE {Db} CHARACTER SET utf8mb4", $"USE {Db}" }.Concat(Tables).Concat(Rows))
                    new MySqlCommand(sql, conn).ExecuteNonQuery();
            }
        }

        private static void CreatePostgreSqlDatabase()
        {
            var server = $"Host={Env("PG_HOST", "127.0.0.1")};Port={Env("PG_PORT", "5432")};Username={Env("PG_USER", "selrolor")};Password={Env("PG_PASSWORD", "selrolor")}";
            // The statements run against the maintenance database, because PostgreSQL cannot drop
            // the database a session is connected to.
            using (var conn = new NpgsqlConnection(server + ";Database=postgres"))
            {
                conn.Open();
                new NpgsqlCommand($"DROP DATABASE IF EXISTS {Db}", conn).ExecuteNonQuery();
                new NpgsqlCommand($"CREATE DATABASE {Db}", conn).ExecuteNonQuery();
            }
            // Empties Npgsql's connection pools, closing idle pooled connections before the new
            // database is opened.
            NpgsqlConnection.ClearAllPools();
            // PostgreSQL has no USE, so a second connection opens the new database by name.
            using (var conn = new NpgsqlConnection(server + ";Database=" + Db))
            {
                conn.Open();
                foreach (var sql in Tables.Concat(Rows))
                    new NpgsqlCommand(sql, conn).ExecuteNonQuery();
            }
        }

        [Fact]
        public async Task MySqlOdbcLink_ReadsUsersProfilesPatientsLoginsAndProvider()
        {
            CreateMySqlDatabase();
            // Registering under this token lets the Unregister call below remove only this test's
            // handler from the shared Messenger.Default.
            var changed = new object();
            DatabaseChangedMessage received = null;
            Messenger.Default.Register<DatabaseChangedMessage>(changed, m => received = m);
            var dataService = new DataService();

            dataService.SetLinkedDbPath(MySqlOdbc, DbConnectionType.MySql);

            // Unregistering before the asserts means a failed assert does not leave a handler on
            // the static messenger.
            Messenger.Default.Unregister(changed);
            Assert.NotNull(received);
            Assert.True(dataService.IsLinkedSomeSqlServer);
            // The ODBC-only keys are gone and the string is stored as SharedDb in the exe config.
            Assert.DoesNotContain("DRIVER", dataService.SharedDbConnectionString, StringComparison.OrdinalIgnoreCase);
            Assert.DoesNotContain("OPTION", dataService.SharedDbConnectionString, StringComparison.OrdinalIgnoreCase);
            // (Read back from the file: Mono's ConfigurationManager.RefreshSection does not reload it.)
            var written = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).ConnectionStrings.ConnectionStrings["SharedDb"];
            // The equality shows that the converted string, not the ODBC one, is what was stored.
            Assert.Equal(dataService.SharedDbConnectionString, written.ConnectionString);
            // None of the inserted rows feed this expected role list.
            Assert.Equal(new[] { RoleType.Doctor, RoleType.Sister, RoleType.SupplyingDoctor, RoleType.SupplyingSister }, dataService.Roles.Select(r => r.RoleType).ToArray());

            var users = await dataService.GetUsersAsync();
            // Id 2 comes first, so the list is alphabetical by last name, the reverse of id order.
            Assert.Equal(new[] { "Adamová", "Vzorový" }, users.Select(u => u.LastName).ToArray());
            // The COM shell casts the user it gets to the model user.
            var user = Assert.IsType<User>(await dataService.GetUserAsync(1));
            Assert.Equal("Ján Vzorový", user.FullNameTitled);

            var profiles = await dataService.GetHealthProProfilesAsync();
            // The expected order (ids 12, 10, 11) is alphabetical by description, not by id.
            Assert.Equal(new[] { "Ambulancia sestry", "Všeobecná ambulancia", "Výkony" }, profiles.Select(p => p.ShortName).ToArray());
            var profile = await dataService.GetHealthProProfileAsync(10);
            // UserId comes from nl_id_lekara, and IsRoot comes from bol_root being TRUE on profile
            // 10.
            Assert.Equal(("A1111", "P1111", "OUPZS-1", "ZPR-1", true, 1), (profile.ACode, profile.PCode, profile.OupzsJruzId, profile.ZPrJruzId, profile.IsRoot, profile.UserId));
            // An unknown id gives null rather than an exception.
            Assert.Null(await dataService.GetHealthProProfileAsync(99));

            Assert.Equal(2, (await dataService.GetPatientsAsync()).Count);
            // A lower-case fragment matches the capitalised surname of patient 100 only, so the
            // search ignores case.
            var found = await dataService.GetPatientsFromSearchAsync("novák", null, StringSearchType.Contains);
            Assert.Equal("Mária Nováková", Assert.Single(found).FullName);
            var patient = await dataService.GetPatientAsync(100);
            // InsurerCode comes from txt_kod_p and IsOwnPatient from bol_kapitacia being TRUE.
            Assert.Equal(("4551011234", "24", "0900123456", new DateTime(1945, 1, 1), true), (patient.BirthNumber, patient.InsurerCode, patient.Mobile, patient.BirthDate, patient.IsOwnPatient));
            Assert.Null(await dataService.GetPatientAsync(999));

            Assert.Equal("eZdravie", Assert.Single(await dataService.GetLoginsAsync()).Name);
            // FullAddress joins street, postal code and city from the single tbl_Dodavatel row.
            Assert.Equal("Hlavná 1, 04001 Košice", (await dataService.GetPzsProfileAsync()).FullAddress);
        }

        [Fact]
        public async Task PostgreSqlOdbcLink_ReadsThroughThePostgreSqlProvider()
        {
            CreatePostgreSqlDatabase();
            var dataService = new DataService();

            // The type argument is MySql, yet the assertion below expects the Npgsql key "Host=",
            // so the PostgreSQL provider follows from the ODBC string.
            dataService.SetLinkedDbPath(PgOdbc, DbConnectionType.MySql);

            Assert.StartsWith("Host=", dataService.SharedDbConnectionString);
            Assert.Equal(new[] { "Adamová", "Vzorový" }, (await dataService.GetUsersAsync()).Select(u => u.LastName).ToArray());
            Assert.Equal(2, (await dataService.GetUserAsync(2)).Id);
            Assert.Equal(3, (await dataService.GetHealthProProfilesAsync()).Count);
            Assert.Equal("ZPR-2", (await dataService.GetHealthProProfileAsync(12)).ZPrJruzId);
            // An upper-case term matches only patient 101's first name, so the search covers first
            // names as well as surnames.
            Assert.Equal(101, Assert.Single(await dataService.GetPatientsFromSearchAsync("PETER", null, StringSearchType.Contains)).Id);
            Assert.Equal("12345678", (await dataService.GetPzsProfileAsync()).Ico);
        }

        [Fact]
        public void SqlServerLinkWithSqliteSharedDb_IsRejectedBeforeAnythingChanges()
        {
            var dataService = new DataService();

            // No database is built for this test, because the link is refused before any
            // connection is attempted.
            Assert.Throws<ArgumentException>(() => dataService.SetLinkedDbPath(MySqlOdbc, DbConnectionType.Sqlite));

            // Both properties stay null, which shows the rejected call neither stored a path nor
            // opened a connection.
            Assert.Null(dataService.LinkedDbPath);
            Assert.Null(dataService.Connection);
        }

        [Fact]
        public void FromOdbc_DropsTheKeysTheServerDriverRejects()
        {
            var mySql = ConnectionStringEx.FromOdbc("DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=db;PORT=3307;DATABASE=winrec;UID=u;PWD=p;OPTION=3", DbConnectionType.MySql, out var removedMySql);
            // The removed keys come back as a semicolon-terminated list. They are lower-cased here
            // so the check does not depend on their returned case.
            Assert.Equal("driver;option;", removedMySql.ToLowerInvariant());
            var builder = new MySqlConnectionStringBuilder(mySql);
            // 3307u is used because MySqlConnectionStringBuilder.Port is unsigned; UID and PWD end
            // up as UserID and Password.
            Assert.Equal(("db", 3307u, "winrec", "u", "p"), (builder.Server, builder.Port, builder.Database, builder.UserID, builder.Password));
            // Written with spaces around '=', the keys are the same ones.
            var spaced = Task.Run(() => ConnectionStringEx.FromOdbc("DRIVER = {MySQL ODBC 8.0 Unicode Driver}; SERVER = db; PORT = 3307; DATABASE = winrec; UID = u; PWD = p", DbConnectionType.MySql, out _));
            // Running the parse on a task with a five-second wait makes a hang on spaced keys fail
            // the test instead of blocking the run.
            Assert.True(spaced.Wait(TimeSpan.FromSeconds(5)));
            builder = new MySqlConnectionStringBuilder(spaced.Result);
            Assert.Equal(("db", 3307u, "winrec", "u", "p"), (builder.Server, builder.Port, builder.Database, builder.UserID, builder.Password));
            // Connector/ODBC's VERIFY_CA is no MySqlClient SslMode: the builder's own error comes out.
            var refused = Assert.Throws<ArgumentException>(() => ConnectionStringEx.FromOdbc("DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=db;SSLMODE=VERIFY_CA", DbConnectionType.MySql, out _));
            // The builder's message names the rejected value.
            Assert.Contains("VERIFY_CA", refused.Message);

            var pg = ConnectionStringEx.FromOdbc("DRIVER={PostgreSQL Unicode};SERVER=db;PORT=5433;DATABASE=winrec;UID=u;PWD=p;SSLmode=disable;ReadOnly=0", DbConnectionType.MySql, out var removedPg);
            // Npgsql takes UID/PWD, but not psqlODBC's lower-case "disable" nor ReadOnly.
            Assert.Equal("DRIVER;SSLmode;ReadOnly;", removedPg);
            var pgBuilder = new NpgsqlConnectionStringBuilder(pg);
            // Npgsql's Port is an int, unlike MySqlClient's unsigned one.
            Assert.Equal(("db", 5433, "winrec", "u", "p"), (pgBuilder.Host, pgBuilder.Port, pgBuilder.Database, pgBuilder.Username, pgBuilder.Password));
        }
    }
}
