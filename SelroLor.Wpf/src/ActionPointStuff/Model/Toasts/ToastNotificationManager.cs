/*
 * Process-wide registry that hands out one ToastNotificationManagerForUser per pair of user Id and
 * action center Id. It creates the manager on first request and returns the same one on later
 * calls. GetDefault and CreateToastNotifier use CurrentUserId, so a call made before
 * SetCurrentUserId is keyed by a null user Id.
 */
using System.Collections.Generic;
using System.Linq;

namespace SelroLor.Wpf.ActionPointStuff.Model.Toasts
{
	public static class ToastNotificationManager
	{
		#region Fields

		private static IList<ToastNotificationManagerForUser> _managers;

		#endregion


		#region Properties

		public static string CurrentUserId 
		{ 
			get; 
			private set; 
		}

		private static IList<ToastNotificationManagerForUser> Managers
		{
			get { return _managers ?? (_managers = new List<ToastNotificationManagerForUser>()); }
		}

		#endregion


		#region Methods

		public static ToastNotifier CreateToastNotifier(string actionCenterId)
		{
			return GetDefault(actionCenterId).CreateToastNotifier();
		}

		public static ToastNotificationManagerForUser GetDefault(string actionCenterId)
		{
			return GetForUser(CurrentUserId, actionCenterId);
		}

		public static ToastNotificationManagerForUser GetForUser(string userId, string actionCenterId)
		{
			var manager = Managers.SingleOrDefault(x => x.ActionCenterId == actionCenterId && x.UserId == userId);

			if(manager == null)
			{
				manager = new ToastNotificationManagerForUser(userId, actionCenterId);

				Managers.Add(manager);
			}

			return manager;
		}

		public static ToastNotificationHistory GetToastNotificationHistoryForCollectionId(string collectionId, string userId, string actionCenterId)
		{
			var manager = GetForUser(userId, actionCenterId);

			// The pair's manager is created if it is missing. The result is null when that manager
			// has no named collection with the given Id.
			return manager?.GetToastCollectionManager().GetToastCollection(collectionId)?.History;
		}

		public static void SetCurrentUserId(string userId)
		{
			CurrentUserId = userId;
		}

		#endregion
	}
}
