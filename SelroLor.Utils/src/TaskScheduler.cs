/*
 * Keeps an observable in-memory list of scheduled tasks in step with a database-backed data
 * provider, and starts, pauses and stops the background scheduler and synchronization workers.
 * Each task operation asks the provider first, writes the change through it, and only on success
 * mirrors the result onto the matching item in Tasks. Changes to Tasks made from background code
 * go through a supplied SynchronizationContext, or else the MVVM Light UI dispatcher. Queued
 * synchronization requests are run one at a time by a single background loop started in the
 * constructor. The client dictionary is shared with the provider queries and with both workers,
 * and the two state properties raise events only when their value really changes.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Threading;
using NLog;
using SelroLor.Utils.Database;

namespace SelroLor.Utils
{
	/// <seealso cref="SelroLor.Utils.ITaskScheduler" />
	public class TaskScheduler : ViewModelBase, ITaskScheduler, IDisposable
	{
		/// <summary>
		/// Handles every persistent read and write; the main constructor refuses a null provider.
		/// </summary>
		private readonly ITaskSchedulerDataProvider _dataProvider;
		/// <summary>
		/// Replaced by a new instance on each successful path through StartScheduler.
		/// </summary>
		private SchedulerTask _schedulerTask;
		private SynchronizationTask _synchronizationTask;
		/// <summary>
		/// Keyed by ClientId. The same dictionary instance, not a copy, is passed to GetTasksAsync
		/// and to both worker constructors.
		/// </summary>
		private readonly IDictionary<string, IClient> _clientList;

		/// <summary>
		/// Gets or sets the schedule task list.
		/// </summary>
		/// <value>
		/// The schedule task list.
		/// </value>
		private ObservableCollection<IScheduledTask> _tasks;

		/// <summary>
		/// Creates the default data provider.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="connectionType">Type of the connection.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentOutOfRangeException">connectionType - null</exception>
		private static ITaskSchedulerDataProvider CreateDefaultDataProvider(string connectionString, DbConnectionType connectionType)
		{
			Logger?.Trace("CreateDefaultDataProvider BEGIN");

			Logger?.Debug($"{nameof(CreateDefaultDataProvider)}: connectionType: {connectionType}");

			ITaskSchedulerDataProvider dataProvider;
			// Picks the implementation from connectionType. Any other enum value is logged and
			// throws before the chaining constructor body runs, so no instance is ever built.
			switch (connectionType)
			{
				case DbConnectionType.MySql:
					dataProvider = new MySqlDefaultTaskSchedulerDataProvider(connectionString);
					break;
				case DbConnectionType.Sqlite:
					dataProvider = new SqliteDefaultTaskSchedulerDataProvider(connectionString);
					break;
				default:
					Logger?.Debug($"{nameof(CreateDefaultDataProvider)}: Unknown connectionType.");
					Logger?.Trace("CreateDefaultDataProvider END");
					throw new ArgumentOutOfRangeException(nameof(connectionType), connectionType, null);
			}

			Logger?.Trace("CreateDefaultDataProvider END");
			return dataProvider;
		}
		/// <summary>
		/// Both states start as NotRunning and change only through the private property setters,
		/// which raise the change events.
		/// </summary>
		private BackgroundTaskState _schedulerState = BackgroundTaskState.NotRunning;
		private BackgroundTaskState _synchronizationState = BackgroundTaskState.NotRunning;
		/// <summary>
		/// Unbounded queue of whole synchronization passes, drained in order by the loop started in
		/// StartSynchronizationActionsEnumeration.
		/// </summary>
		private readonly BlockingCollection<Action> _synchronizationsToExecute = new BlockingCollection<Action>();

		private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

		/// <summary>
		/// Initializes a new instance of the <see cref="TaskScheduler"/> class.
		/// </summary>
		/// <param name="taskSchedulerDataProvider">The task scheduler data provider.</param>
		/// <param name="synchronizationContext">The synchronization context.</param>
		public TaskScheduler(ITaskSchedulerDataProvider taskSchedulerDataProvider, SynchronizationContext synchronizationContext = null)
		{
			Logger?.Trace("TaskScheduler_ctor BEGIN");

			// Assigned before the null check on the provider, so the context and Tasks are already
			// set when that check throws.
			SynchronizationContext = synchronizationContext;
			Tasks = new ObservableCollection<IScheduledTask>();
			// The field already holds NotRunning, so the setter returns early and no
			// SchedulerStateChanged event fires here.
			SchedulerState = BackgroundTaskState.NotRunning;
			_dataProvider = taskSchedulerDataProvider ?? throw new ArgumentException("Please provide ITaskSchedulerDataProvider.");
			_clientList = new Dictionary<string, IClient>();

			Logger?.Trace("TaskScheduler_ctor END");

			// Runs last, once per instance, so the queue consumer exists before
			// ScheduleSynchronization can first be called.
			StartSynchronizationActionsEnumeration();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TaskScheduler"/> class with a default data provider.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="connectionType">Type of the connection.</param>
		/// <param name="synchronizationContext">The synchronization context.</param>
		public TaskScheduler(string connectionString, DbConnectionType connectionType = DbConnectionType.MySql, SynchronizationContext synchronizationContext = null)
			: this(CreateDefaultDataProvider(connectionString, connectionType), synchronizationContext)
		{
		}

		#region General

		
		/// <summary>
		/// Determines whether the specified task identifier has task.
		/// </summary>
		/// <param name="requestId">The task identifier.</param>
		/// <returns>System.Threading.Tasks.Task&lt;System.Boolean&gt;.</returns>
		private async Task<bool> HasTaskAsync(string requestId)
		{
			Logger?.Trace("HasTaskAsync BEGIN");

			// Asks the provider rather than Tasks, so a task stored in the database but not yet
			// listed locally still counts as existing.
			var awaitedTask = await _dataProvider.TaskExistsAsync(requestId).ConfigureAwait(false);

			Logger?.Trace("HasTaskAsync END");
			
			return awaitedTask;
		}


		/// <summary>
		/// Starts executing the queued synchronization actions in the background.
		/// </summary>
		private void StartSynchronizationActionsEnumeration()
		{
			// A single background task drains the queue, so queued synchronizations never run in
			// parallel with one another.
			Task.Run(() =>
			{
				// GetConsumingEnumerable blocks while the queue is empty, so the loop waits for
				// new items instead of spinning.
				foreach (var action in _synchronizationsToExecute.GetConsumingEnumerable())
				{
					// A failed synchronization is logged and the loop goes on with the next one.
					try
					{
						action?.Invoke();
					}
					catch (Exception e)
					{
						Logger?.Error($"{nameof(SynchronizeInternalAsync)} Exception: {e.Message}{Environment.NewLine}{e}");
					}
				}
			});
		}

		/// <summary>
		/// Syncs the request queue internal asynchronous.
		/// </summary>
		private async Task SynchronizeInternalAsync()
		{
			Logger?.Debug($"{nameof(SynchronizeInternalAsync)} Looking for tasks to synchronize.");

			// Reads the current tasks of every registered client. The result is the reference list
			// that Tasks is brought in line with.
			var databaseTasks = await _dataProvider.GetTasksAsync(_clientList).ConfigureAwait(false);

			Logger?.Debug($"{nameof(SynchronizeInternalAsync)} Tasks to synchronize received.");

			// Remove non existing tasks
			for (var i = Tasks.Count - 1; i >= 0; i--)
			{
				// The loop walks from the last index down, so removing index i never shifts an
				// index still to be visited. Example: Tasks [A,B,C] and database [A,C]: i=2 keeps
				// C, i=1 removes B, i=0 keeps A.
				if(databaseTasks.Any(t => t.TaskId == Tasks[i].TaskId))
					continue;

				Logger?.Debug($"{nameof(SynchronizeInternalAsync)} Removing non existing task from Synchronize collection.");

				// A for-loop variable is one variable shared by every pass, so the callback
				// captures this pass's own copy.
				var x = i;
				SendOrInvoke(o => Tasks.RemoveAt(x), null, SynchronizationContext);
			}

			// Tasks already listed are updated field by field rather than replaced, so the same
			// object stays in Tasks and anyone holding it sees the new values.
			foreach (var databaseTask in databaseTasks)
			{
				// Update syncItem
				if (Tasks.Any(t => t.TaskId == databaseTask.TaskId))
				{
					// SingleOrDefault throws if two listed items share a TaskId, so Tasks must
					// hold at most one item per id.
					var syncItem = Tasks.SingleOrDefault(t => t.TaskId == databaseTask.TaskId);
					if (syncItem == null)
					{
						// Null only if the item left Tasks between the Any check and this lookup.
						continue;
					}

					Logger?.Debug($"{nameof(SynchronizeInternalAsync)} Updating existing task in synchronization collection.");

					SendOrInvoke(o =>
					{
						syncItem.ErrorMessage = databaseTask.ErrorMessage;
						syncItem.ErrorDescription = databaseTask.ErrorDescription;
						syncItem.Tries = databaseTask.Tries;
						syncItem.Created = databaseTask.Created;
						syncItem.Scheduled = databaseTask.Scheduled;
						syncItem.IsLocked = databaseTask.IsLocked;
						syncItem.IsPostponed = databaseTask.IsPostponed;
						syncItem.LastTry = databaseTask.LastTry;
						syncItem.TaskStatus = databaseTask.TaskStatus;
					}, null, SynchronizationContext);
				}
				else
				{
					// or add new syncItem, unless ScheduleTaskAsync added it since the check above
					SendOrInvoke(o => { lock (Tasks) if (Tasks.All(t => t.TaskId != databaseTask.TaskId)) Tasks.Add(databaseTask); }, null, SynchronizationContext);
				}
			}

			Logger?.Debug($"{nameof(SynchronizeInternalAsync)} Synchronize completed, thread is going to sleep. Good night! :)");
		}

		/// <summary>
		/// Posts the action to the synchronization context or begins invoking it on the UI dispatcher.
		/// </summary>
		/// <param name="action">The action.</param>
		/// <param name="state">The state.</param>
		/// <param name="synchronizationContext"></param>
		public static void PostOrBeginInvoke(SendOrPostCallback action, object state, SynchronizationContext synchronizationContext)
		{
			// A null callback is ignored. If there is neither a context nor a UI dispatcher, the
			// callback is silently dropped.
			if (action == null)
				return;

			if (synchronizationContext != null)
			{
				// Post queues the callback and returns at once, so the caller continues before the
				// change is applied.
				synchronizationContext.Post(action, state);
			}
			else if (DispatcherHelper.UIDispatcher != null)
			{
				// CheckBeginInvokeOnUI runs the callback inline when already on the UI thread and
				// queues it otherwise.
				DispatcherHelper.CheckBeginInvokeOnUI(() => action(state));
			}
		}

		/// <summary>
		/// Sends the action to the synchronization context or invokes it on the UI dispatcher.
		/// </summary>
		/// <param name="action">The action.</param>
		/// <param name="state">The state.</param>
		/// <param name="synchronizationContext"></param>
		public static void SendOrInvoke(SendOrPostCallback action, object state, SynchronizationContext synchronizationContext)
		{
			if (action == null)
				return;

			if (synchronizationContext != null)
			{
				// Send blocks the calling thread until the callback has run on the context, so the
				// change is done when this returns.
				synchronizationContext.Send(action, state);
			}
			else if (DispatcherHelper.UIDispatcher != null)
			{
				// Runs inline on the dispatcher thread, because a blocking Invoke is not needed
				// from that thread. From any other thread the caller waits for the UI thread.
				if (DispatcherHelper.UIDispatcher.CheckAccess())
					action(state);
				else
					DispatcherHelper.UIDispatcher.Invoke(action, state);
			}
		}

		public void Dispose()
		{
			_synchronizationsToExecute?.Dispose();
		}


		#endregion

		#region Properties

		public Action SchedulerCompletedCallback { get; set; }

		public Action SynchronizationCompletedCallback { get; set; }

		/// <summary>
		/// Passed to the workers when they are created, so it must be set before StartScheduler or
		/// StartSynchronization to take effect there.
		/// </summary>
		public SynchronizationContext SynchronizationContext { get; set; }

		public ObservableCollection<IScheduledTask> Tasks
		{
			get => _tasks;
			// Set raises PropertyChanged only when the new reference differs from the current one.
			set => Set(() => Tasks, ref _tasks, value);
		}

		public BackgroundTaskState SynchronizationState
		{
			get => _synchronizationState;
			private set
			{
				// The early return keeps the event from firing when the value does not change.
				if (_synchronizationState == value)
					return;

				// The old value is taken before Set overwrites the field. Example: Running to
				// Paused raises args with old Running and new Paused.
				var oldValue = _synchronizationState;
				Set(() => SynchronizationState, ref _synchronizationState, value);
				OnSynchronizationStateChanged(new ValueChangedEventArgs<BackgroundTaskState>(oldValue, _synchronizationState));
			}
		}

		public BackgroundTaskState SchedulerState
		{
			get => _schedulerState;
			private set
			{
				if (_schedulerState == value)
					return;

				var oldValue = _schedulerState;
				Set(() => SchedulerState, ref _schedulerState, value);
				OnSchedulerStateChanged(new ValueChangedEventArgs<BackgroundTaskState>(oldValue, _schedulerState));
			}
		}

		#endregion

		#region Clients

		public void AddClient(IClient value)
		{
			Logger?.Trace("AddClient BEGIN");

			// A duplicate ClientId is ignored, so the first registration for an id wins. A null
			// client throws here when ClientId is read.
			if (HasClient(value.ClientId))
			{
				Logger?.Debug($"{nameof(AddClient)} Client (ID {value.ClientId}) already exists.");
				return;
			}

			// Registering a client makes ScheduleTaskAsync accept tasks with that ClientId and
			// includes it in later provider queries.
			_clientList.Add(value.ClientId, value);

			Logger?.Trace("AddClient END");
		}

		public void RemoveClient(string clientId)
		{
			Logger?.Trace("RemoveClient BEGIN");

			if (!HasClient(clientId))
			{
				Logger?.Debug($"{nameof(RemoveClient)} Client (ID {clientId}) was not found.");
				return;
			}

			// Later scheduling requests for this id are refused. Tasks already in Tasks stay until
			// a synchronization pass drops them.
			_clientList.Remove(clientId);

			Logger?.Trace("RemoveClient END");
		}

		public IClient GetClient(string clientId)
		{
			Logger?.Trace("GetClient BEGIN");

			if (!HasClient(clientId))
			{
				Logger?.Debug($"{nameof(GetClient)} Client (ID {clientId}) was not found.");
				return null;
			}

			_clientList.TryGetValue(clientId, out var client);

			Logger?.Trace("GetClient END");

			return client;
		}

		public bool HasClient(string clientId)
		{
			Logger?.Trace("HasClient BEGIN");

			// Dictionary lookups throw ArgumentNullException for a null key, so every client
			// method that reaches here fails on a null id.
			var hasClient = _clientList.ContainsKey(clientId);

			Logger?.Trace("HasClient END");

			return hasClient;
		}

		public void UpdateAuthors(string oldAuthor, string newAuthor)
		{
			Logger?.Trace("UpdateAuthors BEGIN");

			// Runs synchronously against the provider; Tasks is not touched, so listed items keep
			// the old author until the next synchronization.
			_dataProvider.UpdateAuthors(oldAuthor, newAuthor);

			Logger?.Trace("UpdateAuthors END");
		}

		public async Task<long> GetRemainingTasksForClientAsync(string clientId)
		{
			Logger?.Trace("GetRemainingTasksForClientAsync BEGIN");

			// Counted by the provider from stored data, not from Tasks.
			var count = await _dataProvider.GetRemainingTasksForClientAsync(clientId).ConfigureAwait(false);

			Logger?.Trace("HasClient END");

			return count;
		}

		#endregion

		#region Tasks

		public async Task<bool> UnlockTaskAsync(string taskId)
		{
			Logger?.Trace("UnlockTaskAsync BEGIN");

			// Takes two provider round trips: one to check that the task exists, then one to
			// unlock it. A missing task and a failed unlock both return false.
			if (!await HasTaskAsync(taskId).ConfigureAwait(false))
			{
				Logger?.Debug($"{nameof(UnlockTaskAsync)} Task (ID {taskId}) was not found.");
				return false;
			}

			Logger?.Debug($"{nameof(UnlockTaskAsync)} Unlocking task (ID {taskId}).");

			if (!await _dataProvider.UnlockTaskAsync(taskId).ConfigureAwait(false))
			{
				Logger?.Debug($"{nameof(UnlockTaskAsync)} Unlock of Task (ID {taskId}) has failed.");
				Logger?.Trace("UnlockTaskAsync END");
				return false;
			}

			Logger?.Debug($"{nameof(UnlockTaskAsync)} Unlock of Task (ID {taskId}) was successful.");

			// The local copy changes only after the provider reports success. It is set on the
			// calling thread, not passed through the context, and a task not yet listed is simply
			// skipped.
			var task = Tasks.SingleOrDefault(x => x.TaskId == taskId);
			if (task != null)
			{
				task.IsLocked = false;
			}

			Logger?.Trace("UnlockTaskAsync END");

			return true;
		}

		public async Task<IScheduledTask> GetTaskAsync(string taskId, string author = null)
		{
			Logger?.Trace("GetTaskAsync BEGIN");

			var awaitedTask = await _dataProvider.GetTaskAsync(taskId, author).ConfigureAwait(false);

			Logger?.Trace("GetTaskAsync END");

			return awaitedTask;
		}

		public async Task<bool> ScheduleTaskAsync(IScheduledTask scheduledTask, long addMinutes = 5L)
		{
			Logger?.Trace("ScheduleTaskAsync BEGIN");

			// Returns false without contacting the provider unless a registered client has the
			// task's ClientId. A null task throws here.
			if (_clientList == null || _clientList.Count == 0 || _clientList.All(x => x.Value.ClientId != scheduledTask.ClientId))
			{
				return false;
			}

			Logger?.Debug($"{nameof(ScheduleTaskAsync)} Scheduling task (ID {scheduledTask.TaskId}) in +{addMinutes} minutes.");

			// addMinutes is handed to the provider unchanged; the default delay is 5 minutes.
			if (!await _dataProvider.ScheduleTaskAsync(scheduledTask, addMinutes).ConfigureAwait(false))
			{
				Logger?.Debug($"{nameof(ScheduleTaskAsync)} Schedule of task (ID {scheduledTask.TaskId}) has failed.");
				return false;
			}

			Logger?.Debug($"{nameof(ScheduleTaskAsync)} Schedule of task (ID {scheduledTask.TaskId}) was successful.");

			// The task is mirrored into Tasks only when some registered client has the same Author
			// as the task. Otherwise it is only stored through the provider.
			if (_clientList.Any(client => client.Value.Author == scheduledTask.Author))
			{
				// A quick check outside the callback picks add or update. The callbacks check
				// again when they actually run.
				if (Tasks.All(innerTask => innerTask.TaskId != scheduledTask.TaskId))
				{
					// Post queues the work and returns at once, so the list can change before this
					// runs (a synchronization may list the task meanwhile). Both branches look the
					// task up again inside their callback for that reason.
					PostOrBeginInvoke(_ => { lock (Tasks) if (Tasks.All(t => t.TaskId != scheduledTask.TaskId)) Tasks.Add(scheduledTask); }, null, SynchronizationContext);
				}
				else
				{
					PostOrBeginInvoke(_ =>
					{
						// Copies the incoming values onto the listed instance, so the object kept
						// in Tasks stays the same.
						var existingTask = Tasks.SingleOrDefault(t => t.TaskId == scheduledTask.TaskId);
						if (existingTask == null)
							return;

						existingTask.ErrorMessage = scheduledTask.ErrorMessage;
						existingTask.ErrorDescription = scheduledTask.ErrorDescription;
						existingTask.Tries = scheduledTask.Tries;
						existingTask.Created = scheduledTask.Created;
						existingTask.Scheduled = scheduledTask.Scheduled;
						existingTask.IsLocked = scheduledTask.IsLocked;
						existingTask.IsPostponed = scheduledTask.IsPostponed;
						existingTask.TaskStatus = scheduledTask.TaskStatus;
						existingTask.LastTry = scheduledTask.LastTry;
					}, null, SynchronizationContext);
				}
			}

			Logger?.Trace("ScheduleTaskAsync END");

			// True means the provider accepted the task. The posted change to Tasks may not have
			// run yet.
			return true;
		}

		public async Task<bool> UpdateTaskErrorAsync(string taskId, string errorMessage, string errorDescription)
		{
			Logger?.Trace("UpdateTaskErrorAsync BEGIN");

			// Like the other task operations, this checks existence through the provider, writes
			// through it, and mirrors the change locally only on success.
			if (!await HasTaskAsync(taskId).ConfigureAwait(false))
			{
				Logger?.Debug($"{nameof(UpdateTaskErrorAsync)} Task (ID {taskId}) was not found.");
				Logger?.Trace("UpdateTaskErrorAsync END");
				return false;
			}

			Logger?.Debug($"{nameof(UpdateTaskErrorAsync)} Updating task (ID {taskId}) errorMessage: {errorMessage}");
			Logger?.Debug($"{nameof(UpdateTaskErrorAsync)} Updating task (ID {taskId}) errorDescription: {errorDescription}");

			if (!await _dataProvider.UpdateTaskErrorAsync(taskId, errorMessage, errorDescription).ConfigureAwait(false))
			{
				Logger?.Debug($"{nameof(UpdateTaskErrorAsync)} Update of task (ID {taskId}) errors has failed.");
				Logger?.Trace("UpdateTaskErrorAsync END");
				return false;
			}

			Logger?.Debug($"{nameof(UpdateTaskErrorAsync)} Update of task (ID {taskId}) errors was successful.");

			var task = Tasks.SingleOrDefault(x => x.TaskId == taskId);
			if (task != null)
			{
				// Assigned on the calling thread, directly on the listed instance.
				task.ErrorMessage = errorMessage;
				task.ErrorDescription = errorDescription;
			}

			Logger?.Trace("UpdateTaskErrorAsync END");

			return true;
		}

		public async Task<bool> DisableTaskAsync(string taskId)
		{
			Logger?.Trace("DisableTaskAsync BEGIN");

			if (!await HasTaskAsync(taskId).ConfigureAwait(false))
			{
				Logger?.Debug($"{nameof(DisableTaskAsync)} Task (ID {taskId}) was not found.");
				Logger?.Trace("DisableTaskAsync END");
				return false;
			}

			Logger?.Debug($"{nameof(DisableTaskAsync)} Disabling task (ID {taskId}).");

			if (!await _dataProvider.DisableTaskAsync(taskId).ConfigureAwait(false))
			{
				Logger?.Debug($"{nameof(DisableTaskAsync)} Disable of Task (ID {taskId}) has failed.");
				Logger?.Trace("DisableTaskAsync END");
				return false;
			}

			Logger?.Debug($"{nameof(DisableTaskAsync)} Disable of Task (ID {taskId}) was successful.");

			var task = Tasks.SingleOrDefault(x => x.TaskId == taskId);
			if (task != null)
			{
				// Disabling is shown locally by setting IsPostponed.
				task.IsPostponed = true;
			}

			Logger?.Trace("DisableTaskAsync END");

			return true;
		}

		public async Task<bool> EnableTaskAsync(string taskId)
		{
			Logger?.Trace("EnableTaskAsync BEGIN");

			if (!await HasTaskAsync(taskId).ConfigureAwait(false))
			{
				Logger?.Debug($"{nameof(EnableTaskAsync)} Task (ID {taskId}) was not found.");
				Logger?.Trace("EnableTaskAsync END");
				return false;
			}

			Logger?.Debug($"{nameof(EnableTaskAsync)} Enabling task (ID {taskId}).");

			if (!await _dataProvider.EnableTaskAsync(taskId).ConfigureAwait(false))
			{
				Logger?.Debug($"{nameof(EnableTaskAsync)} Enable of task (ID {taskId}) has failed.");
				Logger?.Trace("EnableTaskAsync END");
				return false;
			}

			Logger?.Debug($"{nameof(EnableTaskAsync)} Enable of task (ID {taskId}) was successful.");

			var task = Tasks.SingleOrDefault(x => x.TaskId == taskId);
			if (task != null)
			{
				// Enabling clears the same IsPostponed flag that DisableTaskAsync sets.
				task.IsPostponed = false;
			}

			Logger?.Trace("EnableTaskAsync END");

			return true;
		}

		public async Task<bool> RemoveTaskAsync(string taskId)
		{
			Logger?.Trace("RemoveTaskAsync BEGIN");

			if (!await HasTaskAsync(taskId).ConfigureAwait(false))
			{
				Logger?.Debug($"{nameof(RemoveTaskAsync)} Task (ID {taskId}) was not found.");
				Logger?.Trace("RemoveTaskAsync END");
				return false;
			}

			Logger?.Debug($"{nameof(RemoveTaskAsync)} Removing task (ID {taskId}).");

			if (!await _dataProvider.DeleteTaskAsync(taskId).ConfigureAwait(false))
			{
				Logger?.Debug($"{nameof(RemoveTaskAsync)} Remove of task (ID {taskId}) has failed.");
				Logger?.Trace("RemoveTaskAsync END");
				return false;
			}

			Logger?.Debug($"{nameof(RemoveTaskAsync)} Remove of task (ID {taskId}) was successful.");

			// The instance is found before the change is marshalled, and then removed by
			// reference.
			var task = Tasks.SingleOrDefault(x => x.TaskId == taskId);
			if (task != null)
			{
				// Uses the blocking send, so with a context or dispatcher present the item is gone
				// from Tasks before the method returns true.
				SendOrInvoke(_ => Tasks.Remove(task), null, SynchronizationContext);
			}

			Logger?.Trace("RemoveTaskAsync END");

			return true;
		}

		/// <summary>
		/// Safe to call from any thread, because BlockingCollection.Add is thread-safe. Each call
		/// queues one full pass, so three calls made during a running pass produce three more
		/// passes. An exception thrown by the pass reaches the consumer loop wrapped in an
		/// AggregateException, where it is logged.
		/// </summary>
		public void ScheduleSynchronization()
		{
			// The queued item waits for SynchronizeInternalAsync to finish. The background
			// consumer started in the constructor runs queued items one after another in the order
			// they were added.
			_synchronizationsToExecute.Add(() => SynchronizeInternalAsync().Wait());
		}

		#endregion

		#region Scheduler and synchronization control

		public bool StartScheduler()
		{
			Logger?.Trace("StartScheduler BEGIN");

			// A paused scheduler counts as started. NotRunning and Error allow a new start, which
			// builds a fresh SchedulerTask.
			if (SchedulerState == BackgroundTaskState.Running || SchedulerState == BackgroundTaskState.Paused)
			{
				Logger?.Debug($"{nameof(StartScheduler)} Scheduler is already running.");
				Logger?.Trace("StartScheduler END");
				return false;
			}

			try
			{
				Logger?.Debug($"{nameof(StartScheduler)} Scheduler starting.");

				// The worker gets the same provider and client dictionary instances this class
				// uses.
				_schedulerTask = new SchedulerTask(_dataProvider, _clientList, SynchronizationContext, null);

				Logger?.Debug($"{nameof(StartScheduler)} Scheduler task created successfuly.");

				_schedulerTask?.StartScheduler(Tasks);

				Logger?.Debug($"{nameof(StartScheduler)} Scheduler task started successfuly.");

				// Running is set only after StartScheduler returns without throwing.
				SchedulerState = BackgroundTaskState.Running;
			}
			catch (Exception e)
			{
				Logger?.Error($"{nameof(StartScheduler)} Exception: {e.Message}{Environment.NewLine}{e}");
				// The state is set to Error before ErrorOccured fires, so handlers already see
				// Error.
				SchedulerState = BackgroundTaskState.Error;
				OnError(e.Message, e);
				Logger?.Trace("StartScheduler END");
				return false;
			}

			Logger?.Trace("StartScheduler END");

			return true;
		}

		public bool PauseScheduler(bool cancelCurrentOperation = false)
		{
			Logger?.Trace("PauseScheduler BEGIN");

			// Only a running scheduler can be paused.
			if (SchedulerState != BackgroundTaskState.Running)
			{
				Logger?.Debug($"{nameof(PauseScheduler)} Scheduler not running.");
				Logger?.Trace("PauseScheduler END");
				return false;
			}

			_schedulerTask?.PauseScheduler();

			Logger?.Debug($"{nameof(PauseScheduler)} Scheduler paused.");

			SchedulerState = BackgroundTaskState.Paused;

			Logger?.Trace("PauseScheduler END");

			return true;
		}

		public bool ResumeScheduler()
		{
			Logger?.Trace("ResumeScheduler BEGIN");

			// Only a paused scheduler can be resumed.
			if (SchedulerState != BackgroundTaskState.Paused)
			{
				Logger?.Debug($"{nameof(ResumeScheduler)} Scheduler not paused.");
				return false;
			}

			_schedulerTask?.ResumeScheduler();

			Logger?.Debug($"{nameof(ResumeScheduler)} Scheduler resumed.");

			SchedulerState = BackgroundTaskState.Running;

			Logger?.Trace("ResumeScheduler END");

			return true;
		}

		public bool StopScheduler(bool cancelCurrentOperation = false)
		{
			Logger?.Trace("StopScheduler BEGIN");

			// Stopping is allowed from Running, Paused and Error.
			if (SchedulerState == BackgroundTaskState.NotRunning)
			{
				Logger?.Debug($"{nameof(StopScheduler)} Scheduler is not running");
				Logger?.Trace("PauseScheduler END");
				return false;
			}

			try
			{
				_schedulerTask?.StopScheduler();

				Logger?.Debug($"{nameof(StopScheduler)} Scheduler stopped.");

				// The state returns to NotRunning, so StartScheduler may be called again.
				SchedulerState = BackgroundTaskState.NotRunning;
			}
			catch (Exception e)
			{
				Logger?.Error($"{nameof(StopScheduler)} Exception: {e.Message}{Environment.NewLine}{e}");
				SchedulerState = BackgroundTaskState.Error;
				OnError(e.Message, e);
				Logger?.Trace("StopScheduler END");
				return false;
			}

			Logger?.Trace("StopScheduler END");

			return true;
		}

		public bool StartSynchronization()
		{
			Logger?.Trace("StartSynchronization BEGIN");

			// Only Running blocks a start, so starting again from NotRunning or Error builds a new
			// SynchronizationTask. This worker is separate from the queue filled by
			// ScheduleSynchronization.
			if (SynchronizationState == BackgroundTaskState.Running)
			{
				Logger?.Debug($"{nameof(StartSynchronization)} Synchronization is already running.");
				Logger?.Trace("StartSynchronization END");
				return false;
			}

			try
			{
				Logger?.Debug($"{nameof(StartSynchronization)} Synchronization starting.");

				_synchronizationTask = new SynchronizationTask(_dataProvider, _clientList, SynchronizationContext);

				Logger?.Debug($"{nameof(StartSynchronization)} Synchronization task created successfuly.");

				// Receives the live Tasks collection.
				_synchronizationTask.StartSynchronization(Tasks);

				Logger?.Debug($"{nameof(StartSynchronization)} Synchronization task started successfuly.");

				SynchronizationState = BackgroundTaskState.Running;
			}
			catch (Exception e)
			{
				Logger?.Error($"{nameof(StartSynchronization)} Exception {e.Message}{Environment.NewLine}{e}");
				// Here ErrorOccured fires before the state changes, so handlers still see the
				// previous synchronization state.
				OnError(e.Message, e);
				SynchronizationState = BackgroundTaskState.Error;
				Logger?.Trace("StartSynchronization END");
				return false;
			}

			Logger?.Trace("StartSynchronization END");

			return true;
		}

		public bool StopSynchronization()
		{
			Logger?.Trace("StopSynchronization BEGIN");

			// Only Running can be stopped. After an Error the only way forward is
			// StartSynchronization.
			if (SynchronizationState != BackgroundTaskState.Running)
			{
				Logger?.Debug($"{nameof(StopSynchronization)} Scheduler is not running");
				Logger?.Trace("StopSynchronization END");
				return false;
			}

			try
			{
				_synchronizationTask.StopSynchronization();

				Logger?.Debug($"{nameof(StopSynchronization)} Scheduler stopped.");

				SynchronizationState = BackgroundTaskState.NotRunning;
			}
			catch (Exception e)
			{
				Logger?.Error($"{nameof(StopSynchronization)} Exception: {e.Message}{Environment.NewLine}{e}");
				OnError(e.Message, e);
				SynchronizationState = BackgroundTaskState.Error;
				Logger?.Trace("StopSynchronization END");
				return false;
			}

			Logger?.Trace("StopSynchronization END");

			return true;
		}

		#endregion

		#region Status events and change notification handling

		/// <summary>
		/// Handles a change of the scheduler state.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public delegate void SchedulerStateChangedHandler(TaskScheduler sender, ValueChangedEventArgs<BackgroundTaskState> e);

		/// <summary>
		/// Occurs when [scheduler state changed].
		/// </summary>
		public event SchedulerStateChangedHandler SchedulerStateChanged;

		
		/// <summary>
		/// Called when [scheduler state changed].
		/// </summary>
		/// <param name="e">The <see cref="e:ValueChanged" /> event data.</param>
		protected virtual void OnSchedulerStateChanged(ValueChangedEventArgs<BackgroundTaskState> e)
		{
			// Handlers run synchronously on whichever thread changed the state, which may be a
			// background thread.
			SchedulerStateChanged?.Invoke(this, e);
		}


		/// <summary>
		/// Handles a change of the synchronization state.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public delegate void SynchronizationStateChangedHandler(TaskScheduler sender, ValueChangedEventArgs<BackgroundTaskState> e);

		/// <summary>
		/// Occurs when [synchronizationState state changed].
		/// </summary>
		public event SynchronizationStateChangedHandler SynchronizationStateChanged;

		/// <seealso cref="SelroLor.Utils.ITaskScheduler" />
		public event ErrorOccuredEvent ErrorOccured;

		/// <summary>
		/// Raises the error occured event.
		/// </summary>
		/// <param name="errorMessage">The error message.</param>
		/// <param name="exception">The exception.</param>
		/// <param name="origin">The origin.</param>
		protected virtual void OnError(string errorMessage, Exception exception = null, string origin = null)
		{
			Logger?.Trace("OnError BEGIN");

			Logger?.Debug($"OnError errorMessage: {errorMessage}");

			// Origin stays null unless a caller passes one. Handlers run synchronously before
			// OnError returns.
			ErrorOccured?.Invoke(this, new RequestQueueErrorEventArgs { Origin = origin, Message = errorMessage, Exception = exception });

			Logger?.Trace("OnError END");
		}

		/// <summary>
		/// Called when [synchronizationState state changed].
		/// </summary>
		/// <param name="e">The <see cref="e:ValueChanged" /> event data.</param>
		protected virtual void OnSynchronizationStateChanged(ValueChangedEventArgs<BackgroundTaskState> e)
		{
			// Raised from the SynchronizationState setter after the field holds the new value.
			SynchronizationStateChanged?.Invoke(this, e);
		}

		#endregion
	}
}
