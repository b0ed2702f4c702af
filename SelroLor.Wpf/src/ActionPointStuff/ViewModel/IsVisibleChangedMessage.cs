/*
 * Messenger payload reporting whether the view for ViewModelId became visible; Send broadcasts it
 * on the default messenger, and ActionCenterViewModel reacts to it.
 */
using GalaSoft.MvvmLight.Messaging;

namespace SelroLor.Wpf.ActionPointStuff.ViewModel
{
    public class IsVisibleChangedMessage
    {
        public string ViewModelId { get; set; }
        public bool IsVisible { get; set; }

        public static void Send(string viewModelId, bool isVisible)
        {
            var msg = new IsVisibleChangedMessage() { ViewModelId = viewModelId, IsVisible = isVisible };
            Messenger.Default.Send(msg);
        }
    }
}
