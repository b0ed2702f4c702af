/*
 * Picks a data service by looking for a provider keyword in the lower-cased connection string. The
 * keywords are tried in a fixed order: "mysql", then "postgresql", then "microsoft.jet.oledb". The
 * chosen service gets the original string with its casing intact. Returns null when no keyword
 * matches, so callers must check for null.
 */
using System;

namespace SelroLor.WinRecepcia.UiControls.InsurerLimitsWatcher.DataServices
{
    public static class DataService
    {
        #region Methods

        public static IDataService GetDataService(string connectionString)
        {
            IDataService dataService = null;

            // Lower-casing makes the keyword match case-insensitive; a null connection string
            // throws here.
            var connStr = connectionString.ToLower();
            if (connStr.Contains("mysql"))
            {
                dataService = new MySqlDataService
                {
                    ConnectionString = connectionString
                };
            }
            else if(connStr.Contains("postgresql"))
            {
                dataService = new PostgreSqlDataService
                {
                    ConnectionString = connectionString
                };
            }
            else if(connStr.Contains("microsoft.jet.oledb"))
            {
                dataService = new MdbDataService
                {
                    ConnectionString = connectionString
                };
            }

            return dataService;
        }

        #endregion Methods
    }
}
