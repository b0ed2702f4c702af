using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using Npgsql;
using SelroLor.Utils.Database;

namespace SelroLor.WinRecepcia.Fx.Data
{
  public static class ConnectionStringEx
  {
    /// <summary>
    /// Rebuilds an ODBC-style string and drops every key that MySqlConnectionStringBuilder rejects
    /// (NpgsqlConnectionStringBuilder for a PostgreSQL ODBC driver).
    /// The dropped keys are returned in removed as "key1;key2;". A value that MySqlConnectionStringBuilder
    /// refuses names no key, so its ArgumentException is thrown.
    /// </summary>
    public static string FromOdbc(string odbcConnectionString, DbConnectionType sharedDbDialect, out string removed)
    {
      var items = odbcConnectionString.Split(new [] { ';' }, StringSplitOptions.RemoveEmptyEntries);
      var keysValues = GetKeysValues(items);
      if (IsPostgreSqlOdbc(odbcConnectionString))
      {
        return RemoveInvalidPostgreSqlConnectionStringKeys(keysValues, out removed);
      }
      return RemoveInvalidConnectionStringKeys(keysValues, sharedDbDialect, out removed);
    }

    /// <summary>
    /// True for an ODBC string naming a PostgreSQL driver, e.g. "DRIVER={PostgreSQL Unicode};...".
    /// Spaces are ignored and the match is case-sensitive, as in DataService.
    /// </summary>
    public static bool IsPostgreSqlOdbc(string odbcConnectionString)
    {
      return odbcConnectionString.Replace(" ", "").Contains("DRIVER={PostgreSQL");
    }

    /// <summary>
    /// Npgsql reports a rejected key without naming it, so each key is tried on its own.
    /// </summary>
    private static string RemoveInvalidPostgreSqlConnectionStringKeys(Dictionary<string, string> keysValues, out string removed)
    {
      removed = string.Empty;
      var builder = new NpgsqlConnectionStringBuilder();
      foreach (var keyValuePair in keysValues)
      {
        try
        {
          builder[keyValuePair.Key] = keyValuePair.Value;
        }
        catch (Exception ex) when (ex is ArgumentException || ex is FormatException)
        {
          removed = $"{removed}{keyValuePair.Key};";
        }
      }

      return builder.ConnectionString;
    }

    private static string RemoveInvalidConnectionStringKeys(Dictionary<string, string> keysValues, DbConnectionType sharedDbDialect, out string removed)
    {
      removed = string.Empty;
      var retVal = string.Empty;
      do
      {
        try
        {
          retVal = GetConnectionStringFromDictionary(keysValues);
          // The builder throws ArgumentException with ParamName set to the unsupported key. That
          // key is removed and the build is retried. A rejection that names no key of the string
          // (a bad value has no ParamName) is rethrown as it is.
          MySqlConnectionStringBuilder temp = new MySqlConnectionStringBuilder(retVal);
        }
        catch (ArgumentException ex) when (ex.ParamName != null && keysValues.ContainsKey(ex.ParamName))
        {
          removed = $"{removed}{ex.ParamName};";
          keysValues.Remove(ex.ParamName);
          continue;
        }
        catch
        {
          throw;
        }
        break;
      }
      while (keysValues.Count > 0);

      return retVal;
    }

    private static Dictionary<string, string> GetKeysValues(string[] items)
    {
      // Keys are matched case-insensitively. When a key is repeated, the later value wins.
      var retVal = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
      foreach (var item in items)
      {
        var pair = item.Split(new [] { '=' }, 2);
        // Every item must contain '=', otherwise indexing pair[1] throws.
        retVal[pair[0].Trim()] = pair[1];
      }

      return retVal;
    }

    private static string GetConnectionStringFromDictionary(Dictionary<string, string> keysValues)
    {
      var retVal = string.Empty;
      foreach (var keyValuePair in keysValues)
      {
        retVal = $"{retVal}{keyValuePair.Key}={keyValuePair.Value};";
      }

      return retVal;
    }
  }
}
