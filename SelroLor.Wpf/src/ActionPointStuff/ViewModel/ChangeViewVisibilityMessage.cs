/*
 * Messenger payload asking the view registered under ViewModelId to show or hide; Send builds one
 * and broadcasts it on the default MvvmLight messenger.
 */
using GalaSoft.MvvmLight.Messaging;

namespace SelroLor.Wpf.ActionPointStuff.ViewModel
{
    public class ChangeViewVisibilityMessage
    {
        public bool SetVisible { get; set; }
        public string ViewModelId { get; set; }

        public static void Send(string viewModelId, bool setVisible)
        {
            var msg = new ChangeViewVisibilityMessage() { ViewModelId = viewModelId, SetVisible = setVisible };
            Messenger.Default.Send(msg);
        }
    }
}
