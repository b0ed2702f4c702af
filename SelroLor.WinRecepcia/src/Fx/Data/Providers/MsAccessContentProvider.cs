/*
 * Builds a Jet OLE DB connection to an Access database, with or without a database password, from
 * either a settings array or another provider's Parameters. Static helpers turn values into Access
 * SQL literals and WHERE conditions. They also convert memo and OLE-object column contents through
 * ZlibSupport: stored bytes are read as UTF-16 text before decompression, and compressed text is
 * encoded back to UTF-16 bytes for writing.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.Text;
using SelroLor.WinRecepcia.Fx.Data.Interfaces;

namespace SelroLor.WinRecepcia.Fx.Data.Providers
{
  public abstract class MsAccessContentProvider : DatabaseContentProvider
  {
    protected const string OleDbConnectionStringAccess97NoPassword = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}";
    protected const string OleDbConnectionStringAccess97WithPassword = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Jet OLEDB:Database Password={1};";
    private const string DataSourceParameterKey = "dataSource";
    private const string PasswordParameterKey = "password";

    public MsAccessContentProvider()
    {
    }

    public MsAccessContentProvider(long id, string abbreviation, string name, string databaseFullName, string password = "", string description = "", bool isActive = true, bool isPrimary = false)
    {
      // The first array entry is only a label; Initialize reads entries 1 to 5, so the password
      // and description sit at indexes 4 and 5.
      Initialize(new[] { "MsAccessExternalProvider", abbreviation, name, databaseFullName, password, description }, id);
      IsActive = isActive;
      IsPrimary = isPrimary;
    }

    public override void Initialize(string[] settings, long id)
    {
      if (settings == null || settings.Length < 6)
      {
        throw new ArgumentException("MsAccessExternalProvider.Initialize(): Prazdne alebo malo parametrov.", nameof(settings));
      }

      Abbreviation = settings[1];
      Name = settings[2];

      // A blank or whitespace-only password selects the format without the password property.
      if (string.IsNullOrWhiteSpace(settings[4])) // password - no password
      {
        ConnectionString = string.Format(OleDbConnectionStringAccess97NoPassword, settings[3]);
      }
      else // password - with password
      {
        ConnectionString = string.Format(OleDbConnectionStringAccess97WithPassword, settings[3], settings[4]);
      }

      Connection = new OleDbConnection(ConnectionString);
      Description = settings[5];
      Id = id;
    }

    public override void Initialize(IContentProvider provider)
    {
      base.Initialize(provider);
      // The base copy runs first, so these checks see the Parameters taken from the source
      // provider.
      if (Parameters == null || Parameters.Count < 1)
      {
        throw new ArgumentException("MsAccessExternalProvider.Initialize(): Prazdne alebo malo parametrov.", "settings");
      }

      if (!Parameters.ContainsKey(DataSourceParameterKey) || string.IsNullOrWhiteSpace(Parameters[DataSourceParameterKey]))
      {
        throw new ArgumentException("MsAccessExternalProvider.Initialize(): Parameter 'DataSource' je prazdny alebo nie je zadany.", "settings");
      }

      // A missing or blank password key falls back to the passwordless format; only dataSource is
      // required.
      if (Parameters.ContainsKey(PasswordParameterKey) && !string.IsNullOrWhiteSpace(Parameters[PasswordParameterKey])) // password - with password
      {
        ConnectionString = string.Format(OleDbConnectionStringAccess97WithPassword, Parameters[DataSourceParameterKey], Parameters[PasswordParameterKey]);
      }
      else // password - no password
      {
        ConnectionString = string.Format(OleDbConnectionStringAccess97NoPassword, Parameters[DataSourceParameterKey]);
      }

      Connection = new OleDbConnection(ConnectionString);
    }

    /// <summary>
    /// Returns the condition text, e.g. field Name, term Ab and BeginsWith give Name LIKE "Ab%"; a
    /// search type not handled below returns just the field name.
    /// </summary>
    public static string GetWherePart(string fieldName, string searchTerm, StringSearchType searchType)
    {
      string retVal = fieldName;
      switch (searchType)
      {
        case StringSearchType.Equals:
          retVal += " = " + FormatStringForQuery(searchTerm);
          break;

        case StringSearchType.BeginsWith:
          retVal += " LIKE " + FormatStringForQuery(searchTerm + "%");
          break;

        case StringSearchType.EndsWith:
          retVal += " LIKE " + FormatStringForQuery("%" + searchTerm);
          break;

        case StringSearchType.Contains:
          retVal += " LIKE " + FormatStringForQuery("%" + searchTerm + "%");
          break;
      }

      return retVal;
    }

    private static string FormatStringForQuery(string value)
    {
      // Inner double quotes are doubled before wrapping, so a"b becomes "a""b".
      value = value.Replace("\"", "\"\"");
      return "\"" + value + "\"";
    }

    public static string LoadStringFromMemo(string memoData)
    {
      return ZlibSupport.UncompressStringToString(memoData);
    }

    /// <summary>
    /// The column bytes are decoded as UTF-16 and the resulting text is handed to ZlibSupport, the
    /// reverse of ZipStringToOleObjectBytes.
    /// </summary>
    public static string UnzipOleObjectBytesToString(byte[] oleData)
    {
      // hodnota stlpca obsahuje retazec
      string tmp = Encoding.Unicode.GetString(oleData);
      // odstrihne sa zakodovane a zazipovane data
      var retVal = ZlibSupport.UncompressStringToString(tmp);
      return retVal;
    }

    public static byte[] UnzipOleObjectBytesToBytes(byte[] oleData)
    {
      // hodnota stlpca obsahuje retazec
      string tmp = Encoding.Unicode.GetString(oleData);
      // odstrihne sa zakodovane a zazipovane data
      var retVal = ZlibSupport.UncompressStringToData(tmp);
      return retVal;
    }

    /// <summary>
    /// Compressed text from ZlibSupport is encoded as UTF-16 bytes for the OLE column, so
    /// UnzipOleObjectBytesToString can read it back.
    /// </summary>
    public static byte[] ZipStringToOleObjectBytes(string data)
    {
      string tmp = ZlibSupport.CompressStringToString(data);
      byte[] retVal = Encoding.Unicode.GetBytes(tmp);
      return retVal;
    }

    public static byte[] ZipBytesToOleObjectBytes(byte[] data)
    {
      string tmp = ZlibSupport.CompressDataToString(data);
      byte[] retVal = Encoding.Unicode.GetBytes(tmp);
      return retVal;
    }

    /// <summary>
    /// A value becomes a month-first literal between # signs; null becomes the unquoted NULL
    /// keyword.
    /// </summary>
    public static string ToAccessDateTime(DateTime? value)
    {
      if (value.HasValue)
      {
        return "#" + value.Value.ToString("MM-dd-yyyy HH:mm:ss") + "#";
      }

      return @"NULL";
    }

    public static string ToAccessNumber(double? value)
    {
      if (value.HasValue)
      {
        // Invariant culture keeps a dot as the decimal separator, so 1.5 stays 1.5 on a system
        // that writes decimals with a comma.
        return value.Value.ToString(CultureInfo.InvariantCulture);
      }

      return @"NULL";
    }

    public static string ToAccessNumber(int? value)
    {
      if (value.HasValue)
      {
        return value.ToString();
      }

      return @"NULL";
    }

    /// <summary>
    /// Null or empty gives '' unless setNull asks for NULL; otherwise single quotes are doubled, so
    /// it's becomes 'it''s'.
    /// </summary>
    public static string ToAccessText(string value, bool setNull = false)
    {
      if (string.IsNullOrEmpty(value))
      {
        return setNull ? @"NULL" : "''";
      }

      return "'" + value.Replace("'", "''") + "'";
    }
  }
}
