/*
 * Exercises the persistent scheduled-task queue against a real SQLite file or a MariaDB database.
 * Tasks are stored through TaskScheduler, picked up by its run loop and handed to a fake client,
 * which collects them in a blocking collection the test waits on. Some tests edit the table
 * directly with raw SQL to create expired or stuck rows. Others start a second scheduler on the
 * same database to check that synchronization rebuilds the in-memory Tasks list. Two tests swap in
 * a slow fake store, or a synchronization context that holds posted callbacks, to check that
 * synchronizations do not overlap and that a delayed add does not duplicate a listed task.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using SelroLor.Utils.Database;
using Xunit;

namespace SelroLor.Utils.Tests
{
    /// <summary>The persistent request queue on SQLite (a temp file) and on MariaDB (MYSQL_* variables, loopback default).</summary>
    public class QueueTests
    {
        /// <summary>
        /// ClientId and Author each get a fresh GUID per instance, so rows left on a shared
        /// database by other runs belong to no client of this one.
        /// </summary>
        private class Client : IClient
        {
            public string ClientId { get; } = "client-" + Guid.NewGuid().ToString("N");
            public string Name => "test";
            /// <summary>
            /// Settable, because two tests clear it to show what a client with an empty author
            /// receives.
            /// </summary>
            public string Author { get; set; } = "author-" + Guid.NewGuid().ToString("N");
            public bool CanRunScheduledTask => true;
            /// <summary>
            /// A BlockingCollection, so the test can wait with TryTake and a timeout while the
            /// scheduler runs tasks elsewhere.
            /// </summary>
            public readonly BlockingCollection<IScheduledTask> Ran = new BlockingCollection<IScheduledTask>();

            public Task RunScheduledTaskAsync(IScheduledTask scheduledTask)
            {
                // Only records the task and returns completed at once; the check after the first
                // run still finds the task locked.
                Ran.Add(scheduledTask);
                return Task.CompletedTask;
            }
        }

        /// <summary>
        /// Falls back only when the variable is unset (null); an empty value is used as it is.
        /// </summary>
        private static string Env(string name, string fallback) => Environment.GetEnvironmentVariable(name) ?? fallback;

        /// <summary>
        /// SQLite gets a new file name in a GUID-named folder under the temp path for every call.
        /// For MySql the parts come from the MYSQL_* variables with loopback defaults, so all MySql
        /// runs share one database.
        /// </summary>
        private static string ConnectionString(DbConnectionType type) => type == DbConnectionType.Sqlite
            ? "Data Source=" + Path.Combine(Path.GetTempPath(), "queue-" + Guid.NewGuid().ToString("N"), "queue.sqlite")
            : $"Server={Env("MYSQL_HOST", "127.0.0.1")};Port={Env("MYSQL_PORT", "3306")};Uid={Env("MYSQL_USER", "selrolor")};" +
              $"Pwd={Env("MYSQL_PASSWORD", "selrolor")};Database={Env("MYSQL_DATABASE", "selrolor_test")};SslMode=None;AllowPublicKeyRetrieval=true";

        /// <summary>Runs SQL beside the code, as another program on the same database would.</summary>
        private static void Sql(DbConnectionType type, string connectionString, string sql)
        {
            // Picks the ADO.NET connection class by type; the cast on the first branch gives the
            // conditional a common type.
            using (IDbConnection connection = type == DbConnectionType.Sqlite
                       ? (IDbConnection)new System.Data.SQLite.SQLiteConnection(connectionString)
                       : new MySql.Data.MySqlClient.MySqlConnection(connectionString))
            using (var command = connection.CreateCommand())
            {
                // Each call opens its own connection and runs one statement; the using blocks
                // dispose the command and the connection.
                connection.Open();
                command.CommandText = sql;
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// ExpiresInMinutes defaults to 0; the expiry test passes 60 and then overwrites Expires in
        /// SQL. UserData is JSON that must come back unchanged.
        /// </summary>
        private static ScheduledTask NewTask(Client client, int expiresInMinutes = 0) => new ScheduledTask
        {
            TaskId = Guid.NewGuid().ToString(),
            ClientId = client.ClientId,
            Author = client.Author,
            DisplayName = "request",
            UserData = "{\"payload\":1}",
            ExpiresInMinutes = expiresInMinutes,
        };

        [Theory]
        [InlineData(DbConnectionType.Sqlite)]
        [InlineData(DbConnectionType.MySql)]
        public async Task ScheduledTaskRunsForItsClientAndKeepsItsState(DbConnectionType type)
        {
            // A plain SynchronizationContext queues posted callbacks to the thread pool, so no UI
            // thread is needed.
            var scheduler = new TaskScheduler(ConnectionString(type), type, new SynchronizationContext());
            var client = new Client();
            scheduler.AddClient(client);
            var task = NewTask(client);

            // Passes 0 for addMinutes, whose default in the store interface is 5, and the run
            // below expects the task within 20 seconds.
            Assert.True(await scheduler.ScheduleTaskAsync(task, 0));
            Assert.True(scheduler.StartScheduler());
            Assert.True(client.Ran.TryTake(out var ran, TimeSpan.FromSeconds(20)), "the scheduler did not run the task");
            scheduler.StopScheduler();

            Assert.Equal(task.TaskId, ran.TaskId);
            Assert.Equal(task.UserData, ran.UserData);
            // The task is still locked after the client's run returned; only the explicit unlock
            // below clears it.
            Assert.True((await scheduler.GetTaskAsync(task.TaskId)).IsLocked);

            // The error text is stored, the lock is cleared and the task is disabled. Reading it
            // back by author shows "Chyba|Popis chyby|False|True": disabled means postponed.
            Assert.True(await scheduler.UpdateTaskErrorAsync(task.TaskId, "Chyba", "Popis chyby"));
            Assert.True(await scheduler.UnlockTaskAsync(task.TaskId));
            Assert.True(await scheduler.DisableTaskAsync(task.TaskId));
            var stored = await scheduler.GetTaskAsync(task.TaskId, client.Author);
            Assert.Equal("Chyba|Popis chyby|False|True", $"{stored.ErrorMessage}|{stored.ErrorDescription}|{stored.IsLocked}|{stored.IsPostponed}");
            // Enabling clears IsPostponed, and the row still counts as the client's one remaining
            // task.
            Assert.True(await scheduler.EnableTaskAsync(task.TaskId));
            Assert.False((await scheduler.GetTaskAsync(task.TaskId)).IsPostponed);
            Assert.Equal(1, await scheduler.GetRemainingTasksForClientAsync(client.ClientId));

            Assert.True(await scheduler.RemoveTaskAsync(task.TaskId));
            // After removal the lookup returns null rather than throwing.
            Assert.Null(await scheduler.GetTaskAsync(task.TaskId));
        }

        [Theory]
        [InlineData(DbConnectionType.Sqlite)]
        [InlineData(DbConnectionType.MySql)]
        public async Task ExpiredTasksAreDeletedAndFrozenTasksUnlocked(DbConnectionType type)
        {
            var connectionString = ConnectionString(type);
            var scheduler = new TaskScheduler(connectionString, type, new SynchronizationContext());
            var client = new Client();
            scheduler.AddClient(client);
            // Three tasks: one with a 60-minute expiry whose Expires is then set in the past, one
            // faked as stuck in a run, and one disabled.
            var expired = NewTask(client, expiresInMinutes: 60);
            var frozen = NewTask(client);
            var postponed = NewTask(client);
            Assert.True(await scheduler.ScheduleTaskAsync(expired, 0));
            Assert.True(await scheduler.ScheduleTaskAsync(frozen, 0));
            Assert.True(await scheduler.ScheduleTaskAsync(postponed, 0));
            Assert.True(await scheduler.DisableTaskAsync(postponed.TaskId));

            var sqlite = type == DbConnectionType.Sqlite;
            // Moves Expires 3 minutes and Scheduled 2 minutes into the past, using local time on
            // SQLite and NOW() on MariaDB.
            Sql(type, connectionString, "UPDATE utils_ScheduledTasks SET Expires = " +
                (sqlite ? "DATETIME('now','localtime','-3 minutes'), Scheduled = DATETIME('now','localtime','-2 minutes')" : "NOW() - INTERVAL 3 MINUTE, Scheduled = NOW() - INTERVAL 2 MINUTE") +
                $" WHERE TaskId = '{expired.TaskId}'");
            // Locks the frozen task with LastTry 20 minutes back, so it looks abandoned by a run
            // that never finished.
            Sql(type, connectionString, "UPDATE utils_ScheduledTasks SET IsLocked = 1, LastTry = " +
                (sqlite ? "DATETIME('now','localtime','-20 minutes')" : "NOW() - INTERVAL 20 MINUTE") + $" WHERE TaskId = '{frozen.TaskId}'");

            scheduler.StartScheduler();
            // Only the frozen task runs: it is unlocked and given to the client, while the expired
            // row is deleted and the postponed one is skipped.
            Assert.True(client.Ran.TryTake(out var ran, TimeSpan.FromSeconds(30)), "the frozen task was not unlocked and run");
            scheduler.StopScheduler();

            Assert.Equal(frozen.TaskId, ran.TaskId);
            Assert.Null(await scheduler.GetTaskAsync(expired.TaskId));
            // The postponed task was never locked, because it never ran.
            Assert.False((await scheduler.GetTaskAsync(postponed.TaskId)).IsLocked);
            // TryTake took the one task that ran, so an empty collection means no second task
            // reached the client before the stop.
            Assert.Empty(client.Ran);

            // Another scheduler on the same database mirrors the client's remaining tasks.
            var mirror = new TaskScheduler(connectionString, type, new SynchronizationContext());
            // A second scheduler with the same client reads the table; the loop polls up to 100
            // times at 100 ms until it lists two tasks.
            mirror.AddClient(client);
            mirror.ScheduleSynchronization();
            for (var i = 0; i < 100 && mirror.Tasks.Count < 2; i++) await Task.Delay(100);
            // Sorted ids are compared: the frozen and postponed tasks remain and are listed, while
            // the expired one is gone.
            Assert.Equal(new[] { frozen.TaskId, postponed.TaskId }.OrderBy(x => x), mirror.Tasks.Select(x => x.TaskId).OrderBy(x => x));
        }

        [Theory]
        [InlineData(DbConnectionType.Sqlite)]
        [InlineData(DbConnectionType.MySql)]
        public async Task ClientWithoutAuthorGetsNoTaskAndFrozenTasksAreStillUnlocked(DbConnectionType type)
        {
            var connectionString = ConnectionString(type);
            var scheduler = new TaskScheduler(connectionString, type, new SynchronizationContext());
            // The client's author is empty, and the task is given a different random author, so no
            // client here owns it.
            var client = new Client { Author = "" };
            scheduler.AddClient(client);
            var frozen = NewTask(client);
            frozen.Author = "author-" + Guid.NewGuid().ToString("N");
            Assert.True(await scheduler.ScheduleTaskAsync(frozen, 0));
            Sql(type, connectionString, "UPDATE utils_ScheduledTasks SET IsLocked = 1, LastTry = " +
                (type == DbConnectionType.Sqlite ? "DATETIME('now','localtime','-20 minutes')" : "NOW() - INTERVAL 20 MINUTE") + $" WHERE TaskId = '{frozen.TaskId}'");

            // With no task to give, the scheduler returns at once and goes on to unlock the frozen ones.
            Assert.True(Task.Run(() => scheduler.StartScheduler()).Wait(TimeSpan.FromSeconds(10)), "StartScheduler did not return");
            // Polls up to 100 times at 100 ms until the frozen row reads as unlocked.
            var unlocked = false;
            for (var i = 0; i < 100 && !unlocked; i++)
            {
                await Task.Delay(100);
                unlocked = !(await scheduler.GetTaskAsync(frozen.TaskId)).IsLocked;
            }
            scheduler.StopScheduler();

            Assert.True(unlocked, "the frozen task was not unlocked");
            // The unlocked task was not handed to the author-less client.
            Assert.Empty(client.Ran);
            // Removed explicitly because the MySql database is shared between runs.
            Assert.True(await scheduler.RemoveTaskAsync(frozen.TaskId));
        }

        [Theory]
        [InlineData(DbConnectionType.Sqlite)]
        [InlineData(DbConnectionType.MySql)]
        public async Task SynchronizationAfterTheAuthorIsClearedEmptiesTheList(DbConnectionType type)
        {
            var scheduler = new TaskScheduler(ConnectionString(type), type, new SynchronizationContext());
            var client = new Client();
            scheduler.AddClient(client);
            var task = NewTask(client);
            Assert.True(await scheduler.ScheduleTaskAsync(task, 0));
            // Adding to Tasks happens through the context after ScheduleTaskAsync returns, so the
            // loop waits up to 5 seconds for it to appear.
            for (var i = 0; i < 100 && scheduler.Tasks.Count == 0; i++) await Task.Delay(50);
            Assert.Single(scheduler.Tasks);

            // With no client left with an author, no task is the client's and the list is emptied.
            client.Author = "";
            // The client now has an empty author, so the task matches no client and the
            // resynchronized list drains to empty.
            scheduler.ScheduleSynchronization();
            for (var i = 0; i < 100 && scheduler.Tasks.Count > 0; i++) await Task.Delay(50);
            Assert.Empty(scheduler.Tasks);
            Assert.True(await scheduler.RemoveTaskAsync(task.TaskId));
        }

        /// <summary>A store whose reads take a while, as a remote database's do; the first read fails.</summary>
        private sealed class SlowStore : ITaskSchedulerDataProvider
        {
            /// <summary>
            /// _reading counts reads in flight, MostAtOnce keeps its peak, and Done counts finished
            /// reads.
            /// </summary>
            private int _reading;
            public int Done, MostAtOnce;

            public async Task<IList<IScheduledTask>> GetTasksAsync(IDictionary<string, IClient> clients)
            {
                // Interlocked.Increment returns the new count, so a read starting while another
                // waits in its delay raises MostAtOnce to 2.
                MostAtOnce = Math.Max(MostAtOnce, Interlocked.Increment(ref _reading));
                await Task.Delay(200);
                Interlocked.Decrement(ref _reading);
                // Done is counted after the delay; the first finished read throws IOException and
                // later ones return an empty list.
                if (Interlocked.Increment(ref Done) == 1) throw new IOException("database unreachable");
                return new List<IScheduledTask>();
            }

            /// <summary>
            /// Every other member throws NotSupportedException; the test only drives
            /// synchronizations, which read through GetTasksAsync.
            /// </summary>
            public Task<bool> TaskExistsAsync(string taskId) => throw new NotSupportedException();
            public Task<IScheduledTask> GetNextTaskToRunAsync(IDictionary<string, IClient> clients) => throw new NotSupportedException();
            public Task<bool> LockTaskAsync(string taskId) => throw new NotSupportedException();
            public Task<bool> UnlockTaskAsync(string taskId) => throw new NotSupportedException();
            public Task<bool> UnlockFrozenTasksAsync() => throw new NotSupportedException();
            public Task<bool> DeleteExpiredTasksAsync() => throw new NotSupportedException();
            public Task<bool> DisableTaskAsync(string taskId) => throw new NotSupportedException();
            public Task<bool> EnableTaskAsync(string taskId) => throw new NotSupportedException();
            public Task<IScheduledTask> GetTaskAsync(string taskId, string author = null) => throw new NotSupportedException();
            public Task<bool> ScheduleTaskAsync(IScheduledTask scheduledScheduledTask, long addMinutes = 5) => throw new NotSupportedException();
            public Task<bool> UpdateTaskErrorAsync(string taskId, string errorMessage, string errorDescription) => throw new NotSupportedException();
            public Task<bool> UpdateTaskStatusAsync(string taskId, TaskStatus status) => throw new NotSupportedException();
            public Task<bool> DeleteTaskAsync(string taskId) => throw new NotSupportedException();
            public Task<long> GetRemainingTasksForClientAsync(string clientId) => throw new NotSupportedException();
            public void UpdateAuthors(string oldAuthor, string newAuthor) => throw new NotSupportedException();
        }

        [Fact]
        public async Task SynchronizationsRunOneAtATimeAndAFailedOneDoesNotStopTheNext()
        {
            var store = new SlowStore();
            // This constructor takes the store directly, so no database is opened.
            var scheduler = new TaskScheduler(store, new SynchronizationContext());
            // Three requests are made back to back, and the loop then polls up to 100 times at 50
            // ms. With reads of 200 ms each, three reads in a row take about 600 ms.
            for (var i = 0; i < 3; i++) scheduler.ScheduleSynchronization();
            for (var i = 0; i < 100 && store.Done < 3; i++) await Task.Delay(50);

            // All three reads finished, including the two after the failed first one, and at most
            // one was ever in flight.
            Assert.Equal(3, store.Done);
            Assert.Equal(1, store.MostAtOnce);
        }

        /// <summary>A context whose posts wait until released, as a busy UI thread's do; sends run at once.</summary>
        private sealed class HeldPostsContext : SynchronizationContext
        {
            /// <summary>
            /// Posted callbacks are queued until Release. Send is not overridden, so the base class
            /// runs it at once on the caller's thread.
            /// </summary>
            private readonly ConcurrentQueue<Action> _held = new ConcurrentQueue<Action>();
            public override void Post(SendOrPostCallback d, object state) => _held.Enqueue(() => d(state));
            /// <summary>
            /// Runs the held callbacks on the calling thread until the queue is empty, including
            /// any posted while releasing.
            /// </summary>
            public void Release() { while (_held.TryDequeue(out var action)) action(); }
        }

        [Fact]
        public async Task TaskScheduledWhileSynchronizingIsListedOnceAndRemoved()
        {
            var context = new HeldPostsContext();
            // The scheduler's list updates now wait in this context until released.
            var scheduler = new TaskScheduler(ConnectionString(DbConnectionType.Sqlite), DbConnectionType.Sqlite, context);
            var client = new Client();
            scheduler.AddClient(client);
            var task = NewTask(client);

            // The scheduler's own add is posted and waits; a synchronization lists the task meanwhile.
            Assert.True(await scheduler.ScheduleTaskAsync(task, 0));
            // The synchronization fills Tasks while the scheduler's own posted add is still held.
            scheduler.ScheduleSynchronization();
            for (var i = 0; i < 100 && scheduler.Tasks.Count == 0; i++) await Task.Delay(50);
            // Runs the held add only after the synchronization has already listed the task.
            context.Release();

            // The task appears once, even though both the synchronization and the released add
            // brought it in.
            Assert.Equal(new[] { task.TaskId }, scheduler.Tasks.Select(x => x.TaskId));
            Assert.True(await scheduler.RemoveTaskAsync(task.TaskId));
            // The list is empty straight after RemoveTaskAsync, with no Release in between.
            Assert.Empty(scheduler.Tasks);
        }
    }
}
