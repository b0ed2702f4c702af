using SelroLor.EHealth;

namespace SelroLor.WinRecepcia.Connectors.EHealth
{
    /// <summary>
    /// The members are virtual so that a subclass can override them. The defaults have eHealth on,
    /// per-user suspension off and VPN security.
    /// </summary>
    public class Settings
    {
        public virtual string InstallationId { get => "11111"; }
        /// <summary>
        /// This value is read from the application settings every time, so it is never cached.
        /// </summary>
        public virtual bool ShallUseEHealthQueue { get => Properties.Settings.Default.ShallUseEHealthQueue; }
        public virtual bool ShallUseEHealth { get; set; } = true;
        public virtual bool IsSuspendedPerUser { get; set; } = false;
        public virtual SecurityType SecurityType { get; set; } = SecurityType.Vpn;
    }
}
