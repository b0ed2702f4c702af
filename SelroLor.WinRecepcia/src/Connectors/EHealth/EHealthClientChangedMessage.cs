/*
 * Announces that the eHealth client object has changed by publishing it with a shell id on the
 * MVVM Light default messenger; Send logs any exception instead of rethrowing it.
 * EHealthActionCenterViewModel registers for this message, but its handler is empty.
 */
using GalaSoft.MvvmLight.Messaging;
using NLog;
using SelroLor.EHealth;
using System;

namespace SelroLor.WinRecepcia.Connectors.EHealth
{
    public class EHealthClientChangedMessage
    {
        public string ShellId { get; private set; }
        public EHealthClient Client { get; private set; }

        public static void Send(EHealthClient client, string shellId, Logger logger = null)
        {
            logger?.Trace($"Sending {nameof(EHealthClientChangedMessage)}.");
            try
            {
                Messenger.Default.Send(new EHealthClientChangedMessage
                {
                    Client = client,
                    ShellId = shellId
                });
            }
            catch(Exception e) { logger?.Error(e, nameof(EHealthClientChangedMessage)); }
            logger?.Trace($"{nameof(EHealthClientChangedMessage)} sent.");
        }
    }
}
