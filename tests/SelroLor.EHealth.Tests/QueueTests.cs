/*
 * Tests for the client's offline request queue, on a SQLite or MySQL local store.
 * RecordingScheduler wraps the real TaskScheduler and keeps every task passed to
 * ScheduleTaskAsync, so the test can inspect that task and replay it later. The main theory sends
 * a queueable request while the bus is unreachable. It then checks the eh_Requests row and the
 * scheduled task, forces the row back to 'Sending' and restarts a client on the same directory.
 * The restarted client restores the request and re-raises its event until the request is marked
 * handled; the test then replays the recorded task and unschedules it. Each step depends on the
 * store state left by the step before it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using SelroLor.EHealth.Database;
using SelroLor.EHealth.Events;
using SelroLor.EHealth.Params;
using SelroLor.Utils;
using SelroLor.Utils.Database;
using Xunit;
using TaskScheduler = SelroLor.Utils.TaskScheduler;

namespace SelroLor.EHealth.Tests
{
    /// <summary>
    /// Job 12: the offline queue on the local store (eh_Requests) and 006's TaskScheduler. The
    /// service bus is not reachable here, so every send ends with an error answer; what is checked is
    /// what the queue keeps, schedules, restores and re-raises.
    /// </summary>
    [Collection("client")]
    public class QueueTests
    {
        /// <summary>006's scheduler, with the tasks handed to it kept for the test to look at.</summary>
        private sealed class RecordingScheduler : ITaskScheduler
        {
            /// <summary>
            /// The wrapped scheduler. Every member except ScheduleTaskAsync forwards to it
            /// unchanged, so the recording adds no behaviour of its own.
            /// </summary>
            private readonly TaskScheduler _scheduler;
            /// <summary>
            /// Filled in call order; the test reads it with TryPeek, so the task it checks is the
            /// earliest one scheduled.
            /// </summary>
            public readonly ConcurrentQueue<IScheduledTask> Scheduled = new ConcurrentQueue<IScheduledTask>();

            public RecordingScheduler(TaskScheduler scheduler) { _scheduler = scheduler; }

            public Task<bool> ScheduleTaskAsync(IScheduledTask scheduledTask, long addMinutes = 5)
            {
                // Enqueued before forwarding, so the task is recorded whatever the real scheduler
                // returns.
                Scheduled.Enqueue(scheduledTask);
                return _scheduler.ScheduleTaskAsync(scheduledTask, addMinutes);
            }

            public BackgroundTaskState SchedulerState => _scheduler.SchedulerState;
            public BackgroundTaskState SynchronizationState => _scheduler.SynchronizationState;
            public SynchronizationContext SynchronizationContext { get => _scheduler.SynchronizationContext; set => _scheduler.SynchronizationContext = value; }
            public event ErrorOccuredEvent ErrorOccured { add => _scheduler.ErrorOccured += value; remove => _scheduler.ErrorOccured -= value; }
            public ObservableCollection<IScheduledTask> Tasks => _scheduler.Tasks;
            public void AddClient(IClient value) => _scheduler.AddClient(value);
            public void RemoveClient(string clientId) => _scheduler.RemoveClient(clientId);
            public IClient GetClient(string clientId) => _scheduler.GetClient(clientId);
            public bool HasClient(string clientId) => _scheduler.HasClient(clientId);
            public void UpdateAuthors(string oldAuthor, string newAuthor) => _scheduler.UpdateAuthors(oldAuthor, newAuthor);
            public Task<long> GetRemainingTasksForClientAsync(string clientId) => _scheduler.GetRemainingTasksForClientAsync(clientId);
            public Task<bool> UnlockTaskAsync(string taskId) => _scheduler.UnlockTaskAsync(taskId);
            public Task<IScheduledTask> GetTaskAsync(string taskId, string author = null) => _scheduler.GetTaskAsync(taskId, author);
            public Task<bool> UpdateTaskErrorAsync(string taskId, string errorMessage, string errorDescription) => _scheduler.UpdateTaskErrorAsync(taskId, errorMessage, errorDescription);
            public Task<bool> DisableTaskAsync(string taskId) => _scheduler.DisableTaskAsync(taskId);
            public Task<bool> EnableTaskAsync(string taskId) => _scheduler.EnableTaskAsync(taskId);
            public Task<bool> RemoveTaskAsync(string taskId) => _scheduler.RemoveTaskAsync(taskId);
            public void ScheduleSynchronization() => _scheduler.ScheduleSynchronization();
            public bool StartScheduler() => _scheduler.StartScheduler();
            public bool PauseScheduler(bool cancelCurrentOperation = false) => _scheduler.PauseScheduler(cancelCurrentOperation);
            public bool ResumeScheduler() => _scheduler.ResumeScheduler();
            public bool StopScheduler(bool cancelCurrentOperation = false) => _scheduler.StopScheduler(cancelCurrentOperation);
            public bool StartSynchronization() => _scheduler.StartSynchronization();
            public bool StopSynchronization() => _scheduler.StopSynchronization();
        }

        /// <summary>
        /// Gives Env.Completed a way to subscribe to ZapisPrecitanieSpravyCompleted that passes
        /// each event's args on, together with the call expected to raise the event. With no call
        /// given, a no-op returning Guid.Empty is used. Each use adds one more handler to the
        /// client.
        /// </summary>
        private static Task<RequestCompletedEventArgs<ZapisPrecitanieSpravyVystup>> Next(EHealthClient client, Func<Guid> call = null) =>
            Env.Completed<RequestCompletedEventArgs<ZapisPrecitanieSpravyVystup>>(
                handler => client.ZapisPrecitanieSpravyCompleted += (sender, e) => handler(e), call ?? (() => Guid.Empty));

        [Theory]
        [InlineData(DbConnectionType.Sqlite)]
        [InlineData(DbConnectionType.MySql)]
        public async Task QueuedRequestIsStoredScheduledRestoredReraisedUntilHandled(DbConnectionType type)
        {
            var directory = Env.NewTempDirectory();
            var client = await Env.SignedInClientAsync(directory);
            // For SQLite, the store is the environment's EHealthSqliteName file inside the temp
            // directory that the signed-in client was built on.
            var storeConnection = "Data Source=" + Path.Combine(directory, EHealthClient.EnvironmentConfiguration.EHealthSqliteName[EHealthClient.EnvironmentConfiguration.Environment]);
            if (type == DbConnectionType.MySql)
            {
                // For MySQL, a new database replaces that path and the client's data provider is
                // re-initialised on it.
                storeConnection = Env.NewMySqlDatabase();
                client.InitializeDataProvider(storeConnection, DbConnectionType.MySql);
            }
            // The SQLite scheduler gets a file of its own; on MySQL it shares the store database.
            var schedulerConnection = type == DbConnectionType.Sqlite ? "Data Source=" + Path.Combine(directory, "scheduler.sqlite") : storeConnection;
            var scheduler = new RecordingScheduler(new TaskScheduler(schedulerConnection, type, new SynchronizationContext()));
            // The client uses this scheduler when it queues requests; without it the Scheduled
            // queue below would stay empty.
            client.TaskScheduler = scheduler;

            // Queueable, and no mock answer for it: it goes through the queue to the bus, which
            // is not there, so it ends with an error.
            var first = await Next(client, () => client.ZapisPrecitanieSpravyAsync(new ZapisPrecitanieSpravyVstup { IdSpravy = 4711 }, "caller"));
            Assert.True(first.HasError);
            Assert.False(first.IsReraised);
            Assert.Equal("caller", first.UserState);

            // The "D" format is the hyphenated form, which is how TaskId and RequestId hold the id
            // as text.
            var messageId = first.MessageId.ToString("D");
            Assert.True(scheduler.Scheduled.TryPeek(out var task));
            Assert.Equal(messageId, task.TaskId);
            Assert.Equal("ezdravie", task.ClientId);
            Assert.Equal(Env.ZPr, task.Author);
            // UserData carries the whole request row as JSON, which is what lets the task be
            // replayed after a restart.
            var stored = JsonConvert.DeserializeObject<EhRequestDbPoco>(task.UserData);
            Assert.Equal(RequestType.ZapisPrecitanieSpravy, stored.RequestType);
            // Parameters are stored encrypted.
            Assert.DoesNotContain("4711", stored.RequestParams);
            Assert.Equal(messageId, Env.Scalar(type, storeConnection, $"SELECT RequestId FROM eh_Requests WHERE RequestId = '{messageId}'"));
            // Although the task was handed to ScheduleTaskAsync, the scheduler's lookup by this id
            // returns null at this point.
            Assert.Null(await scheduler.GetTaskAsync(messageId));

            // The program ends while the request is being sent; after a restart the request is
            // restored and its event raised again until the host marks it handled.
            Env.Sql(type, storeConnection, $"UPDATE eh_Requests SET RequestState = 'Sending' WHERE RequestId = '{messageId}'");
            // A new client on the same directory reopens the same SQLite store; for MySQL it is
            // pointed at the same database again.
            var restarted = await Env.SignedInClientAsync(directory);
            if (type == DbConnectionType.MySql)
                restarted.InitializeDataProvider(storeConnection, DbConnectionType.MySql);
            restarted.TaskScheduler = scheduler;
            Assert.True(await restarted.RestoreUnfinishedRequestsAsync());

            // Wait() blocks inside the call lambda, so the re-raised event fires while Next is
            // listening; Guid.Empty is only the lambda's return value.
            var again = await Next(restarted, () => { restarted.RaiseUnhandledEventsAsync().Wait(); return Guid.Empty; });
            Assert.True(again.IsReraised);
            Assert.Equal(first.MessageId, again.MessageId);
            // The re-raised event carries the same error code as the original, so the error is
            // restored from the store rather than produced again.
            Assert.Equal(((EhException)first.Error).EhError.Code, ((EhException)again.Error).EhError.Code);
            Assert.Equal("caller", again.UserState);

            // Once the request is marked handled, RaiseUnhandledEventsAsync must not raise it
            // again.
            Assert.True(await restarted.SetRequestHandledAsync(first.MessageId));
            var raised = false;
            restarted.ZapisPrecitanieSpravyCompleted += (sender, e) => raised = true;
            await restarted.RaiseUnhandledEventsAsync();
            // The 500 ms pause gives any event raised asynchronously time to arrive before raised
            // is checked.
            await Task.Delay(500);
            Assert.False(raised);

            // The scheduler runs the task it was given: the request is rebuilt from UserData.
            var replayed = await Next(restarted, () => { restarted.RunScheduledTaskAsync(task).Wait(); return Guid.Empty; });
            Assert.True(replayed.RunsFromQueue);
            Assert.Equal(first.MessageId, replayed.MessageId);

            // Unscheduling also removes the stored row, so the store no longer has this request
            // for Env.ZPr.
            Assert.True(await restarted.UnscheduleRequestAsync(first.MessageId));
            Assert.False(await restarted.DataProvider.HasRequestAsync(messageId, Env.ZPr));
        }

        [Fact]
        public async Task WithoutLocalStoreNothingIsKept()
        {
            // A client signed in without a directory has no local store, so both calls below
            // return false instead of throwing.
            var client = await Env.SignedInClientAsync();
            Assert.False(await client.SetRequestHandledAsync(Guid.NewGuid()));
            // Professional informations are cleared before the restore, and the restore still
            // answers false.
            client.ClearHealthProfessionalInformations();
            Assert.False(await client.RestoreUnfinishedRequestsAsync());
        }
    }
}
