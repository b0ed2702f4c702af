/*
 * Carries a sender and a focus target name; because the constructor is private, Send builds the
 * message and publishes it on the default MVVM Light messenger.
 */
namespace SelroLor.Wpf.ViewModels
{
    public class FocusMessage
    {
        private FocusMessage()
        {
        }

        public object Sender { get; set; }
        public string FocusTargetName { get; set; }

        public static void Send(object sender, string focusTargetName)
        {
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Send(new FocusMessage { Sender = sender, FocusTargetName = focusTargetName });
        }
    }
}
