/*
 * Builds the MySQL OrmLite connection factory that the inherited coding-scheme provider base
 * relies on. Any failure during construction is logged and rethrown as an EhException with error
 * code EHC-60101.
 */
using System;
using MySql.Data.MySqlClient;
using ServiceStack.Data;
using ServiceStack.OrmLite;

namespace SelroLor.EHealth.Data.Providers
{
	public class EHealthCodingSchemeDataProviderMySql : EHealthCodingSchemeDataProviderBase
	{
		/// <summary>
		/// Vytvorí inštanciu <see cref="SelroLor.EHealth.Data.Providers.EHealthCodingSchemeDataProviderMySql"/>.
		/// </summary>
		public EHealthCodingSchemeDataProviderMySql(string connectionString)
		{
			var builder = new MySqlConnectionStringBuilder(connectionString);

			try
			{
				ConnectionFactory = new OrmLiteConnectionFactory(connectionString, MySqlDialect.Provider);
			}
			catch (Exception e)
			{
				// The error detail for EHC-60101 is built from the connection string passed in.
				var ex = EhErrorManager.GetErrorFromCode("EHC-60101", connectionString);
				Logger?.Error(e, ex.Message);
				throw new EhException(ex, e);
			}
		}
	}
}
