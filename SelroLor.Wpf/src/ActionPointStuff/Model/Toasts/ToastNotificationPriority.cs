/*
 * Toast priority; Default is the zero value an unset Priority takes.
 */
namespace SelroLor.Wpf.ActionPointStuff.Model.Toasts
{
	public enum ToastNotificationPriority
	{
		Default,

		High
	}
}
