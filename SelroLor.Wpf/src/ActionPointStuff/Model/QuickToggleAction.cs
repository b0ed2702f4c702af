/*
 * Quick action with a nullable checked state for toggle-style actions.
 */
namespace SelroLor.Wpf.ActionPointStuff.Model
{
	public class QuickToggleAction : QuickAction
	{
		public bool? IsChecked { get; set; }
	}
}
