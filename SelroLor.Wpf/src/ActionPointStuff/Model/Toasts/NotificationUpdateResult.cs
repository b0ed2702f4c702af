/*
 * Outcome of a notification update: failed, notification not found, or succeeded.
 */
namespace SelroLor.Wpf.ActionPointStuff.Model.Toasts
{
	public enum NotificationUpdateResult
	{
		Failed,
		NotificationNotFound,
		Succeeded
	}
}
