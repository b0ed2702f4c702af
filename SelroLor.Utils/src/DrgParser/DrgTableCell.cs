/*
 * Holds one body cell's text and its 1-based spreadsheet column.
 */
namespace SelroLor.Utils.DrgParser
{
	public class DrgTableCell
	{
		public string Value { get; set; }
		public int XlsxColumnIndex { get; set; }
	}
}
