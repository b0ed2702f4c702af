/*
 * Configures the base provider for MySQL. The connection string serves as the lock name, the DbUp
 * target and the OrmLite connection with the MySQL dialect. Any construction failure is logged and
 * rethrown as EhException EHC-60101.
 */
using System;
using DbUp;
using NLog;
using ServiceStack.OrmLite;
using SelroLor.EHealth.Api;
using static SelroLor.EHealth.EHealthClient;

namespace SelroLor.EHealth.Data.Providers
{
	/// <summary>
	/// The MySQL schema scripts, found by their prefix, run against MySQL through DbUp.
	/// </summary>
	public class EHealthDataProviderMySql : EHealthDataProviderBase
	{
		public EHealthDataProviderMySql(string connectionString, EHealthDbUpdateStartedHandler startedHandler, EHealthDbUpdateCompletedHandler completedHandler) : base(startedHandler, completedHandler)
		{
			try
			{
				DbName = connectionString;
				ConnectionString = connectionString;
				UpgradeScriptPrefix = "SelroLor.EHealth.Data.Scripts.MySql";
				UpgradeEngineBuilder = DeployChanges.To.MySqlDatabase(ConnectionString);

				ConnectionFactory = new OrmLiteConnectionFactory(connectionString, MySqlDialect.Provider);
			}
			catch (Exception e)
			{
				// A null connection string yields an empty detail in the error message.
				var ex = EhErrorManager.GetErrorFromCode("EHC-60101", connectionString ?? "");
				Logger?.Error(e, ex.Message);
				throw new EhException(ex, e);
			}
		}
	}
}
