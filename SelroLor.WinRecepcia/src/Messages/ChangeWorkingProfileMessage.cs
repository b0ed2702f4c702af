/*
 * Publishes a working-profile change on the MvvmLight default messenger. Send optionally traces
 * the profile's LogInfo, then fills the private setters and delivers the message to recipients
 * registered for this type.
 */
using NLog;
using SelroLor.WinRecepcia.Model;

namespace SelroLor.WinRecepcia.Messages
{
    public class ChangeWorkingProfileMessage
    {
        public string ShellId { get; private set; }
        public HealthProProfile WorkingProfile { get; private set; }

        public static void Send(HealthProProfile workingProfile, string shellId, Logger logger = null)
        {
            logger?.Trace($"Sending {nameof(ChangeWorkingProfileMessage)}({workingProfile?.LogInfo}).");
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Send(new ChangeWorkingProfileMessage() { WorkingProfile = workingProfile, ShellId = shellId});
        }
    }
}
