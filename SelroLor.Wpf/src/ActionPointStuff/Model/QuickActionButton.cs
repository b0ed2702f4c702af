/*
 * Quick action that can be marked as a toggle; IsToggle starts false.
 */
namespace SelroLor.Wpf.ActionPointStuff.Model
{
	public class QuickActionButton : QuickAction
	{
		public bool IsToggle { get; set; } = false;
	}
}
