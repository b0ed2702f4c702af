/*
 * One header title and the spreadsheet column it was read from.
 */
namespace SelroLor.Utils.DrgParser
{
	public class DrgTableHeaderCell
	{
		public string Title { get; set; }
		public int XlsxColumnIndex { get; set; }
	}
}
