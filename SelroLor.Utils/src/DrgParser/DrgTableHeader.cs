/*
 * Wraps the header titles read from a worksheet's first data row.
 */
namespace SelroLor.Utils.DrgParser
{
	public class DrgTableHeader
	{
		public DrgTableHeaderCell[] Cells { get; set; }
	}
}
