/*
 * Named toast collection of one user and action center. It owns its own ToastNotificationHistory,
 * built in the constructor from the action center and the collection Id. It hands out a single
 * ToastNotifier over that history.
 */
namespace SelroLor.Wpf.ActionPointStuff.Model.Toasts
{
	public class ToastCollection
	{
		#region Fields

		private ToastNotifier _toastNotifier;

		#endregion


		#region Constructors

		public ToastCollection(string id, string displayName, string launchArgs, string userId, string actionCenterId)
		{
			Id = id;
			DisplayName = displayName;
			LaunchArgs = launchArgs;
			ActionCenterId = actionCenterId;

			History = new ToastNotificationHistory(actionCenterId, id);
			UserId = userId;
		}

		#endregion


		#region Properties

		public string Id { get; private set; }

		public string DisplayName { get; set; }

		public string LaunchArgs { get; set; }

		public string ActionCenterId { get; private set; }

		public string UserId { get; private set; }

		internal ToastNotificationHistory History { get; private set; }

		private ToastNotifier ToastNotifier
		{
			// Created on first access and reused afterward, so every notifier from this collection
			// writes to the same History.
			get { return _toastNotifier ?? (_toastNotifier = new ToastNotifier(History)); }
		}

		#endregion


		#region Methods

		internal ToastNotifier CreateToastNotifier()
		{
			return ToastNotifier;
		}

		#endregion
	}
}
