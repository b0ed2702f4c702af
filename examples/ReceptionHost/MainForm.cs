using System.Windows.Forms;
using SelroLor.Wpf.Ax;
using SelroLor.WinRecepcia.Ax;

namespace ReceptionHost
{
    /// <summary>
    /// The host's main window: a log in the middle, the insurer limits watcher on the right and the
    /// bottom bar below, each in a WpfArea (the ActiveX areas the host hands to the shell).
    /// </summary>
    public class MainForm : Form, IAxMainFormHost
    {
        private readonly TextBox _log;

        public MainForm()
        {
            Text = "Recepcia";
            Width = 1024;
            Height = 700;

            _log = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };
            InsurerLimitsWatcherWpfArea = new WpfArea { Dock = DockStyle.Right, Width = 320 };
            BottomBarWpfArea = new WpfArea { Dock = DockStyle.Bottom, Height = 40 };

            Controls.Add(_log);
            Controls.Add(InsurerLimitsWatcherWpfArea);
            Controls.Add(BottomBarWpfArea);
        }

        public void Log(string line)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => Log(line)));
                return;
            }

            _log.AppendText(line + "\r\n");
        }

        #region IAxMainFormHost

        /// <summary>
        /// Kept as the host keeps it in its INI file; here only for the run.
        /// </summary>
        public bool AreMainQuickActionsExpandedIniValue { get; set; } = true;

        public WpfArea BottomBarWpfArea { get; }

        public WpfArea InsurerLimitsWatcherWpfArea { get; }

        public int Hwnd => Handle.ToInt32();

        #endregion
    }
}
