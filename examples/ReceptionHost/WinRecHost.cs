using SelroLor.WinRecepcia.Ax;

namespace ReceptionHost
{
    /// <summary>
    /// The host's side of IAxWinRecHost (paths and web-service switches) and IAxEHealthHost (the
    /// eHealth settings the host keeps per installation and per user). Kept in memory for the run.
    /// </summary>
    public class WinRecHost : IAxWinRecHost, IAxEHealthHost
    {
        public WinRecHost(MainForm form, string appPath, string linkedDbPath, string installationId)
        {
            Form = form;
            AppPath = appPath;
            LinkedDbPath = linkedDbPath;
            InstallationId = string.IsNullOrWhiteSpace(installationId) ? "11111" : installationId;
            WsInternalUsageUrl = System.Configuration.ConfigurationManager.AppSettings["WsInternalUsageUrl"];
        }

        public MainForm Form { get; }

        #region IAxWinRecHost

        public string AppPath { get; }

        public string LinkedDbPath { get; }

        public string LocalDbPath => System.IO.Path.Combine(AppPath, "Data");

        public bool WsInternalUsage => !string.IsNullOrWhiteSpace(WsInternalUsageUrl);

        public string WsInternalUsageUrl { get; }

        public string WsProxy => string.Empty;

        public bool WsShallUse => true;

        #endregion

        #region IAxEHealthHost

        public bool ShallUseEHealth { get; set; } = true;

        public bool IsSuspendedPerUser { get; set; }

        public string InstallationId { get; }

        public SecurityType SecurityType { get; set; } = SecurityType.Vpn;

        #endregion
    }
}
