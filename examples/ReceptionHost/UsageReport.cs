using SelroLor.Utils.Com;

namespace ReceptionHost
{
    /// <summary>
    /// The host reports its internal usage to WsInternalUsageUrl with the asynchronous HTTP request
    /// the host uses for its web calls; nothing is sent when no URL is set.
    /// </summary>
    public class UsageReport
    {
        private readonly WinRecHost _host;
        private readonly HostActions _actions;
        private AsyncNetRequest _request;

        public UsageReport(WinRecHost host, HostActions actions)
        {
            _host = host;
            _actions = actions;
        }

        public void Send()
        {
            if (!_host.WsShallUse || !_host.WsInternalUsage) return;

            _request = new AsyncNetRequest { RequestId = "internalUsage", ShallAbortOnTimeout = true };
            _request.StateChanged += () => _actions.Log($"Usage report: {_request.Status} {_request.StatusText}");
            _request.Timeouted += () => _actions.Log("Usage report: timed out");
            _request.Init("GET", _host.WsInternalUsageUrl, 10000, "installationId=" + _host.InstallationId);
            _request.Send(null);
        }
    }
}
