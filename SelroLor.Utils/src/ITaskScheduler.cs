using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Linq;

namespace SelroLor.Utils
{
    /// <summary>
    /// Contract for the background task scheduler: a scheduler loop that runs tasks through
    /// registered clients and a synchronization loop that mirrors stored task states into Tasks.
    /// </summary>
    public interface ITaskScheduler
    {
        /// <summary>
        /// Gets the state of the scheduler thread
        /// </summary>
        BackgroundTaskState SchedulerState { get; }

        /// <summary>
        /// Synchronization state of the DB states to the in-memory cache.
        /// </summary>
        BackgroundTaskState SynchronizationState { get; }

        /// <summary>
        /// Gets or sets the synchronization context. If it is not null, events are invoked in the specified
        /// synchronization context. This is useful for showing messages in the WPF UI that was called from
        /// another tread...
        /// </summary>
        SynchronizationContext SynchronizationContext { get; set; }

        /// <summary>
        /// Error events
        /// </summary>
        event ErrorOccuredEvent ErrorOccured;

        /// <summary>
        /// List of tasks scheduled
        /// </summary>
        ObservableCollection<IScheduledTask> Tasks { get; }

        /// <summary>
        /// Registers particular worker for the queue. Worker should be available whenever possible. TaskScheduler
        /// will call the configured IClient#name.
        /// </summary>
        void AddClient(IClient value);

        /// <summary>
        /// Removes the client from the queue. Make disposal jobs if needed. We should not do anything while
        /// worker is currently being called by the TaskScheduler in the worker cycling thread.
        /// </summary>
        void RemoveClient(string clientId);

        /// <summary>
        /// Gets registered client in AddClient method
        /// </summary>
        IClient GetClient(string clientId);

        /// <summary>
        /// Checks whether the client have been registered by AddClient call before.
        /// </summary>
        bool HasClient(string clientId);

        /// <summary>
        /// Moves tasks recorded under the old author name to the new one.
        /// </summary>
        void UpdateAuthors(string oldAuthor, string newAuthor);

        /// <summary>
        /// Gets the number of remaining tasks for the specified client.
        /// </summary>
        Task<long> GetRemainingTasksForClientAsync(string clientId);

        /// <summary>
        /// Releases the lock on a task so it can be picked up again.
        /// </summary>
        Task<bool> UnlockTaskAsync(string taskId);

        /// <summary>
        /// Gets the task information by the specified ClientId and task author. If author is null,
        /// returns all the records that are present in the server - so that should be used with maximum care
        /// </summary>
        /// <param name="taskId">Unique tasks id</param>
        /// <param name="author">If null, we return all tasks that are registered on the server</param>
        Task<IScheduledTask> GetTaskAsync(string taskId, string author = null);

        /// <summary>
        /// Schedules the task for automated execution with the concreate client code.
        /// 
        /// <para>It shall be done in more complex fashion, but for the better
        /// performances it is a way faster</para>
        /// </summary>
        /// <param name="scheduledTask">Data Object implementing IScheduledTask interface.</param>
        /// <param name="addMinutes">Minutes to be postponed until the first scheduled execution.</param>
        Task<bool> ScheduleTaskAsync(IScheduledTask scheduledTask, long addMinutes = 5L);

        /// <summary>
        /// Tries to push error to the database
        /// </summary>
        Task<bool> UpdateTaskErrorAsync(string taskId, string errorMessage, string errorDescription);

        /// <summary>
        /// Disable and Enable switch whether a stored task is eligible to run, without deleting it.
        /// </summary>
        Task<bool> DisableTaskAsync(string taskId);

        Task<bool> EnableTaskAsync(string taskId);

        /// <summary>
        /// Removes the task by the id. Should be used rarely, since we have internal expiration with the
        /// expiry time for each task
        /// 
        /// <para>That gives us better data consistency and the possibility to hook up some transaction and rollback before.. but
        /// it does not work in the SQLITE case - so the hook mechanism needs to be created separately -- future gold!</para>
        /// </summary>
        Task<bool> RemoveTaskAsync(string taskId);

        /// <summary>
        /// Requests a synchronization run; StartSynchronization must have been called for it to
        /// take effect.
        /// </summary>
        void ScheduleSynchronization();

        /// <summary>
        /// Singleton ensurance, thus it will not recreate a thread with the existing
        /// overhead and senseless actions.
        /// 
        /// <para>If it was stopped, it waits for the 'RECREATE_ON_SPAM_MILLISECONDS' to start the
        /// very same thread and job that was waiting while the state was actually CANCELING.</para>
        /// </summary>
        /// <returns>True for action done, False if nowhere done</returns>
        bool StartScheduler();

        /// <summary>
        /// Pauses the backgroung runner initiated by StartBackground and so you can't resume background job.
        /// It could be stopped with StopBackground, but after that you will recreate the 
        /// </summary>
        /// <returns>True for action done, False if nowhere done</returns>
        bool PauseScheduler(bool cancelCurrentOperation = false);

        /// <summary>
        /// Resumes the scheduler that was paused before.
        /// </summary>
        /// <returns>True for action done, False if nowhere done</returns>
        bool ResumeScheduler();

        /// <summary>
        /// Stop the thread that has been initiated by StartBackground. You can piggy back the starting of the thread, if needed.
        /// New Code recreates a task on restart, why the migration service have been created.
        /// </summary>
        /// <returns>True for action done, False if nowhere done</returns>
        bool StopScheduler(bool cancelCurrentOperation = false);

        /// <summary>
        /// Starts the synchronization underneath. Whenever uses calls the method, the additional call of ScheduleSynchronization is pretty
        /// much needed.
        /// </summary>
        /// <returns>True for action done, False if nowhere done</returns>
        bool StartSynchronization();

        /// <summary>
        /// Stops the synchronization. This call should be rarely called.
        /// </summary>
        /// <returns>True for action done, False if nowhere done</returns>
        bool StopSynchronization();
    }
}
