/*
 * Code-behind for the action-center window, which dismisses itself when it loses activation, when
 * its semitransparent area is clicked, or when Escape is released. Each path goes through
 * CloseWindow. With SingleInstance set, the window is hidden instead of closed so it can be shown
 * again. The _isClosing flag, set by Closing or by becoming invisible, stops a second dismissal
 * from starting while one is already under way. EnableBlur uses native interop to turn on
 * blur-behind for the window's HWND.
 */
using SelroLor.Wpf.ActionPointStuff.ViewModel;

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;

namespace SelroLor.Wpf.ActionPointStuff.View
{
    /// <summary>
    /// Interaction logic for ActionCenterWindow.xaml
    /// </summary>
    public partial class ActionCenterWindow : Window
    {
        /// <summary>
        /// When false, deactivation and clicks on the semitransparent area leave the window open;
        /// only Escape, which forces the call, still dismisses it.
        /// </summary>
        public bool ShallCloseOnLostFocus { get; set; } = true;
        /// <summary>
        /// True while the window is closing or, in single-instance mode, while it is hidden. It
        /// blocks repeated Hide or Close calls, such as the Deactivated event raised by the close
        /// itself.
        /// </summary>
        private bool _isClosing = false;

        public ActionCenterWindow()
        {
            InitializeComponent();

            GotFocus += Window_GotFocus;
            LostFocus += Window_LostFocus;
        }

        private void Window_LostFocus(object sender, RoutedEventArgs e)
        {
            Debug.WriteLine($"{System.DateTime.Now.ToLongTimeString()} | Window_LostFocus");
        }

        private void Window_GotFocus(object sender, RoutedEventArgs e)
        {
            Debug.WriteLine($"{System.DateTime.Now.ToLongTimeString()} | Window_GotFocus");
        }

        /// <summary>
        /// Both offsets read and write the heights of the TopArea and BottomArea elements directly,
        /// so they take effect in the layout immediately.
        /// </summary>
        public double TopOffset
        {
            get { return TopArea.Height; }
            set { TopArea.Height = value; }
        }
        public double BottomOffset
        {
            get { return BottomArea.Height; }
            set { BottomArea.Height = value; }
        }
        public ActionCenterViewModel Vm
        {
            get
            {
                return (ActionCenterViewModel)this.DataContext;
            }
        }
        public bool SingleInstance { get; set; }

        private void Window_Deactivated(object sender, EventArgs e)
        {
            Debug.WriteLine("Window_Deactivated");
            CloseWindow(false, "Window_Deactivated");
        }

        /// <summary>
        /// Dismissal happens only when no close is under way and either force is set or
        /// ShallCloseOnLostFocus allows it. For example, with ShallCloseOnLostFocus false,
        /// deactivation does nothing, but Escape passes force true and closes the window.
        /// </summary>
        private void CloseWindow(bool force, string origin)
        {
            if (_isClosing == false && (ShallCloseOnLostFocus | force))
            {
                if (SingleInstance)
                    Hide();
                else
                    Close();
            }
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            Debug.Print("Window_Closed");
            GotFocus -= Window_GotFocus;
            LostFocus -= Window_LostFocus;
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            Debug.Print("Window_Closing");

            // Set before the window is gone, so the deactivation that closing triggers finds the
            // flag set and does not call Close again.
            _isClosing = true;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// WindowInteropHelper.Handle is zero until the window's HWND exists, so this must run
        /// after the window has been shown or its source initialized.
        /// </summary>
        internal void EnableBlur()
        {
            var windowHelper = new WindowInteropHelper(this);

            var accent = new Win32Helper.AccentPolicy
            {
                AccentState = Win32Helper.AccentState.ACCENT_ENABLE_BLURBEHIND
            };

            var accentStructSize = Marshal.SizeOf(accent);

            // The AccentPolicy is copied into unmanaged memory because the native call takes a
            // pointer to it. The buffer is freed only after SetWindowCompositionAttribute returns.
            IntPtr accentPtr = Marshal.AllocHGlobal(accentStructSize);
            Marshal.StructureToPtr(accent, accentPtr, false);

            var data = new Win32Helper.WindowCompositionAttributeData();
            data.Attribute = Win32Helper.WindowCompositionAttribute.WCA_ACCENT_POLICY;
            data.SizeOfData = accentStructSize;
            data.Data = accentPtr;

            Win32Helper.SetWindowCompositionAttribute(windowHelper.Handle, ref data);

            Marshal.FreeHGlobal(accentPtr);
        }

        private void Window_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            Debug.Print("Window_IsVisibleChanged");
            // A hidden single-instance window counts as closing, and showing it again clears the
            // flag, so the next deactivation can hide it once more.
            if (SingleInstance)
                _isClosing = !(bool)e.NewValue;
        }

        private void SemitransparentArea_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Debug.Print("SemitransparentArea_MouseDown");
            CloseWindow(false, "SemitransparentArea_MouseDown");
        }

        private void Window_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Escape forces the dismissal, overriding ShallCloseOnLostFocus.
                CloseWindow(true, "Window_KeyUp");
            }
        }
    }
}
