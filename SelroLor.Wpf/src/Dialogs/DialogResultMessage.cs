/*
 * Broadcasts a dialog result through the shared MVVM Light Messenger.Default. Each recipient
 * registered for DialogResultMessage receives DialogResult, and Source lets it tell which sender
 * the result came from.
 */
using GalaSoft.MvvmLight.Messaging;

namespace SelroLor.Wpf.Dialogs {
    public class DialogResultMessage
    {
        public bool? DialogResult { get; set; }
        public object Source { get; set; }

        public static void Send(object source, bool? dialogResult)
        {
            Messenger.Default.Send<DialogResultMessage>(
                                  new DialogResultMessage
                                  {
                                      Source = source,
                                      DialogResult = dialogResult,
                                  });
        }
    }
}
