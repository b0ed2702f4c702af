/*
 * A window that holds toasts and places itself as a strip along the right edge of its owner, which
 * is either a WPF Window or a raw Win32 window handle. Static GetInstance overloads reuse the
 * window the caller holds through a ref parameter unless it is null or closed, and otherwise
 * create a new one. ShowSafe recomputes the bounds before showing: it takes the handle path when
 * OwnerHwnd is nonzero and the Window path otherwise, then picks a layout by the owner's state.
 * IsClosed, set on Closed, decides reuse and guards showing and hiding.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Interop;
using NLog;
using SelroLor.Wpf.ActionPointStuff.ViewModel;

namespace SelroLor.Wpf.ActionPointStuff.View {
    public partial class ToastsWindow : Window {

        /// <summary>
        /// These two fields are derived from _ownerHwnd by the OwnerHwnd setter and are zero or
        /// null exactly when it is zero.
        /// </summary>
        private IntPtr _ownerIntPtr;
        private WindowInteropHelper _interopHelper;
        private long _ownerHwnd;

        /// <summary>
        /// Static, so it counts constructions across all instances; it only feeds the debug
        /// message.
        /// </summary>
        private static int _counter = 0;
        public long OwnerHwnd { 
            get => _ownerHwnd; 
            // An unchanged value returns early, so assigning the same handle again does not create
            // a new interop helper.
            set {
                if(_ownerHwnd == value) return;
                if(value == 0) {
                    _ownerHwnd = value;
                    _ownerIntPtr = IntPtr.Zero;
                    _interopHelper = null;
                } else {
                    _ownerHwnd = value;
                    _ownerIntPtr = new IntPtr(_ownerHwnd);
                    // Setting WindowInteropHelper.Owner makes the Win32 window the owner of this
                    // WPF window.
                    _interopHelper = new WindowInteropHelper(this) { Owner = _ownerIntPtr };
                }
            }
        }

        /// <summary>
        /// The Window becomes Closed after calling Close()
        /// </summary>
        public bool IsClosed { get; set; } = false;

        public ToastsWindow() {
            InitializeComponent();
            CreateLogger();
            var s = $"{nameof(ToastsWindow)}.ctor {_counter++}";
            Debug.WriteLine(s);
        }

        /// <summary>
        /// The NaN defaults mean "not given": a reused window keeps its current offset and a new
        /// window gets 0. For example, with topOffset NaN and an existing TopOffset of 40, the
        /// offset stays 40.
        /// </summary>
        public static ToastsWindow GetInstance(ref ToastsWindow window, object dataContext,
            Window ownerWindow = null, double topOffset = double.NaN, double bottomOffset = double.NaN) {
            Logger?.Trace("GetInstance BEGIN");
            try {
                // A closed WPF window cannot be shown again, so only an open one is reused.
                if (window != null && !window.IsClosed) {
                    // Owner is assigned even when it is null, so calling without an owner clears
                    // the existing one.
                    window.Owner = ownerWindow;
                    window.TopOffset = double.IsNaN(topOffset) ? window.TopOffset : topOffset;
                    window.BottomOffset = double.IsNaN(bottomOffset) ? window.BottomOffset : bottomOffset;
                    return window;
                }
                window = new ToastsWindow {
                    DataContext = dataContext,
                    Owner = ownerWindow,
                    TopOffset = double.IsNaN(topOffset) ? 0 : topOffset,
                    BottomOffset = double.IsNaN(bottomOffset) ? 0 : bottomOffset,
                };
                return window;
            }
            catch (Exception e) {
                Logger?.Error(e, "GetInstance");
            }
            Logger?.Trace("GetInstance BEGIN");
            return null;
        }

        /// <summary>
        /// Unlike the other overload, the offsets here are always applied, so reusing the window
        /// without them resets both to 0, and an ownerHwnd of 0 clears the handle owner.
        /// </summary>
        public static ToastsWindow GetInstance(ref ToastsWindow window, object dataContext,
            long ownerHwnd = 0,  double topOffset = 0, double bottomOffset = 0) {
            Logger?.Trace("GetInstance BEGIN");
            try {
                if (window != null && !window.IsClosed) {
                    window.OwnerHwnd = ownerHwnd;
                    window.TopOffset = topOffset;
                    window.BottomOffset = bottomOffset;
                    return window;
                }
                window = new ToastsWindow {
                    DataContext = dataContext,
                    OwnerHwnd = ownerHwnd,
                    TopOffset = topOffset,
                    BottomOffset = bottomOffset
                };
                return window;
            }
            catch (Exception e) {
                Logger?.Error(e, "GetInstance");
            }
            Logger?.Trace("GetInstance BEGIN");
            return null;
        }

        /// <summary>
        /// The offsets are stored as the heights of the TopArea and BottomArea elements, so reading
        /// them returns those elements' Height.
        /// </summary>
        public double BottomOffset {
            get => BottomArea.Height;
            set => BottomArea.Height = value;
        }

        public double TopOffset {
            get => TopArea.Height;
            set => TopArea.Height = value;
        }

        /// <summary>
        /// The cast throws when DataContext holds another type and returns null when DataContext is
        /// null.
        /// </summary>
        public ToastCenterViewModel Vm => (ToastCenterViewModel)DataContext;

        /// <summary>
        /// Hide keeps the window open for later reuse. Exceptions are logged, including any inner
        /// exception separately, and are not rethrown.
        /// </summary>
        public void HideSafe() {
            try {
                if (!IsClosed && IsVisible) {
                    Hide();
                }
            }
            catch (Exception e) {
                var s = $"HideSafe: '{e.Message}' StackTrace: {e.StackTrace} Source: {e.Source}";
                Logger?.Error(e, s);
                if (e.InnerException != null) {
                    var m = e.InnerException.Message;
                    var src = e.InnerException.Source;
                    var st = e.InnerException.StackTrace;
                    s = $"HideSafe: InnerException: {m} StackTrace: {st} Source: {src}";
                    Logger?.Error(e.InnerException, s);
                }
            }
        }

        public void ShowSafe() {
            // Bounds are recomputed before the visibility check, so they update even when the
            // window is already shown. Both layout paths catch and log their own errors.
            SetBounds();
            try {
                if (!IsClosed && !IsVisible) {
                    Show();
                }
            }
            catch (Exception e) {
                var s = $"ShowSafe: '{e.Message}' StackTrace: {e.StackTrace} Source: {e.Source}";
                Logger?.Error(e, s);
                if (e.InnerException != null) {
                    var m = e.InnerException.Message;
                    var src = e.InnerException.Source;
                    var st = e.InnerException.StackTrace;
                    s = $"ShowSafe: InnerException: {m} StackTrace: {st} Source: {src}";
                    Logger?.Error(e.InnerException, s);
                }
            }
        }

        #region [ SET BOUNDS ]

        private void SetBounds() {
            if (_ownerHwnd != 0) {
                SetBoundsByOwnerHwnd();
            } else {
                SetBoundsByOwnerWindow();
            }
        }

        /// <summary>
        /// States other than Normal and Maximize, such as minimized, leave the bounds unchanged.
        /// </summary>
        private void SetBoundsByOwnerHwnd() {
            try {
                if (IsClosed) return;
                var state = Win32Helper.GetWindowState(_ownerIntPtr);
                if (_ownerIntPtr == IntPtr.Zero || state == null) {
                    SetBoundsWhenNoOwner();
                } else if (state == Win32Helper.ShowWindowCommands.Normal) {
                    SetBoundsByOwnerHwndNormal();
                } else if (state == Win32Helper.ShowWindowCommands.Maximize) {
                    SetBoundsWhenOwnerMaximized();
                }
                TopOffset = TopOffset;
                BottomOffset = BottomOffset;
            }
            catch (Exception e) {
                Logger?.Error(e, "SetBoundsByOwnerHwnd: " + e.Message);
            }
        }

        /// <summary>
        /// The client rectangle starts at 0, so its Right is the client width. For example, a
        /// window 1000 pixels wide with a client width of 984 gives a border of 8.
        /// </summary>
        private void SetBoundsByOwnerHwndNormal() {
            var clientRect = new Win32Helper.RECT();
            Win32Helper.GetClientRect(_ownerIntPtr, ref clientRect);
            Win32Helper.RECT ownerRect;
            Win32Helper.GetWindowRect(_ownerIntPtr, out ownerRect);
            
            int borderWidth = (ownerRect.Right - ownerRect.Left - clientRect.Right) / 2;

            // Aligns the right edges: the toast sits at the owner's right edge, inside the border,
            // and takes the owner's full height minus one border.
            // The Win32 rectangles are in device pixels; convert them to device-independent units.
            var fromDevice = HwndSource.FromHwnd(_interopHelper.EnsureHandle()).CompositionTarget.TransformFromDevice;
            // For example, at 150% scaling a device x of 1092 becomes 728 device-independent
            // units.
            var topRight = fromDevice.Transform(new Point(ownerRect.Right - borderWidth, ownerRect.Top));
            var bottom = fromDevice.Transform(new Point(0, ownerRect.Bottom - borderWidth));
            // Keeps the current Width and shifts left by it, so the window's right edge meets the
            // owner's inner right edge.
            SetBounds(topRight.X - Width, topRight.Y, Width, bottom.Y - topRight.Y);
        }

        private void SetBoundsByOwnerWindow() {
            try {
                if (IsClosed) return;
                if (Owner == null) {
                    SetBoundsWhenNoOwner();
                } else if (Owner.WindowState == WindowState.Normal) {
                    SetBoundsByOwnerWindowNormal();
                } else if (Owner.WindowState == WindowState.Maximized) {
                    SetBoundsWhenOwnerMaximized();
                }
                TopOffset = TopOffset;
                BottomOffset = BottomOffset;
            }
            catch (Exception e) {
                Logger?.Error(e, "SetBoundsByOwnerWindow: " + e.Message);
            }
        }

        private void SetBoundsByOwnerWindowNormal() {
            // Owner coordinates are already in device-independent units, so no conversion is
            // needed here.
            SetBounds(Owner.Left + Owner.Width - Width - SystemParameters.ResizeFrameVerticalBorderWidth, Owner.Top, Width, Owner.Height - SystemParameters.ResizeFrameHorizontalBorderHeight);
        }

        private void SetBoundsWhenOwnerMaximized() {
            // Uses the primary screen's maximized size whatever monitor the owner is on. For
            // example, a width of 1936 with a border of 8 and a Width of 300 gives a left of 1936
            // − 16 − 300 = 1620.
            SetBounds(
                SystemParameters.MaximizedPrimaryScreenWidth - 
                2 * SystemParameters.ResizeFrameVerticalBorderWidth - Width,
                0,
                Width, SystemParameters.MaximizedPrimaryScreenHeight - 2 * SystemParameters.ResizeFrameHorizontalBorderHeight);
        }

        private void SetBoundsWhenNoOwner() {
            // Same horizontal placement as the maximized case, but with the full maximized height
            // and no border taken off.
            SetBounds(
                SystemParameters.MaximizedPrimaryScreenWidth - 2 * SystemParameters.ResizeFrameVerticalBorderWidth - Width,
                        0, Width, SystemParameters.MaximizedPrimaryScreenHeight);
        }

        private void SetBounds(double left, double top, double width, double height) {
            Left = left;
            Top = top;
            Width = width;
            Height = height;
        }

        #endregion [ SET BOUNDS ]

        private void Window_Closed(object sender, EventArgs e) {
            // Marks the window as closed so GetInstance creates a new one and ShowSafe and
            // HideSafe do nothing.
            IsClosed = true;
        }
        #region [ LOGGING STUFF ]

        /// <summary>
        /// Shared by all instances and set only in the constructor, so static GetInstance calls
        /// made before any window exists find it null and skip logging. Every use goes through ?.,
        /// because creating it can fail.
        /// </summary>
        private static NLog.Logger Logger { get; set; }

        /// <summary>
        /// Runs on every construction and reassigns the same shared logger each time. A failure is
        /// reported only to debug output.
        /// </summary>
        private static void CreateLogger() {
            try {
                Logger = LogManager.GetCurrentClassLogger();
            }
            catch (Exception) {
                Debug.WriteLine("ToastsWindow.CreateLogger(): Chyba pri vytvarani loggera.");
            }
        }

        #endregion [ LOGGING STUFF ]
    }
}
