/*
 * Kind of change a list message reports: added, removed or updated.
 */
namespace SelroLor.Wpf.ListManipulationMessages
{
	public enum ListItemAction
	{
		Added,

		Removed,

		Updated
	}
}
