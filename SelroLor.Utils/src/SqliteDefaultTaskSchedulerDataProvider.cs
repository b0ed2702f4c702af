/*
 * Keeps scheduled tasks in a SQLite file and hands them out one at a time to clients. The
 * constructor rewrites the connection string, creates the file if it is missing, and creates the
 * utils_ScheduledTasks table if it does not exist. Every later call opens a fresh connection while
 * holding the lock returned for the database file name. ScheduleTaskAsync inserts a task or
 * reschedules an existing one, and GetNextTaskToRunAsync picks the oldest due task and marks it
 * locked. UnlockFrozenTasksAsync releases stale locks, DeleteExpiredTasksAsync removes rows past
 * their expiry, and all of them compare times against SQLite's local clock.
 */
namespace SelroLor.Utils
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Data.SQLite;
	using System.IO;
	using System.Linq;
	using System.Threading.Tasks;
	using ServiceStack.OrmLite;
	using SelroLor.Utils.Database;

	internal class SqliteDefaultTaskSchedulerDataProvider : DefaultTaskSchedulerDataProvider
	{
		public SqliteDefaultTaskSchedulerDataProvider(string connectionString)
		{
			Logger?.Trace($"{nameof(SqliteDefaultTaskSchedulerDataProvider)}_Ctor BEGIN");

			// upraviť connection string
			var slSqlBuilder = new SQLiteConnectionStringBuilder(connectionString)
			{
				JournalMode = SQLiteJournalModeEnum.Delete,
			};
			slSqlBuilder.DataSource = DbUtils.FixSqliteNetLocationBug(slSqlBuilder.DataSource);
			// The parameter is overwritten so that the connection factory below receives the
			// rewritten string, with journal mode Delete and the adjusted data source.
			connectionString = slSqlBuilder.ToString();

			// The name without extension is the lock name, so "data/tasks.db" gives "tasks", and a
			// file with the same base name in another folder gets the same lock name.
			this.DbFileName = Path.GetFileNameWithoutExtension(slSqlBuilder.DataSource);

			if (!File.Exists(slSqlBuilder.DataSource))
			{
				// vytvorenie novej databázy
				Logger?.Debug($"{nameof(SqliteDefaultTaskSchedulerDataProvider)}_Ctor Database does not exists. Creating database at path {slSqlBuilder.DataSource}.");

				// create directory if not found
				var lDirPath = Path.GetDirectoryName(slSqlBuilder.DataSource);
				// When DataSource has no directory part, such as a bare "tasks.db", neither a
				// directory nor the file is created here.
				if (!string.IsNullOrWhiteSpace(lDirPath))
				{
					Directory.CreateDirectory(lDirPath);
					SQLiteConnection.CreateFile(slSqlBuilder.DataSource);
				}
			}

			this.DbConnectionFactory = new OrmLiteConnectionFactory(connectionString, SqliteDialect.Provider);
			// Table creation takes the same named lock as every later operation, so it cannot
			// interleave with them on this file.
			lock (SynchronizedLockingContext.AcquireNamedLock(this.DbFileName))
			{
				using (IDbConnection lCon = this.DbConnectionFactory.OpenDbConnection())
				{
					// vytvorenie definovaných tabuliek v databáze ak neexistujú
					Logger?.Debug($"{nameof(SqliteDefaultTaskSchedulerDataProvider)}_Ctor Creating database tables if they do not exists.");
					try
					{
						lCon.CreateTableIfNotExists<ScheduledTask>();
					}
					catch (Exception lEx)
					{
						Logger?.Error($"{nameof(SqliteDefaultTaskSchedulerDataProvider)}_Ctor: {lEx.Message}");
						Logger?.Error($"{nameof(SqliteDefaultTaskSchedulerDataProvider)}_Ctor: {lEx}");
						Logger?.Trace($"{nameof(SqliteDefaultTaskSchedulerDataProvider)}_Ctor END");
						throw;
					}
				}
			}

			Logger?.Trace($"{nameof(SqliteDefaultTaskSchedulerDataProvider)}_Ctor END");
		}

		/// <summary>
		/// Scheduled becomes now plus addMinutes, so the default 5 at 10:00 gives 10:05. Returns
		/// true when a new row was inserted or an existing row was updated, and false when neither
		/// happened.
		/// </summary>
		public override async Task<bool> ScheduleTaskAsync(IScheduledTask scheduledTask, long addMinutes = 5)
		{
			Logger?.Trace($"{nameof(this.ScheduleTaskAsync)} BEGIN");

			// najskôr skúsi uložiť task
			var lInsertedRows = 0;
			try
			{
				lock (SynchronizedLockingContext.AcquireNamedLock(this.DbFileName))
				{
					using (IDbConnection lCon = this.DbConnectionFactory.OpenDbConnection())
					{
						// INSERT OR IGNORE returns 0 on a duplicate TaskId instead of throwing,
						// and that zero is what selects the update path below. A new row starts
						// unlocked, with LastTry set to now.
						string lInsertRawSql = $"INSERT OR IGNORE INTO `utils_ScheduledTasks`(" +
							$"`TaskId`, `ClientId`, `Author`, `Scheduled`, `Created`,`LastTry`,`Expires`,`DisplayName`, " +
							$"`ServiceName`,`Tries`, `UserData`, `IsLocked`) VALUES " +
							$"('{EscapeSql(scheduledTask.TaskId)}', '{EscapeSql(scheduledTask.ClientId)}', '{EscapeSql(scheduledTask.Author)}', " +
							$"DATETIME('now', 'localtime', '+{addMinutes} minutes'), DATETIME('now', 'localtime'), " +
							$"DATETIME('now', 'localtime'), {(scheduledTask.ExpiresInMinutes > 0 ? $"DATETIME('now', 'localtime', '+{scheduledTask.ExpiresInMinutes} minutes')" : "NULL")}, " +
							$"'{EscapeSql(scheduledTask.DisplayName ?? "NULL")}', '{EscapeSql(scheduledTask.ServiceName ?? "NULL")}', " +
							$"'{scheduledTask.Tries}', '{EscapeSql(scheduledTask.UserData)}', 0 );";

						// Scheduled, Created, LastTry and Expires are always taken from the SQLite
						// local clock, never from the task object. Expires is now plus
						// ExpiresInMinutes; the default 0 leaves it NULL, so the task never expires.
						lInsertedRows = lCon.ExecuteSql(lInsertRawSql);
					}
				}
			}
			catch (Exception lEx)
			{
				Logger?.Error($"{nameof(this.ScheduleTaskAsync)}: INSERT - Task ID {scheduledTask.TaskId} :: {lEx.Message}");
				Logger?.Error($"{nameof(this.ScheduleTaskAsync)}: {lEx}");
				throw;
			}

			// Exactly one inserted row means the TaskId was new, and the update step is skipped.
			if (lInsertedRows == 1)
			{
				return await Task.FromResult(true).ConfigureAwait(false);
			}

			// lebo task už existuje v tomto prípade INSERT vrátil 0
			// task je potrebné len poupraviť
			try
			{
				lock (SynchronizedLockingContext.AcquireNamedLock(this.DbFileName))
				{
					using (IDbConnection lCon = this.DbConnectionFactory.OpenDbConnection())
					{
						// For an existing task only Tries and Scheduled change; UserData, Expires,
						// IsLocked and the other stored columns keep their current values.
						string lUpdateRawSql = $"UPDATE `utils_ScheduledTasks` SET " +
							$"`Tries`='{scheduledTask.Tries}', " +
							$"`Scheduled`=DATETIME('now', 'localtime', '+{addMinutes} minutes') " +
							$"WHERE `TaskId`='{EscapeSql(scheduledTask.TaskId)}'";
						lInsertedRows = lCon.ExecuteSql(lUpdateRawSql);
					}
				}
			}
			catch (Exception lUpEx)
			{
				Logger?.Error($"{nameof(this.ScheduleTaskAsync)}: UPDATE - Task ID {scheduledTask.TaskId} :: {lUpEx.Message}");
				Logger?.Error($"{nameof(this.ScheduleTaskAsync)}: {lUpEx}");
				Logger?.Trace($"{nameof(this.ScheduleTaskAsync)} END");
				throw;
			}

			return await Task.FromResult(lInsertedRows > 0).ConfigureAwait(false);
		}

		/// <summary>
		/// Clears IsLocked on rows whose LastTry is more than ten minutes old; for example, LastTry
		/// 09:45 matches at 10:00. Rows with a NULL LastTry never match, because a comparison with
		/// NULL is not true. Returns true if any row was updated.
		/// </summary>
		public override async Task<bool> UnlockFrozenTasksAsync()
		{
			Logger?.Trace($"{nameof(this.UnlockFrozenTasksAsync)} BEGIN");
			var updatedRows = 0;

			lock (SynchronizedLockingContext.AcquireNamedLock(this.DbFileName))
			{
				using (IDbConnection lCon = this.DbConnectionFactory.OpenDbConnection())
				{
					// The filter uses only LastTry, so unlocked rows with an old LastTry are also
					// rewritten to 0.
					string lRawSql =
						"UPDATE `utils_ScheduledTasks` SET `IsLocked`=0 WHERE `LastTry` < DATETIME('now','localtime','-10 minutes')";

					try
					{
						updatedRows = lCon.ExecuteSql(lRawSql);
					}
					catch (Exception lEx)
					{
						Logger?.Error($"{nameof(this.UnlockFrozenTasksAsync)}: {lEx.Message}");
						Logger?.Error($"{nameof(this.UnlockFrozenTasksAsync)}: {lEx}");
						Logger?.Trace($"{nameof(this.UnlockFrozenTasksAsync)} END");
						throw;
					}
				}
			}

			Logger?.Trace($"{nameof(this.UnlockFrozenTasksAsync)} END");
			return await Task.FromResult(updatedRows > 0).ConfigureAwait(false);
		}

		/// <summary>
		/// Rows with a NULL Expires never match the comparison. Tasks inserted with
		/// ExpiresInMinutes 0 are therefore never deleted here.
		/// </summary>
		public override async Task<bool> DeleteExpiredTasksAsync()
		{
			Logger?.Trace($"{nameof(this.DeleteExpiredTasksAsync)} BEGIN");
			var updatedRows = 0;

			try
			{
				lock (SynchronizedLockingContext.AcquireNamedLock(this.DbFileName))
				{
					using (IDbConnection lCon = this.DbConnectionFactory.OpenDbConnection())
					{
						string lRawSql =
							"DELETE FROM `utils_ScheduledTasks` WHERE `Expires` < DATETIME('now','localtime')";
						updatedRows = lCon.ExecuteSql(lRawSql);
					}
				}
			}
			catch (Exception lEx)
			{
				Logger?.Error($"{nameof(this.DeleteExpiredTasksAsync)}: {lEx.Message}");
				Logger?.Error($"{nameof(this.DeleteExpiredTasksAsync)}: {lEx}");
				Logger?.Trace($"{nameof(this.DeleteExpiredTasksAsync)} END");
				throw;
			}

			Logger?.Trace($"{nameof(this.DeleteExpiredTasksAsync)} END");
			return await Task.FromResult(updatedRows > 0).ConfigureAwait(false);
		}

		public override async Task<IScheduledTask> GetNextTaskToRunAsync(IDictionary<string, IClient> clients)
		{
			Logger?.Trace($"{nameof(this.GetNextTaskToRunAsync)} BEGIN");

			// Returns null without opening the database when no client is allowed to run a
			// scheduled task.
			if (clients == null || clients.Count == 0
				|| clients.All(x => x.Value.CanRunScheduledTask == false))
			{
				Logger?.Debug($"{nameof(this.GetNextTaskToRunAsync)} No clients are available.");
				return null;
			}

			IDbTransaction lTran = null;
			ScheduledTask lScheduledTask = null;
			try
			{
				lock (SynchronizedLockingContext.AcquireNamedLock(this.DbFileName))
				{
					using (IDbConnection lCon = this.DbConnectionFactory.OpenDbConnection())
					using (lTran = lCon.OpenTransaction())
					{
						// vyber najstarší task
						SqlExpression<ScheduledTask> lSelectExpression = lCon.From<ScheduledTask>();
						// The raw WHERE text replaces any condition the expression held. It keeps
						// only unlocked, not postponed tasks whose Scheduled time has passed.
						lSelectExpression.WhereExpression = " WHERE `IsLocked`=0 AND `IsPostponed`=0 AND `Scheduled` <= DATETIME('now','localtime') ";
						// Each eligible client adds one ClientId and Author pair, and a task must
						// match both values of one pair. For example, key "A" with Author "u1"
						// yields (`ClientId`='A' AND `Author`='u1').
						var lConditions = clients
							.Where(client => string.IsNullOrWhiteSpace(client.Value.Author) == false
							 && client.Value.CanRunScheduledTask)
							.Select(client => $"(`ClientId`='{EscapeSql(client.Key)}' AND `Author`='{EscapeSql(client.Value.Author)}')")
							.ToList();
						// If every client that can run tasks has an empty Author, the list is
						// empty. No task can match then, so null is returned.
						if (lConditions.Count == 0)
						{
							lTran.Rollback();
							return null;
						}

						lSelectExpression.WhereExpression += " AND (" + string.Join(" OR ", lConditions) + ") ";
						// Sorting by Scheduled puts the longest-waiting due task first. Every
						// matching row is read, and only the first is kept.
						lSelectExpression.OrderBy(x => x.Scheduled);
						lScheduledTask = lCon.Select(lSelectExpression).FirstOrDefault();

						if (lScheduledTask == null)
						{
							lTran.Rollback();
							return null;
						}

						// a zamkni ho
						string lUpdateRawSql = $"UPDATE `utils_ScheduledTasks` SET `IsLocked`=1, `LastTry`=DATETIME('now', 'localtime') WHERE `TaskId`='{EscapeSql(lScheduledTask.TaskId)}'";
						// The select and this lock run in one transaction, so a task is marked
						// locked in the same commit that picks it. The returned object still holds
						// the IsLocked and LastTry values read before this update.
						var execTask = lCon.ExecuteSql(lUpdateRawSql);

						// Any count other than one rolls the selection back, and the caller gets
						// null as if no task were due.
						if (execTask != 1)
						{
							// rollback transaction
							lTran.Rollback();
							return null;
						}

						// vykonaj commit transakcie
						lTran.Commit();
					}
				}
			}
			catch (Exception lEx)
			{
				lTran?.Rollback();
				Logger?.Error($"{nameof(this.GetNextTaskToRunAsync)}: Task ID {lScheduledTask?.TaskId ?? "sa nepodarilo získať"} :: {lEx.Message}");
				Logger?.Error($"{nameof(this.GetNextTaskToRunAsync)}: {lEx}");
				Logger?.Trace($"{nameof(this.GetNextTaskToRunAsync)} END");
				throw;
			}

			Logger?.Trace($"{nameof(this.GetNextTaskToRunAsync)} END");
			return await Task.FromResult(lScheduledTask).ConfigureAwait(false);
		}

		/// <summary>
		/// Doubles each single quote so the value fits inside a quoted SQL literal; "O'Neil"
		/// becomes "O''Neil". A null input stays null, and interpolating it produces an empty
		/// literal ''.
		/// </summary>
		private static string EscapeSql(string value)
		{
			return value?.Replace("'", "''");
		}
	}
}
