using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;

// have to declare this if using interfaces
using System.Windows.Media;
using WPF = SelroLor.Wpf;

namespace SelroLor.Wpf.Ax
{
    /// <summary>
    /// The ActiveX wrapper specific to
    /// <see cref="SelroLor.Wpf.ActionPoint" />.
    /// </summary>
    [ClassInterface (ClassInterfaceType.None)]
    [ComSourceInterfaces (typeof (IAxActionPointEvents))]
    [ProgId ("SpWpfAxActionPoint")]
    [Guid ("C562061F-187C-4E37-81BA-EB83BFD1EA88")]
    public partial class ActionPoint : UserControl, IAxActionPoint
    {

        // wire base class properties

        int IAxActionPoint.ForeColor
        {
            // COM hosts exchange colours as OLE colour integers, so both accessors convert between
            // Color and that int form.
            get { return ActiveXCtrlHelper.GetOleColorFromColor (this.ForeColor); }
            set { this.ForeColor = ActiveXCtrlHelper.GetColorFromOleColor (value);
                  // The WPF brush is built from R, G and B only. Color.FromRgb sets alpha to 255,
                  // so the WPF text and icon colour is always opaque.
                  ActionPointWpf.TextIconForeground =
                      new System.Windows.Media.SolidColorBrush (
                          System.Windows.Media.Color.FromRgb (this.ForeColor.R, this.ForeColor.G, this.ForeColor.B)); }
        }

        int IAxActionPoint.BackColor
        {
            get { return ActiveXCtrlHelper.GetOleColorFromColor (this.BackColor); }
            // BackColor changes only the WinForms surface. Unlike ForeColor, it is not copied to
            // the WPF content.
            set { this.BackColor = ActiveXCtrlHelper.GetColorFromOleColor (value); }
        }

        // Required for AmbientProperties
        private void ActionPoint_ControlAdded (object sender, ControlEventArgs e)
        {
            // Every child added to this control is hooked up, so focus leaving any child runs
            // ValidationHandler.
            ActiveXCtrlHelper.WireUpHandlers (e.Control, new EventHandler (this.ValidationHandler));
        }

        // Required for AmbientProperties
        internal void ValidationHandler (object sender, EventArgs e)
        {
            // If focus only moved to another child inside this control, the control as a whole has
            // not been left, so no Leave or validation is raised.
            if (this.ContainsFocus)
                return;

            // Leave is raised before Validating, the same order WinForms itself uses.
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
                // Enter is raised on every WM_SETFOCUS, whether or not the control already
                // contained focus.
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
                // When the host destroys the window, the control disposes itself. The IsDisposed
                // and Disposing checks stop a second Dispose while the first is still running.
                Dispose ();
            }

            // Every message, including those handled above, still reaches the base WndProc.
            base.WndProc (ref m);
        }

        // Required for AmbientProperties
        private void ActionPoint_LostFocus (object sender, EventArgs e)
        {
            ActiveXCtrlHelper.HandleFocus (this);
        }

        // Required for AmbientProperties
        [EditorBrowsable (EditorBrowsableState.Never), ComRegisterFunction]
        public static void Register (Type t)
        {
            try
            {
                // The string argument differs per control; WpfArea passes "102".
                ActiveXCtrlHelper.RegasmRegisterControl (t, "101");
            }

            catch (Exception e)
            {
                Console.WriteLine (e.Message);
                // The exception is rethrown after logging so that the registration tool sees the
                // failure instead of a silent success.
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

        // Required for AmbientProperties
        public ActionPoint ()
        {
            // InitializeComponent must run first because ActionPointWpf, used below, is created
            // there.
            InitializeComponent ();

            // Required for AmbientProperties
            this.LostFocus += ActionPoint_LostFocus;

            // Required for AmbientProperties
            this.ControlAdded += ActionPoint_ControlAdded;

            // A click on the WPF button is passed on to the COM host as Clicked.
            this.ActionPointWpf.Click += ActionPointWpf_Clicked;

            // Required for AmbientProperties
            this.SetStyle (System.Windows.Forms.ControlStyles.Selectable, false);
            // Neither this control nor its WPF content takes focus through tabbing or focus
            // requests.
            this.TabStop = false;
            this.ActionPointWpf.Focusable = false;

            // Required for OLE Interop
            this.OnCreateControl ();
        }

        private void ActionPointWpf_Clicked (object sender, System.Windows.RoutedEventArgs e)
        {
            Debug.WriteLine ("ActionPoint.ActionPointWpf_Clicked()");
            // This raises Clicked to the COM event sinks declared by IAxActionPointEvents.
            RaiseClickedEvent ();
        }

        #region IAxActionPoint Implementation
        // wire base class properties

        public string Caption
        {
            get { return this.ActionPointWpf.Caption; }
            set
            {
                this.ActionPointWpf.Caption = value;
            }
        }
        /// <summary>
        /// Id is read-only and always comes from the WPF content.
        /// </summary>
        public string Id => this.ActionPointWpf.Id;

        bool IAxActionPoint.Visible
        {
            get { return this.Visible; }
            set { this.Visible = value; }
        }

        public string Shortcut
        {
            get { return ActionPointWpf.Shortcut; }
            set
            {
                ActionPointWpf.Shortcut = value;
            }
        }
        bool IAxActionPoint.Enabled
        {
            get { return this.Enabled; }
            set { this.Enabled = value; }
        }

        // wire base class methods

        public void Init (int mainFormHwnd, string notificationCenterCaption = null, string aShortcut = null, Boolean areEventsEnabled = false, double bottomOffset = 0, double topOffset = 0)
        {
            // A null caption keeps the current caption, while the shortcut is always replaced,
            // even by null.
            this.Caption                = notificationCenterCaption ?? this.Caption;
            this.Shortcut               = aShortcut;
        }
        #endregion IAxActionPoint Implementation
        #region COM Events

        /// <summary>
        /// Delegate for adding directly to the ActiveX control not needed with the current
        /// solution file of the COM server.
        /// </summary>
        [ComVisible (false)]
        public delegate void ClickedEventHandler ();
        /// <summary>
        /// Occurs when [clicked]
        /// </summary>
        public event ClickedEventHandler Clicked = null;

        private void RaiseClickedEvent ()
        {
            // With no subscribers, a click raises nothing.
            if (Clicked != null)
                Clicked ();
        }

        #endregion COM Events
    }
}
