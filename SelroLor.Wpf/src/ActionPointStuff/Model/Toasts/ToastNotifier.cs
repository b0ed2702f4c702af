/*
 * Thin front for one ToastNotificationHistory: Show adds or merges a toast by Tag and Group, and
 * Hide removes that exact instance. Only this assembly can construct it.
 */
namespace SelroLor.Wpf.ActionPointStuff.Model.Toasts
{
	public sealed class ToastNotifier
	{
		#region Constructors

		internal ToastNotifier(ToastNotificationHistory history)
		{
			History = history;
		}

		#endregion


		#region Properties

		private ToastNotificationHistory History { get; }

		#endregion


		#region Methods

		public void Hide(ToastNotificationBasic notification)
		{
			History.Remove(notification);
		}

		public void Show(ToastNotificationBasic notification)
		{
			History.AddOrUpdate(notification);
		}

		#endregion
	}
}
