/*
 * Broadcasts over the MvvmLight default messenger that an action was clicked, with the source Id
 * and launch arguments for recipients to act on.
 */
using GalaSoft.MvvmLight.Messaging;
using SelroLor.Wpf.ActionPointStuff.Model;
using SelroLor.Wpf.ActionPointStuff.Model.Toasts;

namespace SelroLor.Wpf.ActionPointStuff.ViewModel
{
	public class ActionClickedMessage
	{
		public string SourceId { get; set; }

		public string LaunchArgs { get; set; }


		public static void Send(string sourceId, string launchArgs)
		{
			Messenger.Default.Send(new ActionClickedMessage { SourceId = sourceId, LaunchArgs = launchArgs });
		}
	}
}
