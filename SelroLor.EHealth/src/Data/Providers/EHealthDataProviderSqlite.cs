/*
 * Points the base provider at a SQLite file in the given directory, named by the current
 * environment configuration. DbUp is set up over a shared connection with the Sqlite-prefixed
 * scripts. The file must already exist before the OrmLite factory is created; any failure,
 * including a missing file, surfaces as EhException EHC-60101.
 */
using System;
using System.Data.SQLite;
using System.IO;
using DbUp;
using NLog;
using ServiceStack.OrmLite;
using ServiceStack.OrmLite.Sqlite;
using SelroLor.EHealth.Database;
using static SelroLor.EHealth.EHealthClient;
using SelroLor.Utils;
using SelroLor.Utils.Database;
using RequestState = SelroLor.EHealth.Api.RequestState;

namespace SelroLor.EHealth.Data.Providers
{
	public class EHealthDataProviderSqlite : EHealthDataProviderBase
	{
		/// <summary>
		/// Vytvorí inštanciu <see cref="EHealthDataProviderSqlite"/>.
		/// </summary>
		/// <param name="databasePath">Adresár v ktorom bude mať aplikácia právo čítania a zápisu.</param>
		public EHealthDataProviderSqlite(string databasePath, EHealthDbUpdateStartedHandler startedHandler, EHealthDbUpdateCompletedHandler completedHandler) : base(startedHandler, completedHandler)
		{
			try
			{
				databasePath = DbUtils.FixSqliteNetLocationBug(databasePath);

				// The file name chosen for the current environment also becomes the lock name used
				// by every data method.
				DbName = EnvironmentConfiguration.EHealthSqliteName[EnvironmentConfiguration.Environment];

				// Delete journal mode leaves no journal files once a transaction ends.
				var builder = new SQLiteConnectionStringBuilder { DataSource = Path.Combine(databasePath, DbName), Version = 3, JournalMode = SQLiteJournalModeEnum.Delete };

				ConnectionString = builder.ToString();
				UpgradeScriptPrefix = "SelroLor.EHealth.Data.Scripts.Sqlite";
				UpgradeEngineBuilder = DeployChanges.To.SqliteDatabase(new DbUp.Sqlite.Helpers.SharedConnection(new SQLiteConnection(ConnectionString)));

				// The provider never creates the file. The EhException thrown here is caught by
				// the handler below and wrapped again, so callers receive an EhException whose
				// inner exception is this one.
				if (!DatabaseExists(ConnectionString))
				{
					var ex = EhErrorManager.GetErrorFromCode("EHC-60101", ConnectionString);
					Logger?.Error(ex.Message);
					throw new EhException(ex);
				}

				ConnectionFactory = new OrmLiteConnectionFactory(builder.ToString(), SqliteDialect.Provider);
			}
			catch (Exception e)
			{
				var ex = EhErrorManager.GetErrorFromCode("EHC-60101", DbName);
				Logger?.Error(e, ex.Message);
				throw new EhException(ex, e);
			}
		}

		/// <summary>
		/// Parses the connection string back to its DataSource and checks the file exists; a parse
		/// failure is logged and counts as missing.
		/// </summary>
		private bool DatabaseExists(string connectionString)
		{
			try
			{
				var builder = new SQLiteConnectionStringBuilder(connectionString);
				return File.Exists(builder.DataSource);
			}
			catch (Exception e)
			{
				Logger.Error(e, "Chyba pri parsovaní connectionStringu pre číselníkovú databázu.");
				return false;
			}
		}
	}
}
