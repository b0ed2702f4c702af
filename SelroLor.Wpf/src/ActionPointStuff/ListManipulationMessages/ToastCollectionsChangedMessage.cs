/*
 * Announces that a toast collection of an action center was added, updated or removed, over the
 * MvvmLight default messenger. ToastCollectionManager sets Item for adds and updates, Id for a
 * single removal, and neither when all collections are removed.
 */
namespace SelroLor.Wpf.ActionPointStuff.ListManipulationMessages
{
	using GalaSoft.MvvmLight.Messaging;
	using SelroLor.Wpf.ActionPointStuff.Model.Toasts;
	using SelroLor.Wpf.ListManipulationMessages;

	public class ToastCollectionsChangedMessage
	{
		#region Properties

		public ListItemAction Action { get; set; }

		public string ActionCenterId { get; set; }

		public string Id { get; set; }

		public ToastCollection Item { get; set; }

		#endregion


		#region Methods

		public static void Send(string actionCenterId, ListItemAction action, ToastCollection item = null, string id = null)
		{
			Messenger.Default.Send(
				new ToastCollectionsChangedMessage
				{
					Action = action,
					ActionCenterId = actionCenterId,
					Item = item,
					Id = id
				}
			);
		}

		#endregion
	}
}
