/*
 * Keeps a caller-supplied observable collection of scheduled tasks in step with what a data
 * provider reports, polling about every ten seconds until stopped. StartSynchronization stores the
 * collection and a fresh cancellation source, starts the async polling loop and attaches
 * continuations that dispose the loop's task when it ends. Each pass removes entries whose TaskId
 * the provider no longer returns, copies fields from the provider's copy onto existing entries,
 * and adds new ones. Every change to the collection, including the clear in StopSynchronization,
 * is passed to TaskScheduler.SendOrInvoke together with the stored SynchronizationContext.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using NLog;
using SelroLor.Utils.Wpf;

namespace SelroLor.Utils
{
    class SynchronizationTask
    {
        #region Fields

        private readonly Logger _logger = LogManager.GetCurrentClassLogger();
        private Task _synchronizationBackgroundTask;
        private CancellationTokenSource _cancellationTokenSource;
        private readonly ITaskSchedulerDataProvider _dataProvider;
        /// <summary>
        /// Passed unchanged to the data provider on every pass.
        /// </summary>
        private readonly IDictionary<string, IClient> _clients;
        /// <summary>
        /// Set by StartSynchronization and read by the loop on every pass, so it stays null until
        /// StartSynchronization is called.
        /// </summary>
        private ObservableCollection<IScheduledTask> _syncCollection;
        private readonly SynchronizationContext _syncContext;

        #endregion

        #region Ctors

        /// <summary>
        /// Only clients is null-checked; dataProvider and syncContext are stored as given, and a
        /// null syncContext is handed to SendOrInvoke as is.
        /// </summary>
        public SynchronizationTask(ITaskSchedulerDataProvider dataProvider, IDictionary<string, IClient> clients, SynchronizationContext syncContext = null)
        {
            _logger?.Trace("SynchronizationTask_ctor BEGIN");
            _syncContext = syncContext;
            _dataProvider = dataProvider;

            _clients = clients ?? throw new ArgumentNullException(nameof(clients));

            _logger?.Trace("SynchronizationTask_ctor END");
        }

        #endregion

        #region Methods
        /// <summary>
        /// Each pass fetches the provider's tasks, then runs a delete pass, then an update-or-add
        /// pass, then sleeps. The only exit is the break on cancellation, so the loop's task ends
        /// as completed.
        /// </summary>
        private async Task Synchronization()
        {
            _logger?.Trace("Synchronization BEGIN");

            while (true)
            {
                try
                {
                    _logger?.Debug("Synchronization Thread is awake, synchronization started. Good morning! :)");

                    // Checked once per pass, at the top, so a cancel is noticed only when the next
                    // pass begins.
                    if (_cancellationTokenSource.Token.IsCancellationRequested)
                    {
                        _logger?.Debug("Synchronization CancellationRequested.");
                        _logger?.Trace("Synchronization_while LOOP BREAK");
                        break;
                    }

                    _logger?.Debug("Synchronization Looking for tasks to synchronize.");
                    var tasks = await _dataProvider.GetTasksAsync(_clients).ConfigureAwait(false);

                    _logger?.Debug("Synchronization Tasks to synchronize received.");
                    #region Synchronization

                    #region Delete non existing tasks

                    // Runs backwards so a removal never shifts an entry that is still to be
                    // checked. Example: entries A, B, C and a provider list with only B. At i=2, C
                    // is removed; at i=1, B is kept; at i=0, A is removed.
                    for (var i = _syncCollection.Count - 1; i >= 0; i--)
                    {
                        if (tasks.Any(t => t.TaskId == _syncCollection[i].TaskId))
                            continue;

                        _logger?.Debug("Synchronization Removing non existing task from synchronization collection.");
                        // The for variable is shared by all iterations, so this copy fixes the
                        // index that the callback removes, even if the callback runs later.
                        var index = i;
                        TaskScheduler.SendOrInvoke(c => _syncCollection.RemoveAt(index), null, _syncContext);
                    }

                    #endregion

                    #region Update or add

                    foreach (var task in tasks)
                    {
                        if (_syncCollection.Any(t => t.TaskId == task.TaskId))
                        {
                            // SingleOrDefault throws if two entries share the TaskId. That
                            // exception lands in the catch below.
                            var syncItem = _syncCollection.SingleOrDefault(x => x.TaskId == task.TaskId);
                            if (syncItem == null)
                                continue;

                            _logger?.Debug("Synchronization Updating existing task in synchronizatoin collection.");
                            // The provider's object is not inserted here; its fields are copied
                            // onto the existing entry, so references held to that entry stay
                            // valid.
                            TaskScheduler.SendOrInvoke(c =>
                            {
                                _logger?.Debug("Synchronization Updating existing task in synchronizatoin collection.");
                                syncItem.ErrorMessage = task.ErrorMessage;
                                syncItem.ErrorDescription = task.ErrorDescription;
                                syncItem.Tries = task.Tries;
                                syncItem.Created = task.Created;
                                syncItem.Scheduled = task.Scheduled;
                                syncItem.IsLocked = task.IsLocked;
                                syncItem.IsPostponed = task.IsPostponed;
                                syncItem.LastTry = task.LastTry;
                                syncItem.TaskStatus = task.TaskStatus;
                            }, null, _syncContext);
                        }
                        else
                        {
                            _logger?.Debug("Synchronization Adding new task to synchronization collection.");
                            // Checked again in the callback: ScheduleTaskAsync may have added it since.
                            TaskScheduler.SendOrInvoke(c => { lock (_syncCollection) if (_syncCollection.All(t => t.TaskId != task.TaskId)) _syncCollection.Add(task); }, null, _syncContext);
                        }
                    }

                    #endregion

                    #endregion
                    _logger?.Debug("Synchronization Synchronization completed, thread is going to sleep. Good night! :)");

                    // Waits 10 seconds between passes. No token is passed, so a stop request waits
                    // for this delay and the next top-of-loop check.
                    await Task.Delay(10000).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    // Logs the error and goes straight to the next pass. An exception skips the
                    // delay above.
                    _logger?.Error(ex, "Pád vo vnútri synchronizácie fronty.");
                }
            }

            _logger?.Trace("Synchronization END");
        }

        /// <summary>
        /// Registered only for a faulted loop task. It logs the aggregate exception and then
        /// disposes the task like the other two handlers.
        /// </summary>
        private void SynchronizationErrorHandler(Task previousTask)
        {
            _logger?.Trace("SynchronizationErrorHandler BEGIN");

            if (previousTask.Exception != null)
            {
                _logger?.Error($"Synchronization task error handler: {previousTask.Exception.Message}");
                _logger?.Error($"{previousTask.Exception}");
            }

            AfterRunSynchronization(previousTask);
            _logger?.Trace("SynchronizationErrorHandler END");
        }

        private void SynchronizationCancellationHandler(Task previousTask)
        {
            _logger?.Trace("SynchronizationCancellationHandler BEGIN");

            AfterRunSynchronization(previousTask);
            _logger?.Trace("SynchronizationCancellationHandler END");
        }

        private void SynchronizationCompletionHandler(Task previousTask)
        {
            _logger?.Trace("SynchronizationCompletionHandler BEGIN");

            AfterRunSynchronization(previousTask);

            _logger?.Trace("SynchronizationCompletionHandler END");
        }

        /// <summary>
        /// Shared end step of all three continuations. Disposing the task is the last thing done
        /// with it.
        /// </summary>
        private void AfterRunSynchronization(Task previousTask)
        {
            _logger?.Trace("AfterRunSynchronization BEGIN");

            previousTask.Dispose();

            _logger?.Trace("AfterRunSynchronization END");
        }

        public void StartSynchronization(ObservableCollection<IScheduledTask> syncCollection)
        {
            _logger?.Trace("StartSynchronization BEGIN");

            // Both fields must be set before the next call, because the loop reads them as soon as
            // it starts.
            _cancellationTokenSource = new CancellationTokenSource();
            _syncCollection = syncCollection;

            // Calling the async method starts the loop at once on this thread, up to its first
            // await. After that await it continues on the thread pool because of
            // ConfigureAwait(false).
            _synchronizationBackgroundTask = Synchronization();
            // Only the continuation whose option matches the final task state runs.
            _synchronizationBackgroundTask.ContinueWith(SynchronizationErrorHandler,  TaskContinuationOptions.OnlyOnFaulted);
            _synchronizationBackgroundTask.ContinueWith(SynchronizationCancellationHandler, TaskContinuationOptions.OnlyOnCanceled);
            _synchronizationBackgroundTask.ContinueWith(SynchronizationCompletionHandler, TaskContinuationOptions.OnlyOnRanToCompletion);

            _logger?.Debug("StartSynchronization Starting synchronization task.");
            Task.Factory.StartNew(
                async () =>
                {
                    await _synchronizationBackgroundTask.ConfigureAwait(false);
                }
                , _cancellationTokenSource.Token
                , TaskCreationOptions.LongRunning | TaskCreationOptions.AttachedToParent
                , System.Threading.Tasks.TaskScheduler.Default);

            _logger?.Trace("StartSynchronization END");
        }

        public void StopSynchronization()
        {
            _logger?.Trace("StopSynchronization BEGIN");

            // A token from a CancellationTokenSource can always be cancelled, so in practice this
            // returns early only when StartSynchronization has not been called.
            if (_cancellationTokenSource == null || !_cancellationTokenSource.Token.CanBeCanceled)
                return;

            // Only sets the flag that the loop checks at the top of each pass.
            _cancellationTokenSource.Cancel();
            TaskScheduler.SendOrInvoke(c => _syncCollection.Clear(), null, _syncContext);
            
            _logger?.Trace("StopSynchronization END");
        }
        #endregion
    }
}
