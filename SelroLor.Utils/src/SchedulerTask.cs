/*
 * Runs a background loop that repeatedly asks a data provider for the next scheduled task, hands
 * it to the client registered under that task's client id, and mirrors lock and status changes
 * onto the matching item of an observable collection through a synchronization context.
 * StartScheduler creates the cancellation and pause sources that the loop reads, so it has to run
 * before PauseScheduler, ResumeScheduler or StopScheduler. Pause and resume flip a flag that the
 * loop waits on. Stopping clears the pause and cancels, and the loop sees this at the top of its
 * next pass. When the loop ends, a continuation disposes its task and the cancellation source.
 */
using GalaSoft.MvvmLight;
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using NLog;
using System.Threading.Tasks;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelroLor.Utils
{
    /*SchedulerTask*/
    internal class SchedulerTask
    {
        #region Properties        
        private Task _schedulerBackgroundTask;
        private CancellationTokenSource _cancellationTokenSource;
        /// <summary>
        /// Read by the loop at the top of each pass. Pause, resume and stop only change its
        /// IsPaused flag.
        /// </summary>
        private PauseTokenSource _pauseTokenSource;
        private readonly ITaskSchedulerDataProvider _dataProvider;
        private readonly IDictionary<string, IClient> _clients;
        private readonly SynchronizationContext _syncContext;
        /// <summary>
        /// Searched by TaskId for each fetched task. A task with no matching item still runs, but
        /// no UI state is updated for it.
        /// </summary>
        private ObservableCollection<IScheduledTask> _syncCollection;
        private readonly Logger _logger = LogManager.GetCurrentClassLogger();
        #endregion

        #region SchedulerTask
        /// <summary>
        /// Null dataProvider or clients throw at once. syncContext is stored as given and may be
        /// null.
        /// </summary>
        public SchedulerTask(ITaskSchedulerDataProvider dataProvider, IDictionary<string, IClient> clients, SynchronizationContext syncContext, Action callback = null)
        {
            _logger?.Trace("SchedulerTask_ctor BEGIN");
            _dataProvider = dataProvider ?? throw new ArgumentNullException(nameof(dataProvider));
            _clients = clients ?? throw new ArgumentNullException(nameof(clients));
            _syncContext = syncContext;
            _logger?.Trace("SchedulerTask_ctor BEGIN");
        }

        /// <summary>
        /// Leaves _syncContext unset, so every later SendOrInvoke call from the loop receives null
        /// as its context.
        /// </summary>
        [Obsolete]
        public SchedulerTask(ITaskSchedulerDataProvider dataProvider, IDictionary<string, IClient> clients, Action callback = null)
        {
            _logger?.Trace("SchedulerTask_ctor BEGIN");
            _dataProvider = dataProvider ?? throw new ArgumentNullException(nameof(dataProvider));
            _clients = clients ?? throw new ArgumentNullException(nameof(clients));
            _logger?.Trace("SchedulerTask_ctor BEGIN");
        }
        #endregion

        #region Scheduler
        private async Task Scheduler(PauseTokenSource pts)
        {
            _logger?.Trace("Scheduler BEGIN");
            while (true)
            {
                try
                {
                    _logger?.Trace("Scheduler_while LOOP BEGIN");
                    // Checked at the start of every pass. This is the loop's only exit, so it ends
                    // normally rather than as canceled.
                    if (_cancellationTokenSource.Token.IsCancellationRequested)
                    {
                        _logger?.Debug("Scheduler CancellationRequested.");
                        _logger?.Trace("Scheduler_while LOOP BREAK");
                        break;
                    }
                    // While paused, the loop awaits the pause token instead of fetching. After
                    // resuming it restarts the pass, so a pending cancellation is seen before any
                    // new task is taken.
                    if (pts.IsPaused)
                    {
                        _logger?.Trace($"Scheduler Scheduler is paused.");
                        await pts.Token.WaitWhilePausedAsync().ConfigureAwait(false);
                        _logger?.Trace($"Scheduler Scheduler is resumed.");
                        _logger?.Trace("Scheduler_while LOOP CONTINUE");
                        continue;
                    }
                    _logger?.Debug("Scheduler Awaiting next task to send.");
                    // A null result means nothing is ready to run for the given clients.
                    var row = await _dataProvider.GetNextTaskToRunAsync(_clients).ConfigureAwait(false);
                    if (row == null)
                    {
                        _logger?.Debug("Scheduler Next task to send not received, trying to unlock frozen tasks.");
                        // When the queue is idle, tasks left locked are released, then the loop
                        // waits 10 seconds before asking again.
                        await _dataProvider.UnlockFrozenTasksAsync().ConfigureAwait(false);
                        _logger?.Debug("Scheduler Frozen tasks (if any) were unlocked.");
                        await Task.Delay(10000, _cancellationTokenSource.Token).ConfigureAwait(false);
                        _logger?.Trace("Scheduler_while LOOP CONTINUE");
                        continue;
                    }
                    _logger?.Debug("Scheduler Next task to send received.");
                    // A task whose expiry is earlier than its scheduled time counts as expired.
                    // This deletes every expired task, not only this row, and loops again without
                    // a delay.
                    if (row.Expires < row.Scheduled)
                    {
                        _logger?.Debug("Scheduler Task is expired, removing all expired tasks.");
                        await _dataProvider.DeleteExpiredTasksAsync().ConfigureAwait(false);
                        _logger?.Debug("Scheduler Expired tasks removed.");
                        continue;
                    }
                    var syncItem = _syncCollection
                        .FirstOrDefault(x => x.TaskId == row.TaskId);

                    // A task whose client id is not in the dictionary is unlocked and left in the
                    // queue, and its UI item is shown as unlocked.
                    _clients.TryGetValue(row.ClientId, out var client);
                    if (client == null)
                    {
                        _logger?.Debug("Scheduler Client was not found. Unlocking task.");
                        await _dataProvider.UnlockTaskAsync(row.TaskId).ConfigureAwait(false);
                        if (syncItem != null)
                        {
                            // Each UI change is handed to TaskScheduler.SendOrInvoke along with
                            // the stored synchronization context, instead of being set on the
                            // loop's thread.
                            TaskScheduler.SendOrInvoke(_ => syncItem.IsLocked = false, null, _syncContext);
                        }
                        _logger?.Trace("Scheduler_while LOOP CONTINUE");
                        continue;
                    }
                    if (syncItem != null)
                    {
                        TaskScheduler.SendOrInvoke(_ => syncItem.IsLocked = true, null, _syncContext);
                    }
                    _logger?.Debug("Scheduler Sending task.");
                    if (syncItem != null)
                    {
                        TaskScheduler.SendOrInvoke(_ => syncItem.TaskStatus = TaskStatus.Running, null, _syncContext);
                    }
                    // Awaited before the next fetch, so tasks run one at a time. If this throws,
                    // the catch logs it and the item keeps the Running status set above.
                    await client.RunScheduledTaskAsync(row).ConfigureAwait(false);
                    if (syncItem != null)
                    {
                        TaskScheduler.SendOrInvoke(_ => syncItem.TaskStatus = TaskStatus.Finished, null, _syncContext);
                    }
                    _logger?.Debug("Scheduler Task sent.");
                    // A 10-second gap follows every sent task. Cancelling the token during this
                    // wait throws, the catch logs it, and the next pass breaks at the cancellation
                    // check.
                    await Task.Delay(10000, _cancellationTokenSource.Token).ConfigureAwait(false);
                    _logger?.Trace("Scheduler_while LOOP END");
                }
                catch (Exception ex)
                {
                    // Catching every exception keeps the loop alive after provider, client or
                    // delay failures. This includes the cancellation thrown by Task.Delay.
                    _logger?.Error(ex, "Pád vo vnútri schedulera fronty.");
                }
            }
            _logger?.Trace("Scheduler END");
        }
        #endregion

        #region ErrorHandler
        /// <summary>
        /// Runs only when the loop task faulted. It logs the exception message and full text, then
        /// does the shared cleanup.
        /// </summary>
        private void SchedulerErrorHandler(Task previousTask)
        {
            _logger?.Trace("SchedulerErrorHandler BEGIN");
            if (previousTask.Exception != null)
            {
                _logger?.Error("Scheduler task error handler: " + previousTask.Exception.Message);
                _logger?.Error($"{previousTask.Exception}");
            }

            AfterSchedulerCompleted(previousTask);
            _logger?.Trace("SchedulerErrorHandler END");
        }
        #endregion

        #region CancellationHandler
        private void SchedulerCancellationHandler(Task previousTask)
        {
            _logger?.Trace("SchedulerCancellationHandler BEGIN");
            AfterSchedulerCompleted(previousTask);
            _logger?.Trace("SchedulerCancellationHandler END");
        }
        #endregion

        #region CompleteHandler
        private void SchedulerCompletionHandler(Task previousTask)
        {
            _logger?.Trace("SchedulerCompletionHandler BEGIN");
            AfterSchedulerCompleted(previousTask);
            _logger?.Trace("SchedulerCompletionHandler END");
        }
        #endregion

        #region AfterCompleted
        /// <summary>
        /// Shared by all three continuations. It disposes the finished loop task and the current
        /// cancellation source.
        /// </summary>
        private void AfterSchedulerCompleted(Task previousTask)
        {
            _logger?.Trace("AfterSchedulerCompleted BEGIN");
            previousTask.Dispose();
            _cancellationTokenSource?.Dispose();
            _logger?.Trace("AfterSchedulerCompleted END");
        }
        #endregion

        #region StartScheduler
        /// <summary>
        /// Replaces both token sources and the collection, then starts the loop. The pause and stop
        /// methods rely on the sources created here.
        /// </summary>
        public void StartScheduler(ObservableCollection<IScheduledTask> syncCollection)
        {
            _logger?.Trace("StartScheduler BEGIN");
            _cancellationTokenSource = new CancellationTokenSource();
            _pauseTokenSource = new PauseTokenSource();
            _syncCollection = syncCollection;

            // Calling the async method starts the loop right away. It runs on the caller's thread
            // until its first await that does not complete synchronously.
            _schedulerBackgroundTask = Scheduler(_pauseTokenSource);
            // Exactly one of these three continuations runs, chosen by the loop task's final
            // state. Each one ends in AfterSchedulerCompleted.
            _schedulerBackgroundTask.ContinueWith(SchedulerErrorHandler, TaskContinuationOptions.OnlyOnFaulted);
            _schedulerBackgroundTask.ContinueWith(SchedulerCancellationHandler, TaskContinuationOptions.OnlyOnCanceled);
            _schedulerBackgroundTask.ContinueWith(SchedulerCompletionHandler, TaskContinuationOptions.OnlyOnRanToCompletion);
            _logger?.Debug("StartScheduler Starting scheduler task.");
            // The loop already began at the Scheduler call, so this long-running task only awaits
            // it.
            Task.Factory.StartNew(AwaitSchedulerAsync, _cancellationTokenSource.Token, TaskCreationOptions.AttachedToParent | TaskCreationOptions.LongRunning, System.Threading.Tasks.TaskScheduler.Default);
            _logger?.Trace("StartScheduler END");
        }
        #endregion

        #region PauseScheduler
        public void PauseScheduler()
        {
            _logger?.Trace("PauseScheduler BEGIN");
            _pauseTokenSource.IsPaused = true;
            _logger?.Trace("PauseScheduler END");
        }
        #endregion

        #region ResumeScheduler
        public void ResumeScheduler()
        {
            _logger?.Trace("ResumeScheduler BEGIN");
            _pauseTokenSource.IsPaused = false;
            _logger?.Trace("ResumeScheduler END");
        }
        #endregion

        #region StopScheduler
        public void StopScheduler()
        {
            _logger?.Trace("StopScheduler BEGIN");
            // Returns early when no start has created a cancellation source.
            if (_cancellationTokenSource?.Token == null || !_cancellationTokenSource.Token.CanBeCanceled)
            {
                return;
            }
            // Unpausing first wakes a loop parked in WaitWhilePausedAsync. That wait does not
            // watch the cancellation token, so without this a paused loop would never reach its
            // cancellation check.
            _pauseTokenSource.IsPaused = false;
            _cancellationTokenSource.Cancel();

            _logger?.Trace("StopScheduler END");
        }

        /// <summary>
        /// Used as the body of the task started in StartScheduler. It finishes when the loop
        /// finishes.
        /// </summary>
        private async Task AwaitSchedulerAsync()
        {
            await _schedulerBackgroundTask.ConfigureAwait(false);
        }
        #endregion
    }
}
