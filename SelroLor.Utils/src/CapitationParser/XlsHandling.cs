using System;
using System.Data;
using System.Data.OleDb;

namespace SelroLor.Utils.CapitationParser
{
    /// <summary>
    /// This class contains some supporting data used widely in Excel files.
    /// </summary>
    internal class XlsHandling : IDisposable
    {
        #region Constructors

        /// <summary>
        /// Private parameterless constructor forces every instance through the public one, so a
        /// file path and connection string template are always set.
        /// </summary>
        private XlsHandling()
        {
        }

        /// <summary>
        /// Initializes new instace for the specified Excel file.
        /// </summary>
        /// <param name="sFilePath">Path to Excel file.</param>
        /// <param name="connectionString">Connection string format with the file path placeholder.</param>
        public XlsHandling(string sFilePath, string connectionString)
        {
            // Both fields must be assigned before OpenConnection, because the lazily created
            // connection formats the template with FilePath on first access.
            FilePath = sFilePath;
            _connectionString = connectionString;

            // The connection is opened in the constructor, so a missing file or an absent OLE DB
            // provider fails here rather than on the first query.
            OpenConnection();
        }

        #endregion

        #region Private Constants

        /// <summary>
        /// SQL constant for Excel 2003 (95-97) sheets.
        /// 95-97: http://msdn2.microsoft.com/en-us/library/ms141683(SQL.90).aspx
        /// 2007: http://blogs.msdn.com/miah/archive/2007/08/31/connecting-to-excel-2007-via-oledb-oobs-prerelease-beta-release.aspx
        /// 
        /// Provider strings are sensitive for exact format for Excel 97 and Excel 2007.
        /// The first line of every Excel sheet is expected to be the header and line overriding setting
        /// is included. versions 8.0 and 12.0 and HDR=NO are mandatory. Newer Excel file format would fail otherwise
        /// </summary>
        public const string STR_XLS_CONNECTION_STRING_4 = "Provider=Microsoft.Jet.OLEDB.4.0;data source={0};Mode=Read;Extended Properties='Excel 8.0;HDR=NO;IMEX=1'";

        /// <summary>
        /// SQL constant for Excel 2007 and newer sheets.
        /// 95-97: http://msdn2.microsoft.com/en-us/library/ms141683(SQL.90).aspx
        /// 2007: http://blogs.msdn.com/miah/archive/2007/08/31/connecting-to-excel-2007-via-oledb-oobs-prerelease-beta-release.aspx
        /// 
        /// Provider strings are sensitive for exact format for Excel 97 and Excel 2007.
        /// The first line of every Excel sheet is expected to be the header and line overriding setting
        /// is included. versions 8.0 and 12.0 and HDR=NO are mandatory. Newer Excel file format would fail otherwise
        /// </summary>
        public const string STR_XLS_CONNECTION_STRING_12 = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Mode=Read;Extended Properties='Excel 12.0 Xml;HDR=NO;IMEX=1'";

        /// <summary>
        /// ADO.NET based connection string. It is not VERY prefferable since requires that ADN.NET ODBC wrapper and
        /// last drivers are installed. It is suitable when shall be used 3rd party controls based oo ADO.NET (like oracle.NET) that
        /// is not compatible with OLE based drivers. 
        /// </summary>
        public const string STR_XLS_CONNECTION_STRING_EXCEL = @"Provider=SQLOLEDB;Driver={{Microsoft Excel Driver (*.xls, *.xlsx, *.xlsm, *.xlsb)}};DBQ={0};";

        #endregion

        #region Private Constants

        /// <summary>
        /// Template SQL string selecting all Excel sheet rows.
        /// </summary>
        private const string STR_SQL_DATASHEET = @"SELECT * FROM [{0}]";

        /// <summary>
        /// SQL string counting rows for the specified Excel sheet.
        /// </summary>
        private const string STR_SQL_DATASHEET_ROWCOUNT = @"SELECT COUNT(*) FROM [{0}]";

        #endregion

        #region Properties

        /// <summary>
        /// Excel file path.
        /// </summary>
        public string FilePath { get; }

        #endregion

        #region Private Variable

        /// <summary>
        /// Created lazily by Conn and set back to null by Dispose, so a later access after Dispose
        /// builds a fresh connection.
        /// </summary>
        private OleDbConnection _conn;
        private readonly string _connectionString;

        #endregion

        /// <summary>
        /// OLE Connection that is used to extract data. It is cached.
        /// </summary>
        private OleDbConnection Conn => _conn ?? (_conn = new OleDbConnection(GetConnectionString()));

        /// <summary>
        /// Opens connection.
        /// </summary>
        public void OpenConnection()
        {
            // Opening twice throws, so the state is checked first; any state other than Open,
            // including Broken, leads to Open being called.
            if (Conn.State != ConnectionState.Open)
                Conn.Open();
        }

        /// <summary>
        /// Closes connection.
        /// </summary>
        public void CloseConnection()
        {
            // Close is skipped only when already closed, so calling this repeatedly or from
            // Dispose is harmless.
            if (Conn.State != ConnectionState.Closed)
                Conn.Close();
        }

        /// <summary>
        /// Forms connection string for the specified and correctly handles all types of Excel file versions.
        /// </summary>
        /// <returns>Connection string for newest excel data drivers.</returns>
        private string GetConnectionString()
        {
            // The template is expected to hold a {0} placeholder for the path; a template without
            // it yields a connection string with no data source.
            return string.Format(_connectionString, FilePath);
        }

        /// <summary>
        /// Direct reference to sql injection safe 'SELECT * FROM' sql queries on the 'sheetNum'.
        /// </summary>
        /// <param name="iSheetNum">Sheet to be selected.</param>
        /// <returns>Excel sheet converted into the strange data table.</returns>
        public DataTable GetSheetTable(int iSheetNum)
        {
            // With HDR=NO in the provided templates, the header row is returned as an ordinary
            // data row and columns get provider-generated names.
            var dt = new DataTable();

            // The sheet name comes from the schema, not from the caller, and is wrapped in
            // brackets so names with spaces or a trailing $ still resolve.
            var dataSheetSql = string.Format(STR_SQL_DATASHEET, GetSheetName(iSheetNum));

            // The adapter opens nothing itself here because Conn is already open; Fill leaves the
            // connection in the state it found it.
            var dataSheetAdapter = new OleDbDataAdapter(dataSheetSql, Conn);

            // This reader is opened on the same connection and closed before Fill, so it does not
            // hold the connection.
            var cmd = new OleDbCommand(dataSheetSql, Conn);
            var dr = cmd.ExecuteReader();
            dr.Dispose();

            dataSheetAdapter.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Returns a live reader on the shared connection; the caller owns it and must dispose it
        /// before the connection is closed or reused for another reader.
        /// </summary>
        public IDataReader GetSheetReader(int iSheetNum)
        {
            var dataSheetSql = string.Format(STR_SQL_DATASHEET, GetSheetName(iSheetNum));

            var cmd = new OleDbCommand(dataSheetSql, Conn);
            return cmd.ExecuteReader();
        }

        /// <summary>
        /// Executes single statement transaction which returns no result set.
        /// </summary>
        /// <param name="sql">Non-query type SQL.</param>
        /// <returns>Number of affected rows.</returns>
        public int Execute(string sql)
        {
            // The SQL text is passed through unchanged, so any values in it must already be
            // formatted by the caller.
            var cmd = new OleDbCommand(sql, Conn);

            return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Extracts a sheet table definition by the specified zero-based index.
        /// </summary>
        /// <param name="sheetNum">Zero-based index of the sheet.</param>
        /// <returns>The name of the sheet.</returns>
        public string GetSheetName(int sheetNum)
        {
            // The schema is queried on every call; an index past the number of tables throws, and
            // the table order is whatever the provider reports.
            return (string)Conn.GetSchema("Tables").Rows[sheetNum]["TABLE_NAME"];
        }

        /// <summary>
        /// Gets number of columns of the specified sheet.
        /// </summary>
        /// <param name="sheetNum">Zero-based index of the sheet.</param>
        /// <returns>The total number of columns in the sheet or 0 if the sheet has no name.</returns>
        public long GetColumnsCount(int sheetNum)
        {
            // GetSheetName throws rather than returning null for a bad index, so the zero result
            // only covers a provider that reports an empty name.
            var sheetName = GetSheetName(sheetNum);
            if (string.IsNullOrEmpty(sheetName)) return 0;
            // Counting columns loads the whole sheet into memory, so large sheets cost a full
            // read.
            var dataTable = GetSheetTable(sheetNum);

            var cnt = dataTable.Columns.Count;
            return cnt;
        }

        /// <summary>
        /// Gets number of rows of the specified sheet.
        /// </summary>
        /// <param name="sheetNum">Zero-based index of the sheet.</param>
        /// <returns>The total number of rows in the sheet.</returns>
        public int GetRowsCount(int sheetNum)
        {
            var countSqlString = string.Format(STR_SQL_DATASHEET_ROWCOUNT, GetSheetName(sheetNum));

            var cmd = new OleDbCommand(countSqlString, Conn);
            // The count query is run twice; only the second result is returned.
            cmd.ExecuteScalar();

            // The provider returns the count as a 32-bit integer, which is why a direct int cast
            // is used.
            return (int)cmd.ExecuteScalar();
        }

        /// <summary>
        /// This method Disposes unmanaged objects like database connecctions and file handles.
        /// From reference standpoint, all the OLE connections shall be closed and disposed.
        /// </summary>
        public void Dispose()
        {
            // Closing before disposing keeps the order explicit; Dispose can be called more than
            // once since the field is cleared afterwards.
            CloseConnection();

            _conn?.Dispose();
            _conn = null;
        }
    }
}
