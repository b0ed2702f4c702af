/*
 * Publishes a login on the MvvmLight default messenger with user, role, working profile and shell
 * id. Send traces the three LogInfo strings, each guarded with ?. so a null part logs as empty,
 * before publishing.
 */
using NLog;
using SelroLor.WinRecepcia.Model;

namespace SelroLor.WinRecepcia.Messages
{
    public class LoginMessage
    {
        public string ShellId{ get; private set; }
        public Role Role { get; private set; }
        public User User{ get; private set; }
        public HealthProProfile WorkingProfile { get; private set; }

        public static void Send(User user, Role role, HealthProProfile workingProfile, string shellId, Logger logger = null)
        {
            logger?.Trace($"Sending {nameof(LoginMessage)}({user?.LogInfo}; {workingProfile?.LogInfo}; {role?.LogInfo}).");
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Send(new LoginMessage() { User = user, Role = role, WorkingProfile = workingProfile, ShellId = shellId});
        }
    }
}
