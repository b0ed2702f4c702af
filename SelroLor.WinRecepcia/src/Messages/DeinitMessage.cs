/*
 * Publishes a shell id alone on the MvvmLight default messenger. Send traces that id when a logger
 * is supplied.
 */
using NLog;

namespace SelroLor.WinRecepcia.Messages
{
    public class DeinitMessage
    {
        public string ShellId{ get; private set; }

        public static void Send(string shellId, Logger logger = null)
        {
            logger?.Trace($"Sending {nameof(DeinitMessage)}({shellId}).");
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Send(new DeinitMessage() { ShellId = shellId});
        }
    }
}
