/*
 * Carries one change to an exam list, the action and the affected item, and broadcasts it through
 * the MVVM Light default messenger to every recipient registered for this message type.
 */
using GalaSoft.MvvmLight.Messaging;

using SelroLor.WinRecepcia.Data.Interfaces;
using SelroLor.Wpf.ListManipulationMessages;

namespace SelroLor.WinRecepcia.Data.DataChangeMessages
{
    public class ExamsChangedMessage
    {
        public ListItemAction Action { get; set; }
        public IExam Item { get; set; }

        public static void Send(ListItemAction action, IExam item)
        {
            var message = new ExamsChangedMessage()
            {
                Action = action,
                Item = item
            };

            Messenger.Default.Send(message);
        }
    }
}
