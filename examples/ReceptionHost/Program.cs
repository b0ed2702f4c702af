using System;
using System.Configuration;
using System.Windows.Forms;
using SelroLor.Wpf.Ax;
using SelroLor.WinRecepcia.Ax;
using SelroLor.WinRecepcia.Model;

namespace ReceptionHost
{
    /// <summary>
    /// ReceptionHost.exe [linkedDbPath]
    /// The reception/ambulance host: what the host program does with the reception COM components,
    /// with the COM classes created as .NET classes. Settings in ReceptionHost.exe.config.
    /// Needs WPF (Windows): built and followed through the code, not run here.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            var settings = ConfigurationManager.AppSettings;
            var linkedDbPath = args.Length > 0 ? args[0] : settings["LinkedDbPath"];
            var statics = new WpfStatics();
            var form = new MainForm();
            var host = new WinRecHost(form, AppDomain.CurrentDomain.BaseDirectory, linkedDbPath, settings["InstallationId"]);

            Shell shell;
            try
            {
                // 1. CreateObject("SpWinRecAxShell"): WPF application, resources, IoC, licence, culture.
                shell = new Shell();
            }
            catch (Exception ex)
            {
                statics.MsgBox(0, "Reception shell could not be created: " + ex.Message, 16, "ReceptionHost");
                return 1;
            }

            var actions = new HostActions(shell, statics, form);
            shell.ActionTriggered += actions.ActionTriggered;

            // 2. Init: only AppPath is read (settings, local data path, dialog service, action center).
            shell.Init(host);

            // 3. CreateObject("SpWinRecAxEHealthConnector").Init: eHealth client, presenter, appointments.
            var connector = new EHealthConnector();
            actions.Connector = connector;
            connector.RequestCompleted += actions.RequestCompleted;
            connector.PatientInfoOnCardChanged += actions.PatientInfoOnCardChanged;
            connector.Init(shell, host);

            // 4. Link the legacy database (after the connector, so it sets up the shared appointments DB).
            shell.SetLinkedDbPath(linkedDbPath, DbDialect.MySql);

            // 5. The host's WPF areas: bottom bar and insurer limits watcher.
            shell.InitUi(form);
            var watcher = shell.InsurerLimitsWatcher;
            watcher.InsurersSettingsChanged += (insurers, shallShowNullCodeCount) => actions.Log("InsurersSettingsChanged: " + insurers.Replace("\n", " | "));
            watcher.ConnectionString = settings["InsurerLimitsConnectionString"];
            watcher.SetInsurer("24", "Dôvera", 300);
            watcher.SetInsurer("25", "VšZP", 500);
            watcher.SetInsurer("27", "Union", 200);
            watcher.ShowMonth(DateTime.Today.Year, DateTime.Today.Month);

            // 6. Sign the user in with a working profile.
            shell.Login(int.Parse(settings["UserId"]), 0, (RoleType)Enum.Parse(typeof(RoleType), settings["RoleType"]), int.Parse(settings["WorkingProfileId"]));

            // The host reports its internal usage when asked to.
            new UsageReport(host, actions).Send();

            Application.Run(form);

            // 8. Tear down.
            shell.DeinitUi();
            shell.Deinit();
            return 0;
        }
    }
}
