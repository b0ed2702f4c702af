namespace SelroLor.Utils.DrgParser
{
	/// <summary>
	/// With all defaults, parsing reads only the first non-empty sheet and counts the header row.
	/// It detects the first column with data and ends only after 200 consecutive empty rows or 30
	/// consecutive empty cells.
	/// </summary>
	public class TableParsingOptions
	{
		/// <summary>
		/// How many rows with no data in them will be allowed to read consequently (no data between them).
		/// If 0, no empty rows are allowed.
		/// </summary>
		public int MaxEmptyRowsLimit { get; set; } = 200;
		/// <summary>
		/// How many columns with no data in them will be allowed to read consequently
		/// (no data between them, in a single row).
		/// If 0, no empty cells are allowed and thus no empty columns will be present in result.
		/// </summary>
		public int MaxEmptyColumnsLimit { get; set; } = 30;
		/// <summary>
		/// True if only the first spreadsheet containing non-empty rows/cells should be read, false otherwise.
		/// </summary>
		public bool StopOnFirstNonEmptySpreadsheet { get; set; } = true;
		/// <summary>
		/// True if spreadsheet contains header row with titles, false otherwise.
		/// </summary>
		public bool HasHeader { get; set; } = true;
		/// <summary>
		/// The row where the parsing should start, 1 and less if header row should be counted, 2 and more if not.
		/// </summary>
		public int RowStartIndex { get; set; } = 0;
		/// <summary>
		/// The row where the parsing should end, 0 and less if it should parse until empty rows/cells limit.
		/// </summary>
		public int RowEndIndex { get; set; } = 0;
		/// <summary>
		/// The column where the parsing should start, 1 or less if first column with data should be detected,
		/// 2 or more otherwise.
		/// </summary>
		public int ColumnStartIndex { get; set; } = 0;
		/// <summary>
		/// The column where the parsing should end, 0 or less if it should parse until empty rows/cells
		/// limit.
		/// </summary>
		public int ColumnEndIndex { get; set; } = 0;
	}

}
