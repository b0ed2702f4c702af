using ServiceStack.OrmLite;

namespace SelroLor.Utils
{
    partial class MySqlDefaultTaskSchedulerDataProvider
    {
        /// <summary>
        /// Clears the lock on every task whose last try is more than 10 minutes old (the MySQL
        /// form of the SQLite provider's query).
        /// </summary>
        private bool UnlockFrozenTasks()
        {
            using (var dbConnection = DbConnectionFactory.OpenDbConnection())
            {
                return dbConnection.ExecuteSql("UPDATE `utils_ScheduledTasks` SET `IsLocked`=0 WHERE `LastTry` < DATE_SUB(NOW(), INTERVAL 10 MINUTE)") > 0;
            }
        }

        /// <summary>
        /// Deletes tasks whose Expires is before the database's NOW().
        /// </summary>
        private bool DeleteExpiredTasks()
        {
            using (var dbConnection = DbConnectionFactory.OpenDbConnection())
            {
                return dbConnection.ExecuteSql("DELETE FROM `utils_ScheduledTasks` WHERE `Expires` < NOW()") > 0;
            }
        }
    }
}
