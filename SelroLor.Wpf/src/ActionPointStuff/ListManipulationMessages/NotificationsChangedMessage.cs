/*
 * Carries a change to a toast notification list over the MvvmLight default messenger. Send builds
 * a message from its arguments and broadcasts it to every recipient registered for this type.
 */
using GalaSoft.MvvmLight.Messaging;
using SelroLor.Wpf.ActionPointStuff.Model.Toasts;
using SelroLor.Wpf.ListManipulationMessages;

namespace SelroLor.Wpf.ActionPointStuff.ListManipulationMessages
{
	public class NotificationsChangedMessage
	{
		#region Properties

		public ListItemAction Action { get; set; }

		public string ActionCenterId { get; set; }

		public string CollectionId { get; set; }

		public ToastNotificationBasic Item { get; set; }

		/// <summary>
		/// Only ToastNotificationHistory.RemoveGroup fills this; the other senders in this code
		/// leave it null.
		/// </summary>
		public string Group { get; set; } = null;

		#endregion


		#region Methods

		public static void Send(string actionCenterId, ListItemAction action, ToastNotificationBasic item = null, string group = null, string collectionId = null)
		{
			Messenger.Default.Send(
				new NotificationsChangedMessage 
				{
					Action = action,					 
					ActionCenterId = actionCenterId,
					CollectionId = collectionId,
					Group = group,
					Item = item 
				}
			);
		}

		#endregion 
	}
}
