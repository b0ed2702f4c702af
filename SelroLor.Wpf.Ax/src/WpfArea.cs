using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using WPF = SelroLor.Wpf;

namespace SelroLor.Wpf.Ax
{
    /// <summary>
    /// The ActiveX wrapper hosting a
    /// <see cref="WpfContentControl" />.
    /// </summary>
    [ClassInterface (ClassInterfaceType.None)]
    [ComSourceInterfaces (typeof (IAxWpfAreaEvents))]
    [ProgId ("SpWpfAxWpfArea")]
    [Guid ("39D1ECD0-4D16-43AB-B535-EF0889B9248F")]
    public partial class WpfArea : UserControl, IAxWpfArea
    {
        // wire base class properties

        int IAxWpfArea.ForeColor
        {
            get { return ActiveXCtrlHelper.GetOleColorFromColor (this.ForeColor); }
            // ForeColor here changes only the WinForms surface. Unlike in ActionPoint, it is not
            // copied into the hosted WPF content.
            set { this.ForeColor = ActiveXCtrlHelper.GetColorFromOleColor (value); }
        }
        int IAxWpfArea.BackColor
        {
            get { return ActiveXCtrlHelper.GetOleColorFromColor (this.BackColor); }
            set { this.BackColor = ActiveXCtrlHelper.GetColorFromOleColor (value); }
        }

        // Required for AmbientProperties
        private void WpfArea_ControlAdded (object sender, ControlEventArgs e)
        {
            // Every child added to this control is hooked up, so focus leaving any child runs
            // ValidationHandler.
            ActiveXCtrlHelper.WireUpHandlers (e.Control, new EventHandler (this.ValidationHandler));
        }

        // Required for AmbientProperties
        internal void ValidationHandler (object sender, EventArgs e)
        {
            // Focus that moved to another child inside this control does not count as leaving it.
            if (this.ContainsFocus)
                return;

            this.OnLeave (e);

            if (this.CausesValidation)
            {
                CancelEventArgs c = new CancelEventArgs ();
                this.OnValidating (c);
                // A cancelled validation puts focus back on the active child. If there is no
                // active child, Validated is raised even though Validating was cancelled.
                if (c.Cancel && this.ActiveControl != null)
                    this.ActiveControl.Focus ();
                else
                    this.OnValidated (e);
            }
        }

        // Required for AmbientProperties
        [System.Security.Permissions.SecurityPermission (
            System.Security.Permissions.SecurityAction.LinkDemand,
            Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        protected override void WndProc (ref Message m)
        {
            // WM_SETFOCUS
            if (m.Msg == 0x0007)
            {
                this.OnEnter (EventArgs.Empty);
            }
            // WM_PARENTNOTIFY for WM_LBUTTONDOWN or WM_RBUTTONDOWN
            else if (m.Msg == 0x0210 && (m.WParam.ToInt32 () == 0x0201 || m.WParam.ToInt32 () == 0x0204))
            {
                // We implement this code (rather than allowing Control.WndProc)
                // because our generated ActiveX control will not return
                // MA_NOACTIVATEANDEAT from its WM_MOUSEACTIVATE handler if the
                // control does not already have the focus.  The result of this
                // code is that (Control.WndProc) would take the focus away from
                // the control.
                if (!this.ContainsFocus)
                {
                    this.OnEnter (EventArgs.Empty);
                }
            }
            // WM_DESTROY
            else if (m.Msg == 0x0002 && !this.IsDisposed && !this.Disposing)
            {
                // When the host destroys the window, the control disposes itself. The checks
                // prevent a second Dispose while the first is running.
                Dispose ();
            }

            // Every message, including those handled above, still reaches the base WndProc.
            base.WndProc (ref m);
        }

        // Required for AmbientProperties
        private void WpfArea_LostFocus (object sender, EventArgs e)
        {
            ActiveXCtrlHelper.HandleFocus (this);
        }

        // Required for AmbientProperties
        [EditorBrowsable (EditorBrowsableState.Never), ComRegisterFunction]
        public static void Register (Type t)
        {
            try
            {
                // The string argument differs per control; ActionPoint passes "101".
                ActiveXCtrlHelper.RegasmRegisterControl (t, "102");
            }
            catch (Exception e)
            {
                Console.WriteLine (e.Message);
                // The exception is rethrown so that the registration tool sees the failure.
                throw;
            }
        }

        // Required for AmbientProperties
        [EditorBrowsable (EditorBrowsableState.Never), ComUnregisterFunction]
        public static void Unregister (Type t)
        {
            try
            {
                ActiveXCtrlHelper.RegasmUnregisterControl (t);
            }
            catch (Exception e)
            {
                Console.WriteLine (e.Message);
                throw;
            }
        }

        public WpfArea ()
        {
            InitializeComponent ();

            // Required for AmbientProperties
            this.LostFocus += WpfArea_LostFocus;

            // Required for AmbientProperties
            this.ControlAdded += WpfArea_ControlAdded;

            // A click on the WPF content that no element inside has handled is passed on to the
            // COM host as Clicked.
            this.WpfContent.MouseLeftButtonUp += WpfContent_MouseLeftButtonUp;
        }

        private void WpfContent_MouseLeftButtonUp (object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            RaiseClickedEvent ();
        }

        #region IAxWpfArea Implementation
        // wire base class properties


        bool IAxWpfArea.Visible
        {
            get { return this.Visible; }
            set { this.Visible = value; }
        }

        bool IAxWpfArea.Enabled
        {
            get { return this.Enabled; }
            set { this.Enabled = value; }
        }

        #endregion IAxWpfArea Implementation
        #region COM Events

        /// <summary>
        /// Delegate for the Clicked event of IAxWpfAreaEvents.
        /// </summary>
        [ComVisible (false)]
        public delegate void ClickedEventHandler ();
        /// <summary>
        /// Occurs when the area is clicked.
        /// </summary>
        public event ClickedEventHandler Clicked = null;

        private void RaiseClickedEvent ()
        {
            Clicked?.Invoke ();
        }

        #endregion COM Events
    }
}
