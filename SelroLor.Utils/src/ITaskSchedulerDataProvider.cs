using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelroLor.Utils
{
    /// <summary>
    /// Storage behind the scheduler; each Task&lt;bool&gt; result reports whether the storage
    /// operation succeeded.
    /// </summary>
    public interface ITaskSchedulerDataProvider
    {
        /// <summary>
        /// Gets the tasks that shall be updated to the in-memory collection.
        /// </summary>
        /// <param name="clients">Client Ids with the running applications</param>
        Task<IList<IScheduledTask>> GetTasksAsync(IDictionary<string, IClient> clients);

        /// <summary>
        /// Checks whether the task with the specifiec id exists in the date storage.
        /// </summary>
        /// <param name="taskId">Unique task identifier.</param>
        Task<bool> TaskExistsAsync(string taskId);

        /// <summary>
        /// Only tasks of the clients passed in are candidates, so a task whose client is not
        /// registered is never returned.
        /// </summary>
        Task<IScheduledTask> GetNextTaskToRunAsync(IDictionary<string, IClient> clients);

        /// <summary>
        /// Lock and Unlock set IsLocked so that a task being processed is not picked up twice.
        /// </summary>
        Task<bool> LockTaskAsync(string taskId);

        Task<bool> UnlockTaskAsync(string taskId);

        /// <summary>
        /// Releases tasks left locked, for example after processing stopped before they were
        /// unlocked.
        /// </summary>
        Task<bool> UnlockFrozenTasksAsync();

        /// <summary>
        /// Removes tasks whose expiry time has passed.
        /// </summary>
        Task<bool> DeleteExpiredTasksAsync();

        Task<bool> DisableTaskAsync(string taskId);

        Task<bool> EnableTaskAsync(string taskId);

        Task<IScheduledTask> GetTaskAsync(string taskId, string author = null);

        /// <summary>
        /// addMinutes delays the first run; the default of 5 matches
        /// ITaskScheduler.ScheduleTaskAsync.
        /// </summary>
        Task<bool> ScheduleTaskAsync(IScheduledTask scheduledScheduledTask, long addMinutes = 5);

        Task<bool> UpdateTaskErrorAsync(string taskId, string errorMessage, string errorDescription);

        Task<bool> UpdateTaskStatusAsync(string taskId, TaskStatus status);

        Task<bool> DeleteTaskAsync(string taskId);

        Task<long> GetRemainingTasksForClientAsync(string clientId);

        void UpdateAuthors(string oldAuthor, string newAuthor);
    }
}
