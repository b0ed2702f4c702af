/*
 * Reads tabular data from a spreadsheet file with EPPlus and turns each worksheet that has data
 * into a DrgTable. ParseDrgTables first checks the path, its existence and its extension, logging
 * and then throwing ArgumentException on failure. It then scans each worksheet row by row inside
 * the row and column window set by TableParsingOptions. With HasHeader set, the first non-empty
 * row becomes the header and fixes the column range for the rows below it; runs of empty cells end
 * a row and runs of empty rows end a sheet. A separate ParseHeader helper builds a header from a
 * DataRow.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using NLog;
using OfficeOpenXml;
using SelroLor.Utils.Extensions;

namespace SelroLor.Utils.DrgParser
{
    public static class DrgFileParser
	{
		private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

		/// <summary>
		/// Parses XLS or XLSX DRG file. Throws exceptions on errors.
		/// </summary>
		/// <param name="drgXlsFile">Full path and filename to XLS or XLSX spreadsheet containing DRG data.</param>
		/// <param name="options">Optional advanced options for parsing the spreadsheet.</param>
		/// <returns>Parsed DRG tables.</returns>
		public static IEnumerable<DrgTable> ParseDrgTables(string drgXlsFile, TableParsingOptions options)
        {
	        if (string.IsNullOrWhiteSpace(drgXlsFile))
	        {
		        Logger?.Error("Nebol zadaný súbor DRG.");
		        throw new ArgumentException("Nebol zadaný súbor DRG.", nameof(drgXlsFile));
	        }

	        if (!File.Exists(drgXlsFile))
	        {
		        var msg = $"Súbor DRG {drgXlsFile} nebol nájdený.";
		        Logger?.Error(msg);
		        throw new ArgumentException(msg, nameof(drgXlsFile));
	        }
	        
	        switch (Path.GetExtension(drgXlsFile))
	        {
		        case ".xls":
		        case ".xlsx":
			        break;

		        default:
		        {
			        var msg = "Súbor DRG musí byť vo formáte XLS alebo XLSX (prípona .xls alebo .xlsx).";
			        Logger?.Error(msg);
			        throw new ArgumentException(msg, nameof(drgXlsFile));
		        }
	        }

	        // A null options argument means all defaults: a header is expected, limits are 200
	        // empty rows and 30 empty columns, and only the first sheet with data is read.
	        options = options ?? new TableParsingOptions();
	        var drgFile = new FileInfo(drgXlsFile);

	        using (var package = new ExcelPackage(drgFile))
	        {
		        package.Compatibility.IsWorksheets1Based = false;
		        var tables = new List<DrgTable>();

		        foreach (var worksheet in package.Workbook.Worksheets)
		        {
			        var sequentialEmptyRowsCount = 0;
					var headerBodySeparatorFound = false;
			        var table = new DrgTable();
			        table.Header = options.HasHeader ? new DrgTableHeader() : null;
			        var headerCellList = new List<DrgTableHeaderCell>();
			        var rowList = new List<DrgTableRow>();

			        // With no start column given, the column of the first non-null cell seen on
			        // the sheet becomes the start column for every later row.
			        var frAuto = options.ColumnStartIndex <= 0;
					var frLimitColumn = options.ColumnStartIndex <= 0 ? 1 : options.ColumnStartIndex;
			        var frLimitRow = options.RowStartIndex <= 0 ? 1 : options.RowStartIndex;

			        var toLimitColumn = options.ColumnEndIndex <= 0 ? worksheet.Cells.Columns : options.ColumnEndIndex;
			        var toLimitRow = options.RowEndIndex <= 0 ? worksheet.Cells.Rows : options.RowEndIndex;

					var isFirstRow = true;
					var lastNonEmptyColumnIndex = 0;

			        for (var row = frLimitRow; row <= toLimitRow; row++)
			        {
				        var isNonEmptyRow = false;
				        var rowSequentialEmptyCells = 0;
				        var cellList = new List<DrgTableCell>();

				        for (var col = frLimitColumn; col <= toLimitColumn; col++)
				        {
					        var stringValue = worksheet.Cells[row, col].GetValue<string>();
					        if (stringValue != null)
					        {
						        rowSequentialEmptyCells = 0;
						        isNonEmptyRow = true;

						        if (frAuto)
						        {
							        frAuto = false;
							        frLimitColumn = col;
						        }

						        lastNonEmptyColumnIndex = col;
					        }
					        else
					        {
						        rowSequentialEmptyCells++;
					        }

							// In the header row only non-null cells are collected, and leading
							// nulls are skipped. The first null after at least one title ends the
							// row and narrows toLimitColumn to the last title, so titles in C..F
							// make every body row read C..F only.
							if (options.HasHeader && isFirstRow)
						    {
								if (rowSequentialEmptyCells == 0)
								{
									headerCellList.Add(new DrgTableHeaderCell() { Title = stringValue ?? "Žiadna hodnota", XlsxColumnIndex = col });
								}
								else if(headerCellList.Count > 0)
						        {
							        if (lastNonEmptyColumnIndex > 0)
							        {
								        toLimitColumn = lastNonEmptyColumnIndex;
							        }
							        break;
						        }
						    }
						    else
						    {
								cellList.Add(new DrgTableCell() { Value = stringValue, XlsxColumnIndex = col });
						    }

					        // Reaching MaxEmptyColumnsLimit consecutive nulls ends the row; on the
					        // first row it also fixes toLimitColumn at the last column that held
					        // data.
					        if (rowSequentialEmptyCells == options.MaxEmptyColumnsLimit)
					        {
						        if (isFirstRow && lastNonEmptyColumnIndex > 0)
						        {
							        toLimitColumn = lastNonEmptyColumnIndex;
						        }
								break;
					        }
				        }

				        if (!isNonEmptyRow)
				        {
					        sequentialEmptyRowsCount++;
				        }
				        else
				        {
					        if (cellList.Count > 0)
					        {
						        // Without a header, the first data row was read past its end into
						        // MaxEmptyColumnsLimit trailing nulls, and these are dropped. With
						        // data in A..E and the default 30, the scan reads A..AI (35 cells)
						        // and keeps Take(5).
						        rowList.Add(new DrgTableRow()
						        {
							        Cells = isFirstRow && (options.ColumnEndIndex <= 0 || options.ColumnEndIndex - toLimitColumn >= options.MaxEmptyColumnsLimit)
								        ? cellList.Take(cellList.Count - options.MaxEmptyColumnsLimit).ToArray()
								        : cellList.ToArray()
						        });
					        }

					        isFirstRow = false;
							headerBodySeparatorFound = true;
					        sequentialEmptyRowsCount = 0;
				        }

				        // With the default 200, a gap of 200 blank rows ends the sheet and hides
				        // anything below it.
				        if (sequentialEmptyRowsCount == options.MaxEmptyRowsLimit)
				        {
					        break;
				        }
			        }

					// Sheets where no row held data add no table. Rows stays null when no body row
					// was read, and Header keeps null Cells when HasHeader is set but no title was
					// found.
					if(headerBodySeparatorFound)
					{
						if (headerCellList.Count > 0)
						{
							table.Header = new DrgTableHeader()
							{
								Cells = headerCellList.ToArray()
							};
						}

						if (rowList.Count > 0)
						{
							table.Rows = rowList.ToArray();
						}

						tables.Add(table);

						if (options.StopOnFirstNonEmptySpreadsheet)
						{
							break;
						}
					}
				}

		        return tables.ToArray();
	        }
		}

		/// <summary>
		/// XlsxColumnIndex here is the zero-based position in ItemArray, not a spreadsheet column.
		/// A columnEndIndex of -1 or less means no upper bound, and null, DBNull and empty values
		/// are skipped; null is returned when no title remains.
		/// </summary>
		private static DrgTableHeader ParseHeader(DataRow row, int columnStartIndex, int columnEndIndex)
		{
			var index = -1;
			var i = 0;
			var atLeastOneHeaderPresent = false;
			var headerCellList = new List<DrgTableHeaderCell>();

			foreach (var header in row.ItemArray)
			{
				index++;

				if (index < columnStartIndex)
				{
					continue;
				}

				if (columnEndIndex > -1 && index > columnEndIndex)
				{
					break;
				}

				var strHeader = header == DBNull.Value ? null : header?.ToString();

				if (string.IsNullOrEmpty(strHeader))
				{
					continue;
				}

				headerCellList.Add(new DrgTableHeaderCell
				{
					Title = strHeader,
					XlsxColumnIndex = index
				});

				atLeastOneHeaderPresent = true;
			}

			if (atLeastOneHeaderPresent)
			{
				return new DrgTableHeader()
				{
					Cells = headerCellList.ToArray()
				};
			}

			return null;
		}
	}
}
