/*
 * Announces a change to one action center's quick-action list over the MvvmLight default
 * messenger. Send packs the action, the optional item and the tag into a new message and
 * broadcasts it.
 */
using GalaSoft.MvvmLight.Messaging;
using SelroLor.Wpf.ActionPointStuff.Model;
using SelroLor.Wpf.ListManipulationMessages;

namespace SelroLor.Wpf.ActionPointStuff.ListManipulationMessages
{
	public class QuickActionsChangedMessage 
	{
		#region Properties

		public ListItemAction Action { get; set; }

		public string ActionCenterId { get; set; }

		public QuickAction Item { get; set; }

		public string Tag { get; set; }

		#endregion


		#region Methods

		public static void Send(string actionCenterId, ListItemAction action, QuickAction item = null, string tag = null)
		{
			Messenger.Default.Send(
				new QuickActionsChangedMessage 
				{ 
					Action = action, 
					ActionCenterId = actionCenterId, 
					Item = item, 
					Tag = tag 
				}
			);
		}

		#endregion 
	}
}
