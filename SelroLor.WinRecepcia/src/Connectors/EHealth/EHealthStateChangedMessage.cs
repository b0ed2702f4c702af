/*
 * Publishes a new EHealthState with a shell id on the MVVM Light default messenger, tracing before
 * and after and logging any exception instead of rethrowing it. EHealthActionCenterViewModel uses
 * the carried state to rebuild its summary text, while UserInfoViewModel only treats the message
 * as a cue to refresh from the connector.
 */
using GalaSoft.MvvmLight.Messaging;
using NLog;
using SelroLor.EHealth;
using SelroLor.WinRecepcia.EHealth;
using System;

namespace SelroLor.WinRecepcia.Connectors.EHealth
{
    public class EHealthStateChangedMessage
    {
        public string ShellId { get; private set; }
        public EHealthState EHealthState { get; private set; }

        public static void Send(EHealthState eHealthState, string shellId, Logger logger=null)
        {
            logger?.Trace($"Sending {nameof(EHealthStateChangedMessage)}({string.Format("{0}:\"{1}\"", nameof(eHealthState), eHealthState)}).");
            try
            {
                Messenger.Default.Send(new EHealthStateChangedMessage
                {
                    EHealthState = eHealthState,
                    ShellId = shellId
                });
            }
            catch(Exception e) { logger?.Error(e, nameof(EHealthStateChangedMessage)); }
            logger?.Trace($"{nameof(EHealthStateChangedMessage)} sent.");
        }
    }
}
