/*
 * Has the same shape as the changed message but is a separate type, so recipients register for it
 * on its own. Send traces the path if a logger is given, then publishes the path and shell id.
 */
using NLog;
using System.Diagnostics;

namespace SelroLor.WinRecepcia.Messages
{
    public class DatabaseChangingMessage
    {
        public string ShellId { get; private set; }
        public string LinkedDbPath { get; private set; }

        public static void Send(string linkedDbPath, string shellId, Logger logger = null)
        {
            logger?.Trace($"Sending {nameof(DatabaseChangingMessage)}({linkedDbPath}).");
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Send(new DatabaseChangingMessage() { LinkedDbPath = linkedDbPath, ShellId = shellId});
        }
    }
}
