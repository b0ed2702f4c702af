using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using SelroLor.Utils.Database;

namespace SelroLor.WinRecepcia.Fx.Data
{
  public static class ConnectionStringEx
  {
    /// <summary>
    /// Rebuilds an ODBC-style string and drops every key that MySqlConnectionStringBuilder rejects.
    /// The dropped keys are returned in removed as "key1;key2;".
    /// </summary>
    public static string FromOdbc(string odbcConnectionString, DbConnectionType sharedDbDialect, out string removed)
    {
      var items = odbcConnectionString.Split(new [] { ';' }, StringSplitOptions.RemoveEmptyEntries);
      var keysValues = GetKeysValues(items);
      return RemoveInvalidConnectionStringKeys(keysValues, sharedDbDialect, out removed);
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
          // key is removed and the build is retried.
          MySqlConnectionStringBuilder temp = new MySqlConnectionStringBuilder(retVal, false);
        }
        catch (ArgumentException ex)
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
        retVal[pair[0]] = pair[1];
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
