/*
 * Carries the eHealth authentication state, three identifiers and a shell id as a message on the
 * MVVM Light default messenger. The properties have private setters, so outside code gets a filled
 * instance only through Send, which builds it, traces the call and publishes it. UserInfoViewModel
 * receives this message but re-reads its values from the connector instead of using these fields.
 */
using GalaSoft.MvvmLight.Messaging;
using NLog;
using SelroLor.EHealth;
using System;

namespace SelroLor.WinRecepcia.Connectors.EHealth
{
    public class EHealthAuthenticationStateChangedMessage
    {
        public string ShellId { get; private set; }
        public AuthenticationState AuthenticationState { get; private set; }
        public string CardZPrJruzId { get; private set; }
        public string OupzsJruzId { get; private set; }
        public string ZPrJruzId { get; private set; }

        public static void Send(AuthenticationState authenticationState, string cardZPrJruzId, string oupzsJruzId, string zPrJruzId, string shellId, Logger logger=null)
        {
            // The trace lists the state and the three identifiers but leaves out shellId.
            logger?.Trace($"Sending {nameof(EHealthAuthenticationStateChangedMessage)}" +
                $"({string.Format("{0}:\"{1}\",{2}:\"{3}\"", nameof(authenticationState), authenticationState, nameof(cardZPrJruzId), cardZPrJruzId)}," +
                $"{nameof(oupzsJruzId)}:\"{oupzsJruzId}\",{nameof(zPrJruzId)}:\"{zPrJruzId}\").");
            // Any exception from Send, including one thrown by a recipient running synchronously
            // inside it, is logged and swallowed, so the caller never sees it and the closing
            // trace still runs.
            try
            {
                Messenger.Default.Send(new EHealthAuthenticationStateChangedMessage
                {
                    AuthenticationState = authenticationState,
                    CardZPrJruzId = cardZPrJruzId,
                    OupzsJruzId = oupzsJruzId,
                    ZPrJruzId = zPrJruzId,
                    ShellId = shellId
                });
            }
            catch(Exception e) { logger?.Error(e, nameof(EHealthAuthenticationStateChangedMessage)); }
            logger?.Trace($"{nameof(EHealthAuthenticationStateChangedMessage)} sent.");
        }
    }
}
