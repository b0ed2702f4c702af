/*
 * Per-user, per-action-center hub for toasts. It owns a default collection with an empty Id plus a
 * ToastCollectionManager for the named collections. Notifiers for the default collection write
 * into the default collection's history. GetToastNotifierForToastCollectionId routes a blank Id to
 * the default collection and any other Id to the matching named collection.
 */
namespace SelroLor.Wpf.ActionPointStuff.Model.Toasts
{
	public class ToastNotificationManagerForUser
	{
		#region Fields

		private ToastNotifier _toastNotifier;

		#endregion


		#region Constructors

		public ToastNotificationManagerForUser(string userId, string actionCenterId)
		{
			ActionCenterId = actionCenterId;
			// The default collection is kept apart from ToastCollectionManager.
			// GetHistoryForToastCollectionId searches only that manager, so it does not return the
			// default collection.
			DefaultCollection = new ToastCollection(id: string.Empty, displayName: "Všeobecné", launchArgs: string.Empty, userId: userId, actionCenterId: actionCenterId);
			ToastCollectionManager = new ToastCollectionManager(userId: userId, actionCenterId: actionCenterId);
			UserId = userId;
		}

		#endregion


		#region Properties

		public string ActionCenterId { get; }

		public ToastNotificationHistory History
		{
			get { return DefaultCollection.History; }
		}

		public string UserId { get; }

		private ToastCollection DefaultCollection { get; }

		private ToastCollectionManager ToastCollectionManager { get; } 

		private ToastNotifier ToastNotifier
		{
			// Built once over the default collection's history and reused afterward.
			get { return _toastNotifier ?? (_toastNotifier = new ToastNotifier(History)); }
		}

		#endregion


		#region Methods

		public ToastNotifier CreateToastNotifier()
		{
			return ToastNotifier;
		}

		public ToastNotificationHistory GetHistoryForToastCollectionId(string collectionId)
		{
			var collection = ToastCollectionManager.GetToastCollection(collectionId);

			return collection?.History;
		}

		public ToastCollectionManager GetToastCollectionManager()
		{
			return ToastCollectionManager;
		}

		public ToastNotifier GetToastNotifierForToastCollectionId(string collectionId)
		{
			if(string.IsNullOrWhiteSpace(collectionId))
			{
				return CreateToastNotifier();
			}  

			var collection = ToastCollectionManager.GetToastCollection(collectionId);

			// Null when no named collection has the Id, for example after RemoveToastCollection.
			return collection?.CreateToastNotifier();
		}

		#endregion
	}
}
