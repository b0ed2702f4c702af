/*
 * Kinds of change to a toast history: cleared, removed, added or expired.
 */
namespace SelroLor.Wpf.ListManipulationMessages
{
	public enum ToastHistoryChangedType
	{
		Cleared,
		Removed,
		Added,
		Expired
	}
}
