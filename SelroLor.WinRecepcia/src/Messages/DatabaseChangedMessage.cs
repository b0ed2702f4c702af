/*
 * Announces a linked database path with a shell id over the MvvmLight default messenger. Send
 * traces the path when a logger is passed, then fills the private setters and publishes.
 */
using NLog;
using System.Diagnostics;

namespace SelroLor.WinRecepcia.Messages
{
    public class DatabaseChangedMessage
    {
        public string ShellId { get; private set; }
        public string LinkedDbPath { get; private set; }

        public static void Send(string linkedDbPath, string shellId, Logger logger = null)
        {
            logger?.Trace($"Sending {nameof(DatabaseChangedMessage)}({linkedDbPath}).");
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Send(new DatabaseChangedMessage() { LinkedDbPath = linkedDbPath, ShellId = shellId});
        }
    }
}
