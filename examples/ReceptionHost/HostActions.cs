using System;
using ServiceStack.Text;
using SelroLor.Wpf.Ax;
using SelroLor.WinRecepcia.Ax;
using SelroLor.WinRecepcia.Model;

namespace ReceptionHost
{
    /// <summary>
    /// What the host does when the reception components call it back: the shell's ActionTriggered
    /// (launch arguments with "&amp;target=host") and the connector's events, which the events
    /// monitor raises again every 5 s until the host marks them handled.
    /// </summary>
    public class HostActions
    {
        private readonly Shell _shell;
        private readonly WpfStatics _statics;
        private readonly MainForm _form;

        public HostActions(Shell shell, WpfStatics statics, MainForm form)
        {
            _shell = shell;
            _statics = statics;
            _form = form;
        }

        public EHealthConnector Connector { get; set; }

        public void Log(string line) => _form.Log(DateTime.Now.ToString("HH:mm:ss") + " " + line);

        public void ActionTriggered(string sourceId, string launchArgs)
        {
            Log("ActionTriggered " + sourceId + ": " + launchArgs);
            var args = SelroLor.WinRecepcia.Shell.ParseQueryString(launchArgs);
            switch (args["action"])
            {
                case "showUserAccountInfo":
                    _shell.ShowUserAccountInfo();
                    break;
                case "eHealthActionPointClicked":
                    Connector?.ActionCenter?.Show();
                    break;
                case "changeWorkingProfile":
                    _shell.ChangeWorkingProfile(int.Parse(args["id"]));
                    break;
                case "toggle" when args["id"] == "ehealthWs":
                    ((IAxEHealthConnector)Connector)?.ToggleOnOff();
                    break;
                case "changeRole":
                    ChangeRole();
                    break;
                default:
                    // The host's own windows (user and profile editors, login, settings, journal,
                    // the appointment book) are not part of this example.
                    break;
            }
        }

        private void ChangeRole()
        {
            var user = _shell.CurrentSession.User;
            var profile = _shell.CurrentSession.ActiveWorkingProfile;
            if (user == null) return;

            var value = _statics.SelectAction(_form.Hwnd, "Doctor@lekár\u009D\nSister@sestra\u009D", out _, out _, "Prihlásiť sa v role:", "Zmena roly");
            if (Enum.TryParse(value, out RoleType roleType))
            {
                _shell.Login(user.Id, 0, roleType, profile?.Id ?? 0);
            }
        }

        /// <summary>
        /// Data is the request info as JSON; the request is marked handled in the eHealth client,
        /// and the wrapper so the monitor stops raising it.
        /// </summary>
        public void RequestCompleted(EventWrapper eventWrapper)
        {
            var info = JsonObject.Parse(eventWrapper.Data as string);
            Log($"RequestCompleted type={info.Get<string>("type")} messageId={info.Get<string>("messageId")} hasError={info.Get<string>("hasError")}");
            eventWrapper.IsHandled = true;
            var messageId = info.Get<string>("messageId");
            if (!string.IsNullOrWhiteSpace(messageId))
            {
                ((IAxEHealthConnector)Connector).SetRequestHandled(messageId);
            }
        }

        public void PatientInfoOnCardChanged(EventWrapper eventWrapper)
        {
            var info = JsonObject.Parse(eventWrapper.Data as string);
            Log($"PatientInfoOnCardChanged birthNumber={info.Get<string>("birthNumber")} error={info.Get<string>("errorMessage")}");
            eventWrapper.IsHandled = true;
        }
    }
}
