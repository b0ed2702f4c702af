/*
 * Publishes a logout carrying only a shell id. Unlike its siblings, Send's trace line leaves the
 * id out.
 */
using NLog;

namespace SelroLor.WinRecepcia.Messages
{
    public class LogoutMessage
    {
        public string ShellId{ get; private set; }

        public static void Send(string shellId, Logger logger = null)
        {
            logger?.Trace($"Sending {nameof(LogoutMessage)}");
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Send(new LogoutMessage() { ShellId = shellId});
        }
    }
}
