/*
 * Opens a SQLite coding-scheme database whose file name is looked up for the current environment,
 * and sets up an OrmLite connection factory for it only after checking that the file exists. Any
 * failure in the constructor is logged and thrown as an EhException with error code EHC-60101.
 */
namespace SelroLor.EHealth.Data {
  using System;
  using System.Data.SQLite;
  using System.IO;
  using SelroLor.Utils.Database;
  public class EHealthCodingSchemeDataProviderSqlite : SelroLor.EHealth.Data.Providers.EHealthCodingSchemeDataProviderBase {
    public EHealthCodingSchemeDataProviderSqlite(string databasePath) {
      try {
        databasePath = DbUtils.FixSqliteNetLocationBug(databasePath);
        // The path is the given directory plus the environment's file name. Delete journal mode
        // removes the rollback journal after each transaction.
        SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder() { DataSource = Path.Combine(databasePath, EHealthClient.EnvironmentConfiguration.EHealthCilsenikySqliteName[EHealthClient.EnvironmentConfiguration.Environment]), Version = 3, JournalMode = SQLiteJournalModeEnum.Delete };
        string connectionString = builder.ToString();
        // This runs before the factory is created, because by default SQLite would otherwise
        // create an empty database on the first open.
        if (!this.DatabaseExists(connectionString)) {
          EhError error = EhErrorManager.GetErrorFromCode("EHC-60101", new object[] { connectionString });
          this.Logger?.Error(error.Message);
          // This exception is caught by the handler below and wrapped again.
          throw new EhException(error, false);
        }
        this.ConnectionFactory = new ServiceStack.OrmLite.OrmLiteConnectionFactory(builder.ToString(), ServiceStack.OrmLite.SqliteDialect.Provider);
      }
      catch (Exception ex) {
        EhError error = EhErrorManager.GetErrorFromCode("EHC-60101", new object[] { EHealthClient.EnvironmentConfiguration.EHealthCilsenikySqliteName[EHealthClient.EnvironmentConfiguration.Environment] });
        this.Logger?.Error(ex, error.Message);
        throw new EhException(error, ex, false);
      }
    }


    private bool DatabaseExists(string connectionString) {
      try {
        SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder(connectionString);
        // File.Exists returns false for an empty or invalid path, not just a missing file.
        return File.Exists(builder.DataSource);
      }
      catch (Exception ex) {
        this.Logger.Error(ex, "Chyba pri parsovaní connectionStringu pre číselníkovú databázu.");
        return false;
      }
    }
  }
}
