/*
 * One body row's cells, in the order their columns were scanned.
 */
namespace SelroLor.Utils.DrgParser
{
	public class DrgTableRow
	{
		public DrgTableCell[] Cells { get; set; }
	}
}
