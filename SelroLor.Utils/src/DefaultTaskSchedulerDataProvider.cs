/*
 * Shared task-store operations for the scheduler, built on OrmLite over a ScheduledTask table. A
 * subclass fills DbConnectionFactory and DbFileName and supplies the four dialect-specific
 * abstract members. Every concrete method here takes the lock object returned by AcquireNamedLock
 * for DbFileName, opens a fresh connection, runs one query or update, and disposes the connection
 * before leaving the lock. The work runs synchronously inside that lock and the result is wrapped
 * in Task.FromResult, so these methods finish on the caller's thread. Failures are logged, traced
 * as END and rethrown.
 */
using NLog;
using ServiceStack.Data;
using ServiceStack.OrmLite;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace SelroLor.Utils
{
    abstract class DefaultTaskSchedulerDataProvider : ITaskSchedulerDataProvider
    {
        /// <summary>
        /// One logger, shared by this class and every subclass. Calls use ?. so a null logger only
        /// skips logging.
        /// </summary>
        protected static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Set by the subclass constructor. Every method below opens its own connection from it, so
        /// it must be assigned before any call.
        /// </summary>
        protected IDbConnectionFactory DbConnectionFactory;
        /// <summary>
        /// Used here only as the key passed to AcquireNamedLock. The MySQL subclass stores its
        /// connection string in it.
        /// </summary>
        protected string DbFileName;

        /// <summary>
        /// Implemented per database dialect. The MySQL subclass runs these four on thread-pool
        /// threads.
        /// </summary>
        public abstract Task<IScheduledTask> GetNextTaskToRunAsync(IDictionary<string, IClient> clients);

        public abstract Task<bool> UnlockFrozenTasksAsync();

        public abstract Task<bool> DeleteExpiredTasksAsync();

        public abstract Task<bool> ScheduleTaskAsync(IScheduledTask scheduledTask, long addMinutes = 5);

        /// <summary>
        /// Returns every task owned by one of the given clients, oldest Created first. A task
        /// matches a client when its ClientId equals the dictionary key and its Author equals that
        /// client's Author. A null or empty map yields an empty list without touching the database.
        /// </summary>
        public virtual async Task<IList<IScheduledTask>> GetTasksAsync(IDictionary<string, IClient> clients)
        {
            Logger?.Trace(string.Format("{0} BEGIN", nameof(GetTasksAsync)));

            if (clients == null || clients.Count == 0)
            {
                Logger?.Debug(string.Format("{0} No clients are available.", nameof(GetTasksAsync)));
                return await Task.FromResult(new List<IScheduledTask>());
            }

            List<ScheduledTask> selectedData;

            try { 
                // A lock block cannot contain an await, which is why the query runs synchronously
                // here. The lock covers opening the connection, the query and disposal.
                lock (SynchronizedLockingContext.AcquireNamedLock(DbFileName))
                {
                    using (var dbConnection = DbConnectionFactory.OpenDbConnection())
                    {
                        var selectCommand = dbConnection
                        .From<ScheduledTask>()
                        .OrderBy(x => x.Created);

                        var dialect = dbConnection.GetDialectProvider();

                        // Example: {"c1": Author "ann", "c2": Author ""} gives the single
                        // condition (`ClientId`='c1' AND `Author`='ann'). GetQuotedValue quotes
                        // each value for the connection's dialect.
                        var conditions = clients.Where(client => !string.IsNullOrWhiteSpace(client.Value.Author))
                            .Select(client => "(`ClientId`=" + dialect.GetQuotedValue(client.Key) + " AND `Author`=" + dialect.GetQuotedValue(client.Value.Author) + ")").ToList();

                        // If every client has a blank Author the list is empty; no task can match,
                        // so an empty list is returned without a query.
                        if (conditions.Count == 0)
                            return new List<IScheduledTask>();

                        // Conditions are joined with OR, so a task owned by any listed client is
                        // returned.
                        selectCommand.WhereExpression += "WHERE " + string.Join(" OR ", conditions) + " ";

                        selectedData = dbConnection.Select(selectCommand);
                    }
                }
            }
            catch (Exception e)
            {
                Logger?.Error(nameof(GetTasksAsync) + ": " + e.Message);
                Logger?.Error(string.Format("{0}: {1}", nameof(GetTasksAsync), e));
                Logger?.Trace(string.Format("{0} END", nameof(GetTasksAsync)));
                // throw; keeps the original stack trace for the caller.
                throw;
            }

            // The copy is needed because List<ScheduledTask> is not assignable to
            // IList<IScheduledTask>.
            var selectedDataList = new List<IScheduledTask>(selectedData);

            Logger?.Trace(string.Format("{0} END", nameof(GetTasksAsync)));
            return await Task.FromResult(selectedDataList).ConfigureAwait(false);
        }

        /// <summary>
        /// True when a row with this TaskId exists. The unfiltered Select reads every row, and
        /// FirstOrDefault compares TaskId in memory with ordinal, case-sensitive string equality,
        /// so database collation plays no part.
        /// </summary>
        public virtual async Task<bool> TaskExistsAsync(string taskId)
        {
            Logger?.Trace(string.Format("{0} BEGIN", nameof(TaskExistsAsync)));

            ScheduledTask request;
            try
            {
                lock (SynchronizedLockingContext.AcquireNamedLock(DbFileName))
                {
                    using (var dbConnection = DbConnectionFactory.OpenDbConnection())
                    {
                        request = dbConnection.Select<ScheduledTask>()
                        .FirstOrDefault(x => x.TaskId == taskId);
                    }
                }
            }
            catch (Exception e)
            {
                Logger?.Error(nameof(TaskExistsAsync) + ": " + e.Message);
                Logger?.Error(string.Format("{0}: {1}", nameof(TaskExistsAsync), e));
                Logger?.Trace(string.Format("{0} END", nameof(TaskExistsAsync)));
                throw;
            }

            Logger?.Trace(string.Format("{0} END", nameof(TaskExistsAsync)));
            return await Task.FromResult(request != null).ConfigureAwait(false);
        }

        /// <summary>
        /// Sets IsLocked on the task with this TaskId without checking its current value. Returns
        /// true only when exactly one row is reported updated, so an unknown id gives false.
        /// </summary>
        public virtual async Task<bool> LockTaskAsync(string taskId)
        {
            Logger?.Trace(string.Format("{0} BEGIN", nameof(LockTaskAsync)));

            int lUpdatedRows;
            try
            {
                lock (SynchronizedLockingContext.AcquireNamedLock(DbFileName))
                {
                    using (var dbConnection = DbConnectionFactory.OpenDbConnection())
                    {
                        lUpdatedRows = dbConnection.UpdateOnly(() => new ScheduledTask { IsLocked = true }, scheduledTask => scheduledTask.TaskId == taskId);
                    }
                }
            }
            catch (Exception e)
            {
                Logger?.Error(nameof(LockTaskAsync) + ": Task ID " + taskId + " : " + e.Message);
                Logger?.Error(string.Format("{0}: {1}", nameof(LockTaskAsync), e));
                Logger?.Trace(string.Format("{0} END", nameof(LockTaskAsync)));
                throw;
            }

            Logger?.Trace(string.Format("{0} END", nameof(LockTaskAsync)));
            return await Task.FromResult(lUpdatedRows == 1).ConfigureAwait(false);
        }

        /// <summary>
        /// Reverse of LockTaskAsync: clears IsLocked and returns true only when exactly one row is
        /// reported updated.
        /// </summary>
        public virtual async Task<bool> UnlockTaskAsync(string taskId)
        {
            Logger?.Trace(string.Format("{0} BEGIN", nameof(UnlockTaskAsync)));

            int lUpdatedRows;
            try
            {
                lock (SynchronizedLockingContext.AcquireNamedLock(DbFileName))
                {
                    using (var dbConnection = DbConnectionFactory.OpenDbConnection())
                    {
                        lUpdatedRows = dbConnection.UpdateOnly(() => new ScheduledTask { IsLocked = false }, scheduledTask => scheduledTask.TaskId == taskId);
                    }
                }
            }
            catch (Exception e)
            {
                Logger?.Error(nameof(UnlockTaskAsync) + ": Task ID " + taskId + " : " + e.Message);
                Logger?.Error(string.Format("{0}: {1}", nameof(UnlockTaskAsync), e));
                Logger?.Trace(string.Format("{0} END", nameof(UnlockTaskAsync)));
                throw;
            }

            Logger?.Trace(string.Format("{0} END", nameof(UnlockTaskAsync)));
            return await Task.FromResult(lUpdatedRows == 1).ConfigureAwait(false);
        }

        /// <summary>
        /// UpdateOnly writes only IsPostponed; IsLocked, Scheduled and the other columns are
        /// untouched. True only for exactly one updated row.
        /// </summary>
        public virtual async Task<bool> DisableTaskAsync(string taskId)
        {
            Logger?.Trace(string.Format("{0} BEGIN", nameof(DisableTaskAsync)));

            int lUpdatedRows;
            try
            {
                lock (SynchronizedLockingContext.AcquireNamedLock(DbFileName))
                {
                    using (var dbConnection = DbConnectionFactory.OpenDbConnection())
                    {
                        // A postponed task is never picked to run, whatever its lock.
                        lUpdatedRows = dbConnection.UpdateOnly(() => new ScheduledTask { IsPostponed = true }, scheduledTask => scheduledTask.TaskId == taskId);
                    }
                }
            }
            catch (Exception e)
            {
                Logger?.Error(nameof(DisableTaskAsync) + ": Task ID " + taskId + " : " + e.Message);
                Logger?.Error(string.Format("{0}: {1}", nameof(DisableTaskAsync), e));
                Logger?.Trace(string.Format("{0} END", nameof(DisableTaskAsync)));
                throw;
            }

            Logger?.Trace(string.Format("{0} END", nameof(DisableTaskAsync)));
            return await Task.FromResult(lUpdatedRows == 1).ConfigureAwait(false);
        }

        /// <summary>
        /// Other columns stay as they were, so a task whose Scheduled time has passed and that is
        /// unlocked becomes eligible to run again immediately.
        /// </summary>
        public virtual async Task<bool> EnableTaskAsync(string taskId)
        {
            Logger?.Trace(string.Format("{0} BEGIN", nameof(EnableTaskAsync)));

            int lUpdatedRows;
            try
            {
                lock (SynchronizedLockingContext.AcquireNamedLock(DbFileName))
                {
                    using (var dbConnection = DbConnectionFactory.OpenDbConnection())
                    {
                        // Clears the IsPostponed flag that DisableTaskAsync sets.
                        lUpdatedRows = dbConnection.UpdateOnly(() => new ScheduledTask { IsPostponed = false }, scheduledTask => scheduledTask.TaskId == taskId);
                    }
                }
            }
            catch (Exception e)
            {
                Logger?.Error(nameof(EnableTaskAsync) + ": Task ID " + taskId + " : " + e.Message);
                Logger?.Error(string.Format("{0}: {1}", nameof(EnableTaskAsync), e));
                Logger?.Trace(string.Format("{0} END", nameof(EnableTaskAsync)));
                throw;
            }

            Logger?.Trace(string.Format("{0} END", nameof(EnableTaskAsync)));
            return await Task.FromResult(lUpdatedRows == 1).ConfigureAwait(false);
        }

        /// <summary>
        /// A null, empty or whitespace author looks the task up by TaskId alone; otherwise Author
        /// must match too. So GetTaskAsync("t1", "bob") returns null for a t1 owned by "ann". As in
        /// TaskExistsAsync, the match runs in memory over all rows, and null means no match.
        /// </summary>
        public virtual async Task<IScheduledTask> GetTaskAsync(string taskId, string author = null)
        {
            Logger?.Trace(string.Format("{0} BEGIN", nameof(GetTaskAsync)));

            ScheduledTask request;
            try
            {
                lock (SynchronizedLockingContext.AcquireNamedLock(DbFileName))
                {
                    using (var dbConnection = DbConnectionFactory.OpenDbConnection())
                    {
                        request = string.IsNullOrWhiteSpace(author) ?
                            dbConnection.Select<ScheduledTask>().FirstOrDefault(x => x.TaskId == taskId) :
                            dbConnection.Select<ScheduledTask>().FirstOrDefault(x => x.TaskId == taskId && x.Author == author);
                    }
                }
            }
            catch (Exception e)
            {
                Logger?.Error(nameof(GetTaskAsync) + ": Task ID " + taskId + " : " + e.Message);
                Logger?.Error(string.Format("{0}: {1}", nameof(GetTaskAsync), e));
                Logger?.Trace(string.Format("{0} END", nameof(GetTaskAsync)));
                throw;
            }

            Logger?.Trace(string.Format("{0} END", nameof(GetTaskAsync)));
            return await Task.FromResult(request).ConfigureAwait(false);
        }

        /// <summary>
        /// Update with an anonymous object writes only the columns its property names match, so
        /// those names must stay equal to ScheduledTask members.
        /// </summary>
        public virtual async Task<bool> UpdateTaskErrorAsync(string taskId, string errorMessage, string errorDescription)
        {
            Logger?.Trace(string.Format("{0} BEGIN", nameof(UpdateTaskErrorAsync)));

            int lInsertedRows;
            try
            {
                lock (SynchronizedLockingContext.AcquireNamedLock(DbFileName))
                {
                    using (var dbConnection = DbConnectionFactory.OpenDbConnection())
                    {
                        // Only ErrorMessage and ErrorDescription are written; returns true if at
                        // least one row matched the TaskId.
                        lInsertedRows = dbConnection.Update<ScheduledTask>(new
                        {
                            ErrorMessage = errorMessage,
                            ErrorDescription = errorDescription
                        }, x => x.TaskId == taskId);
                    }
                }
            }
            catch (Exception e)
            {
                Logger?.Error(nameof(UpdateTaskErrorAsync) + ": Task ID " + taskId + " : " + e.Message);
                Logger?.Error(string.Format("{0}: {1}", nameof(UpdateTaskErrorAsync), e));
                Logger?.Trace(string.Format("{0} END", nameof(UpdateTaskErrorAsync)));
                throw;
            }

            Logger?.Trace(string.Format("{0} END", nameof(UpdateTaskErrorAsync)));
            return await Task.FromResult(lInsertedRows > 0).ConfigureAwait(false);
        }

        /// <summary>
        /// Stores status in LastTaskStatus for every row with this TaskId and returns true when at
        /// least one row changed. Lock and postpone flags are untouched.
        /// </summary>
        public virtual async Task<bool> UpdateTaskStatusAsync(string taskId, TaskStatus status)
        {
            Logger?.Trace(string.Format("{0} BEGIN", nameof(UpdateTaskErrorAsync)));

            int lInsertedRows;
            try
            {
                lock (SynchronizedLockingContext.AcquireNamedLock(DbFileName))
                {
                    using (var dbConnection = DbConnectionFactory.OpenDbConnection())
                    {
                        lInsertedRows = dbConnection.Update<ScheduledTask>(new
                        {
                            LastTaskStatus = status
                        }, x => x.TaskId == taskId);
                    }
                }
            }
            catch (Exception e)
            {
                Logger?.Error(nameof(UpdateTaskErrorAsync) + ": Task ID " + taskId + " : " + e.Message);
                Logger?.Error(string.Format("{0}: {1}", nameof(UpdateTaskErrorAsync), e));
                Logger?.Trace(string.Format("{0} END", nameof(UpdateTaskErrorAsync)));
                throw;
            }

            Logger?.Trace(string.Format("{0} END", nameof(UpdateTaskErrorAsync)));
            return await Task.FromResult(lInsertedRows > 0).ConfigureAwait(false);
        }

        /// <summary>
        /// Removes every row with this TaskId and returns true if any was removed, false for an
        /// unknown id. No lock or postpone state is checked first, so a locked task can be deleted.
        /// </summary>
        public virtual async Task<bool> DeleteTaskAsync(string taskId)
        {
            Logger?.Trace(string.Format("{0} BEGIN", nameof(DeleteTaskAsync)));

            int lInsertedRows;
            try
            {
                lock (SynchronizedLockingContext.AcquireNamedLock(DbFileName))
                {
                    using (var dbConnection = DbConnectionFactory.OpenDbConnection())
                    {
                        lInsertedRows = dbConnection.Delete<ScheduledTask>(p => taskId == p.TaskId);
                    }
                }
            }
            catch (Exception e)
            {
                Logger?.Error(nameof(DeleteTaskAsync) + ": Task ID " + taskId + " : " + e.Message);
                Logger?.Error(string.Format("{0}: {1}", nameof(DeleteTaskAsync), e));
                Logger?.Trace(string.Format("{0} END", nameof(DeleteTaskAsync)));
                throw;
            }

            Logger?.Trace(string.Format("{0} END", nameof(DeleteTaskAsync)));
            return await Task.FromResult(lInsertedRows > 0).ConfigureAwait(false);
        }

        /// <summary>
        /// Counts every row with this ClientId, whatever its Author, lock, postpone or schedule
        /// state. The method is not virtual, so subclasses cannot replace it.
        /// </summary>
        public async Task<long> GetRemainingTasksForClientAsync(string clientId)
        {
            Logger?.Trace(string.Format("{0} BEGIN", nameof(GetRemainingTasksForClientAsync)));

            long count;
            try
            {
                lock (SynchronizedLockingContext.AcquireNamedLock(DbFileName))
                {
                    using (var dbConnection = DbConnectionFactory.OpenDbConnection())
                    {
                        count = dbConnection.Count<ScheduledTask>(task => task.ClientId == clientId);
                    }
                }
            }
            catch (Exception e)
            {
                Logger?.Error(nameof(GetRemainingTasksForClientAsync) + ": Client ID " + clientId + " : " + e.Message);
                Logger?.Error(string.Format("{0}: {1}", nameof(GetRemainingTasksForClientAsync), e));
                Logger?.Trace(string.Format("{0} END", nameof(GetRemainingTasksForClientAsync)));
                throw;
            }

            return await Task.FromResult(count).ConfigureAwait(false);
        }

        /// <summary>
        /// Rewrites Author from oldAuthor to newAuthor on every matching row. The row count is
        /// discarded, so no match is a silent no-op. GetTasksAsync matches on both ClientId and
        /// Author, so tasks stay tied to a client only if that client's Author also becomes
        /// newAuthor.
        /// </summary>
        public void UpdateAuthors(string oldAuthor, string newAuthor)
        {
            Logger?.Trace(string.Format("{0} BEGIN", nameof(UpdateAuthors)));

            try
            {
                lock (SynchronizedLockingContext.AcquireNamedLock(DbFileName))
                {
                    using (var dbConnection = DbConnectionFactory.OpenDbConnection())
                    {
                        dbConnection.UpdateOnly(() => new ScheduledTask { Author = newAuthor }, x => x.Author == oldAuthor);
                    }
                }
            }
            catch (Exception e)
            {
                Logger?.Error(string.Format("{0}: {1}", nameof(UpdateAuthors), e));
                Logger?.Trace(string.Format("{0} END", nameof(UpdateAuthors)));
                throw;
            }

            Logger?.Trace(string.Format("{0} END", nameof(UpdateAuthors)));
        }
    }
}
