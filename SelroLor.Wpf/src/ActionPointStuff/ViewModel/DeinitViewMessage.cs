/*
 * Messenger payload announcing that the view model with ViewModelId is being torn down; Send
 * broadcasts it on the default messenger.
 */
using GalaSoft.MvvmLight.Messaging;

namespace SelroLor.Wpf.ActionPointStuff.ViewModel
{
    public class DeinitViewMessage
    {
        public string ViewModelId { get; set; }

        public static void Send(string viewModelId)
        {
            var msg = new DeinitViewMessage() { ViewModelId = viewModelId };
            Messenger.Default.Send(msg);
        }
    }
}
