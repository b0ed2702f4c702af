namespace SelroLor.Utils.DrgParser
{
	/// <summary>
	/// A Header and Rows pair for single DRG XLS file sheet
	/// </summary>
	public class DrgTable
	{
		public DrgTableHeader Header { get; set; }
		/// <summary>
		/// Header and Rows are plain settable properties, and nothing checks that they line up.
		/// </summary>
		public DrgTableRow[] Rows { get; set; }
	}
}
