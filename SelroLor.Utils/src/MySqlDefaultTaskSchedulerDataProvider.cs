/*
 * MySQL implementation of the scheduler store. The constructor builds an OrmLite MySQL connection
 * factory from the connection string, stores that string as the lock name, and creates the
 * ScheduledTask table when it is absent. Scheduling is an insert that turns into an update on a
 * duplicate key. Taking the next task selects a due row with FOR UPDATE and marks it locked in one
 * transaction. Each override runs its work on a thread-pool thread through Task.Run and opens its
 * own connection.
 */
using NLog;
using ServiceStack.OrmLite;
using ServiceStack.OrmLite.Dapper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SelroLor.Utils
{
    partial class MySqlDefaultTaskSchedulerDataProvider : DefaultTaskSchedulerDataProvider
    {
        public MySqlDefaultTaskSchedulerDataProvider(string connectionString)
        {
            Logger?.Trace("MySqlDefaultTaskSchedulerDataProvider_ctor BEGIN");

            DbConnectionFactory = new OrmLiteConnectionFactory(connectionString, MySqlDialect.Provider);
            DbFileName = connectionString;

            using (var dbConnection = DbConnectionFactory.OpenDbConnection())
            {
                // This runs during construction, so a bad connection string or an unreachable
                // server throws from the constructor.
                dbConnection.CreateTableIfNotExists<ScheduledTask>();
            }

            Logger?.Trace("MySqlDefaultTaskSchedulerDataProvider_ctor END");
        }

        /// <summary>
        /// Inserts a new task due addMinutes from now, with Created and LastTry set to now, and
        /// Expires set only when ExpiresInMinutes is positive. If the key already exists, only
        /// Tries and Scheduled are overwritten and all other stored fields are kept.
        /// </summary>
        public override async Task<bool> ScheduleTaskAsync(IScheduledTask scheduledTask, long addMinutes = 5)
        {
            return await Task.Run(() =>
            {
                using (var dbConnection = DbConnectionFactory.OpenDbConnection())
                {
                    var dialect = dbConnection.GetDialectProvider();

                    // Example: addMinutes 5 and ExpiresInMinutes 0 give Scheduled = NOW() plus 5
                    // minutes and Expires = NULL. Text values go through GetQuotedValue, while
                    // UserData is bound as the @UserData parameter.
                    string sql = "INSERT INTO `utils_ScheduledTasks`(`TaskId`, `ClientId`, `Author`, `Scheduled`, `Created`, `LastTry`, `Expires`, `DisplayName`, `ServiceName`, `UserData`) VALUES " +
                        "(" + dialect.GetQuotedValue(scheduledTask.TaskId ?? string.Empty) + ", " + dialect.GetQuotedValue(scheduledTask.ClientId ?? string.Empty) + ", " + dialect.GetQuotedValue(scheduledTask.Author ?? string.Empty) + ", " +
                        string.Format($"DATE_ADD(NOW(), INTERVAL {addMinutes} MINUTE), ") +
                        "NOW(), NOW(), " +
                        (scheduledTask.ExpiresInMinutes > 0 ? $"DATE_ADD(NOW(), INTERVAL {scheduledTask.ExpiresInMinutes} MINUTE), " : "NULL, ") +
                        dialect.GetQuotedValue(scheduledTask.DisplayName ?? "NULL") + ", " + dialect.GetQuotedValue(scheduledTask.ServiceName ?? "NULL") + ", @UserData) " +
                        "ON DUPLICATE KEY UPDATE " + string.Format($"`Tries`={scheduledTask.Tries},") + string.Format($"`Scheduled`=DATE_ADD(NOW(), INTERVAL {addMinutes} MINUTE)");

                    int pInsertedRows = dbConnection.ExecuteSql(sql, new { scheduledTask.UserData });

                    // MySQL reports 1 affected row for an insert and 2 for an update of an
                    // existing row, so both count as success.
                    return pInsertedRows > 0;
                }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Picks the earliest-scheduled task that is unlocked, not postponed, due and owned by one
        /// of the clients. It then locks that task and stamps LastTry in the same transaction. Null
        /// means nothing was picked.
        /// </summary>
        public override async Task<IScheduledTask> GetNextTaskToRunAsync(IDictionary<string, IClient> clients)
        {
            return await Task.Run(() =>
            {
                if (clients == null || clients.Count == 0)
                    return null;

                using (var dbConnection = DbConnectionFactory.OpenDbConnection())
                {
                    ScheduledTask pScheduledTask = null;

                    using (var dbTrans = dbConnection.OpenTransaction())
                    {
                        var lSelectCommand = dbConnection.From<ScheduledTask>();

                        lSelectCommand.WhereExpression = " WHERE `IsLocked`=0 AND `IsPostponed`=0 AND `Scheduled` <= NOW() ";

                        var dialect = dbConnection.GetDialectProvider();

                        var lConditions = clients.Where(client => !string.IsNullOrWhiteSpace(client.Value.Author))
                            .Select(client => "(`ClientId`=" + dialect.GetQuotedValue(client.Key) + " AND `Author`=" + dialect.GetQuotedValue(client.Value.Author) + ")").ToList();

                        // The client filter is ANDed onto the due-task filter; an all-blank-Author
                        // map matches no task, so null is returned.
                        if (lConditions.Count == 0)
                        {
                            dbTrans.Rollback();
                            return null;
                        }

                        lSelectCommand.WhereExpression += " AND (" + string.Join(" OR ", lConditions) + ") ";

                        // FOR UPDATE locks the selected rows until the transaction ends, so
                        // concurrent callers cannot both take the same task. The earliest due time
                        // is picked first, as in the SQLite provider.
                        lSelectCommand.OrderByExpression = " ORDER BY `Scheduled` FOR UPDATE ";

                        // FirstOrDefault takes the row with the earliest Scheduled, or null when
                        // no row qualifies.
                        pScheduledTask = dbConnection.LoadSelect(lSelectCommand).FirstOrDefault();

                        if (pScheduledTask == null)
                        {
                            dbTrans.Rollback();
                            return null;
                        }

                        string pSql = "UPDATE `utils_ScheduledTasks` SET `IsLocked`=1, `LastTry`=NOW() WHERE `TaskId`=" + dialect.GetQuotedValue(pScheduledTask.TaskId ?? string.Empty);

                        // Any count other than one rolls back, which releases the FOR UPDATE
                        // locks, and reports no task.
                        if (dbConnection.Execute(pSql) != 1)
                        {
                            dbTrans.Rollback();
                            return null;
                        }

                        dbTrans.Commit();
                    }

                    // The returned object holds the values read before the UPDATE, so its IsLocked
                    // and LastTry do not show the new lock.
                    return pScheduledTask;
                }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Runs the synchronous UnlockFrozenTasks on a thread-pool thread. Failures are logged and
        /// rethrown to the caller.
        /// </summary>
        public override async Task<bool> UnlockFrozenTasksAsync()
        {
            var pTask = Task.Run(() => UnlockFrozenTasks());

            try
            {
                return await pTask.ConfigureAwait(false);
            }
            catch (Exception e)
            {
                Logger?.Error("Nastala chyba pri vytváraní: " + e.Message);
                Logger?.Error(e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Same pattern as UnlockFrozenTasksAsync, applied to DeleteExpiredTasks.
        /// </summary>
        public override async Task<bool> DeleteExpiredTasksAsync()
        {
            var pTask = Task.Run(() => DeleteExpiredTasks());

            try
            {
                return await pTask.ConfigureAwait(false);
            }
            catch (Exception e)
            {
                Logger?.Error("Nastala chyba pri vytváraní: " + e.Message);
                Logger?.Error(e.ToString());
                throw;
            }
        }
    }
}
