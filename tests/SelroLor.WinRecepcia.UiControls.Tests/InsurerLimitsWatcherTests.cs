/*
 * Fills tbl_objednani with a fixed set of bookings on MariaDB and on PostgreSQL. It then refreshes
 * the view model on a dedicated STA thread that pumps its dispatcher until the state leaves Busy,
 * and compares per-insurer counts, remaining limits and the row for bookings without a code.
 * Further tests cover the error state, the code of an added insurer and the data service picked
 * from a connection string.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Linq;
using System.Threading;
using System.Windows.Threading;
using GalaSoft.MvvmLight.Threading;
using SelroLor.WinRecepcia.UiControls.InsurerLimitsWatcher.DataServices;
using SelroLor.WinRecepcia.UiControls.InsurerLimitsWatcher.ViewModel;
using Xunit;

namespace SelroLor.WinRecepcia.UiControls.Tests
{
    /// <summary>
    /// The insurer-limits job: the watcher's view model counts one month of bookings per insurer
    /// from tbl_objednani over ODBC, as the reception host drives it (its UI thread with a
    /// dispatcher, the host's connection string, SetInsurer, then Refresh).
    /// </summary>
    public class InsurerLimitsWatcherTests
    {
        private const string Db = "selrolor_uicontrols";

        private static string Env(string name, string fallback) => Environment.GetEnvironmentVariable(name) ?? fallback;

        /// <summary>
        /// Doubled braces in the interpolated string yield the literal braces that ODBC expects
        /// around the driver name.
        /// </summary>
        private static string MySqlOdbc(string db) =>
            $"DRIVER={{MySQL ODBC 8.0 Unicode Driver}};SERVER={Env("MYSQL_HOST", "127.0.0.1")};PORT={Env("MYSQL_PORT", "3306")};" +
            $"UID={Env("MYSQL_USER", "selrolor")};PWD={Env("MYSQL_PASSWORD", "selrolor")};DATABASE={db}";

        private static string PgOdbc(string db) =>
            $"DRIVER={{PostgreSQL Unicode}};SERVER={Env("PG_HOST", "127.0.0.1")};PORT={Env("PG_PORT", "5432")};" +
            $"UID={Env("PG_USER", "selrolor")};PWD={Env("PG_PASSWORD", "selrolor")};DATABASE={db}";

        /// <summary>
        /// ODBC commands use positional ? markers, so values bind in the order given; null is sent
        /// as DBNull.
        /// </summary>
        private static void Exec(OdbcConnection conn, string sql, params object[] values)
        {
            using var cmd = new OdbcCommand(sql, conn);
            foreach (var value in values)
                cmd.Parameters.AddWithValue("?", value ?? DBNull.Value);
            cmd.ExecuteNonQuery();
        }

        /// <summary>March 2024: 24 twice, 25 twice (one on the 31st in the evening), two without a code, two outside the month.</summary>
        private static void FillBookings(string connectionString, string dateTimeType)
        {
            using var conn = new OdbcConnection(connectionString);
            conn.Open();
            // Dropping the table first lets each run start from the same eight rows.
            Exec(conn, "DROP TABLE IF EXISTS tbl_objednani");
            // The column type is passed in because the MySQL table uses DATETIME and the
            // PostgreSQL one uses TIMESTAMP.
            Exec(conn, $"CREATE TABLE tbl_objednani (id_obj INT, dat_obj {dateTimeType}, txt_kod_p VARCHAR(10))");
            // The expected counts need 2401 to count for 24 and 2500 for 25, empty and null codes
            // to share the no-insurer row, and the rows on 29 February and 1 April to fall outside
            // March.
            var rows = new (DateTime, string)[]
            {
                (new DateTime(2024, 3, 1, 8, 0, 0), "2401"), (new DateTime(2024, 3, 15, 10, 0, 0), "24"),
                (new DateTime(2024, 3, 10, 9, 30, 0), "25"), (new DateTime(2024, 3, 31, 16, 45, 0), "2500"),
                (new DateTime(2024, 3, 12), ""), (new DateTime(2024, 3, 13), null),
                (new DateTime(2024, 2, 29, 23, 0, 0), "24"), (new DateTime(2024, 4, 1), "25"),
            };
            var id = 0;
            foreach (var (date, code) in rows)
                Exec(conn, "INSERT INTO tbl_objednani (id_obj, dat_obj, txt_kod_p) VALUES (?, ?, ?)", ++id, date, code);
        }

        /// <summary>
        /// What WPF installs on a UI thread (Mono's DispatcherSynchronizationContext is not
        /// implemented): posts go to the thread's dispatcher.
        /// </summary>
        private sealed class DispatcherContext : SynchronizationContext
        {
            private readonly Dispatcher _dispatcher;
            public DispatcherContext(Dispatcher dispatcher) => _dispatcher = dispatcher;
            /// <summary>
            /// Only Post is overridden; Send keeps the base behaviour of calling the delegate
            /// directly on the calling thread.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state) =>
                _dispatcher.BeginInvoke(DispatcherPriority.Normal, (Action)(() => d(state)));
        }

        /// <summary>
        /// Runs the view model on its own UI thread, as the host does: MvvmLight's DispatcherHelper
        /// on that thread's dispatcher and a dispatcher synchronization context, so the
        /// BackgroundWorker reports back there. Returns once the refresh leaves the Busy state.
        /// </summary>
        private static MainViewModel RefreshOnUiThread(string connectionString)
        {
            // Set inside the UI thread and read after Join; any exception there is kept in failure
            // so the test thread can assert on it.
            MainViewModel vm = null;
            Exception failure = null;
            var thread = new Thread(() =>
            {
                try
                {
                    // Initialize captures the current thread's dispatcher, so it is called here on
                    // the UI thread.
                    DispatcherHelper.Initialize();
                    // Installed before the refresh starts, so the BackgroundWorker captures it and
                    // its completion is posted back to this dispatcher.
                    SynchronizationContext.SetSynchronizationContext(new DispatcherContext(Dispatcher.CurrentDispatcher));
                    vm = new MainViewModel
                    {
                        ConnectionString = connectionString,
                        CurrentDate = new DateTime(2024, 3, 20),
                        ShallShowNullCodeCount = true
                    };
                    // The third argument is the limit: 24 with 2 bookings of 2 leaves 0, 25 with 2
                    // of 1 leaves -1, and 27 with none of 5 leaves 5.
                    vm.SetInsurer("24", "Dôvera", 2);
                    vm.SetInsurer("25", "VšZP", 1);
                    vm.SetInsurer("27", "Union", 5);

                    var frame = new DispatcherFrame();
                    // Subscribed before the command runs, so the change out of Busy cannot be
                    // missed; it stops the frame for any state other than Busy, the error state
                    // included.
                    vm.PropertyChanged += (s, e) =>
                    {
                        if (e.PropertyName == nameof(MainViewModel.CurrentState) && vm.CurrentState != MainViewModel.State.Busy)
                            frame.Continue = false;
                    };
                    Assert.True(vm.RefreshCommand.CanExecute(null));
                    vm.RefreshCommand.Execute(null);
                    // PushFrame pumps this thread's dispatcher until the frame is stopped; if the
                    // state never leaves Busy, the thread does not end and Join fails after 60 s.
                    Dispatcher.PushFrame(frame);
                }
                catch (Exception ex) { failure = ex; }
            });
            thread.IsBackground = true;
            // WPF expects its dispatcher threads to be single-threaded apartments.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(TimeSpan.FromSeconds(60)), "refresh did not finish");
            Assert.Null(failure);
            return vm;
        }

        private static void AssertCounts(MainViewModel vm)
        {
            Assert.Equal(MainViewModel.State.Idle, vm.CurrentState);
            var counts = vm.Results.Select(r => (r.InsurerCode, r.BookedCount, r.RemainingCount)).ToList();
            Assert.Equal(new List<(string, int, int)> { ("24", 2, 0), ("25", 2, -1), ("27", 0, 5), (null, 2, -1) }, counts);
            // For VšZP, 2 bookings against a limit of 1 give 2.0.
            Assert.Equal(2.0, vm.Results[1].Percentage);
            Assert.Equal("bez poisťovne", vm.Results[3].InsurerName);
        }

        [Fact]
        public void CountsMonthPerInsurer_MariaDbOdbc()
        {
            // Connects to an existing database first, because the test database may not exist yet.
            using (var conn = new OdbcConnection(MySqlOdbc(Env("MYSQL_DATABASE", "selrolor_test"))))
            {
                conn.Open();
                Exec(conn, $"CREATE DATABASE IF NOT EXISTS {Db}");
            }
            FillBookings(MySqlOdbc(Db), "DATETIME");

            AssertCounts(RefreshOnUiThread(MySqlOdbc(Db)));
        }

        [Fact]
        public void CountsMonthPerInsurer_PostgreSqlOdbc()
        {
            using (var conn = new OdbcConnection(PgOdbc(Env("PG_DATABASE", "selrolor_test"))))
            {
                conn.Open();
                // PostgreSQL has no CREATE DATABASE IF NOT EXISTS, so the pg_database catalogue is
                // queried first.
                using var cmd = new OdbcCommand("SELECT COUNT(*) FROM pg_database WHERE datname = ?", conn);
                cmd.Parameters.AddWithValue("?", Db);
                if (Convert.ToInt32(cmd.ExecuteScalar()) == 0)
                    Exec(conn, $"CREATE DATABASE {Db}");
            }
            FillBookings(PgOdbc(Db), "TIMESTAMP");

            AssertCounts(RefreshOnUiThread(PgOdbc(Db)));
        }

        [Fact]
        public void UnreachableDatabase_ShowsErrorState()
        {
            // Only the port is swapped, for 1, where the connection is expected to fail, so the
            // refresh ends in the error state.
            var vm = RefreshOnUiThread(MySqlOdbc(Db).Replace($"PORT={Env("MYSQL_PORT", "3306")}", "PORT=1"));

            Assert.Equal(MainViewModel.State.Error, vm.CurrentState);
            Assert.StartsWith("Pri načítaní údajov sa vyskytla chyba:", vm.ErrorMessage);
            Assert.All(vm.Results, r => Assert.Equal(0, r.BookedCount));
        }

        [Fact]
        public void AddedInsurerAfterADeletionGetsACodeNotInUse()
        {
            List<string> codes = null;
            Exception failure = null;
            var thread = new Thread(() =>
            {
                try
                {
                    DispatcherHelper.Initialize();
                    var vm = new MainViewModel();
                    vm.SetInsurer("01", "Dôvera", 2);
                    vm.SetInsurer("02", "VšZP", 1);
                    vm.SetInsurer("03", "Union", 5);

                    vm.DeleteInsurer("01");
                    // With 02 and 03 left, the test expects 04: not the deleted 01, and not 03,
                    // which is still in use.
                    vm.AddInsurer();

                    codes = vm.Insurers.Select(i => i.Code).ToList();
                }
                catch (Exception ex) { failure = ex; }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(TimeSpan.FromSeconds(60)), "adding did not finish");
            Assert.Null(failure);
            Assert.Equal(new[] { "02", "03", "04" }, codes);
        }

        [Fact]
        public void DataServiceIsChosenByConnectionString()
        {
            // The service is picked from the driver or provider text; a string that gives only a
            // DSN matches none and yields null.
            Assert.IsType<MySqlDataService>(DataService.GetDataService("DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=localhost"));
            Assert.IsType<PostgreSqlDataService>(DataService.GetDataService("Driver={PostgreSQL Unicode};Server=localhost"));
            Assert.IsType<MdbDataService>(DataService.GetDataService(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=C:\data\db.mdb"));
            Assert.Null(DataService.GetDataService("DSN=reception"));
        }
    }
}
