using GalaSoft.MvvmLight.Messaging;
using NLog;
using SelroLor.Wpf.ActionPointStuff.ViewModel;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;

namespace SelroLor.Wpf.Dialogs
{
    /// <summary>
    /// Modal window that shows a dialog view model as its content (the view comes from the
    /// DataTemplate for the view model's type). The view model is told when the window is loaded,
    /// asked whether it may close, told when it closed, and closes the window through
    /// DialogResultMessage or DeinitViewMessage.
    /// </summary>
    public partial class DialogWindow : Window
    {
        private bool _isCloseConfirmed;

        private DialogWindow(IDialogViewModel viewModel, object parameter, double width, double height)
        {
            InitializeComponent();
            CreateLogger();

            Parameter = parameter;
            ContentViewModel = viewModel;
            DataContext = viewModel;
            Width = width;
            Height = height;

            if (viewModel != null)
            {
                // Only the view model's own result counts; the window has none before it is set.
                viewModel.DialogResult = null;
                ResizeMode = viewModel.IsMaximizeUnavailable
                                 ? (viewModel.IsMinimizeUnavailable ? ResizeMode.NoResize : ResizeMode.CanMinimize)
                                 : ResizeMode.CanResize;

                Messenger.Default.Register<DeinitViewMessage>(this, DeinitViewMessageReceived);
                Messenger.Default.Register<DialogResultMessage>(this, DialogResultMessageReceived);
            }
        }

        /// <summary>
        /// Window owned by a WPF window, centered over it (or on the screen without an owner).
        /// </summary>
        public DialogWindow(IDialogViewModel viewModel, object parameter, Window owner, double width, double height)
            : this(viewModel, parameter, width, height)
        {
            if (owner != null)
            {
                Owner = owner;
                WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }
            else
            {
                WindowStartupLocation = WindowStartupLocation.CenterScreen;
            }
        }

        /// <summary>
        /// Window owned by a native window given by its HWND (0 for none).
        /// </summary>
        public DialogWindow(IDialogViewModel viewModel, object parameter, int ownerHwnd, double width, double height)
            : this(viewModel, parameter, width, height)
        {
            if (ownerHwnd != 0)
            {
                var helper = new WindowInteropHelper(this)
                             {
                                 Owner = new IntPtr(ownerHwnd),
                             };
                WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }
            else
            {
                WindowStartupLocation = WindowStartupLocation.CenterScreen;
            }
        }

        public IDialogViewModel ContentViewModel
        {
            get => ContentControl.Content as IDialogViewModel;
            private set => ContentControl.Content = value;
        }

        /// <summary>
        /// Passed to the view model when the window is loaded.
        /// </summary>
        public object Parameter { get; }

        #region Placement helpers (also used by DismissableWindow)

        /// <summary>
        /// Places the window at the given position and size (device-independent units).
        /// </summary>
        public static void SetBounds(Window window, double left, double top, double width, double height)
        {
            window.WindowStartupLocation = WindowStartupLocation.Manual;
            window.Left = left;
            window.Top = top;
            window.Width = width;
            window.Height = height;
        }

        /// <summary>
        /// Covers the work area of the screen the window's owner is on (the area a maximized
        /// owner fills) and returns the size applied.
        /// </summary>
        public static Size SetMaximizedInOwner(Window window)
        {
            var ownerHandle = window.Owner != null
                                  ? new WindowInteropHelper(window.Owner).Handle
                                  : new WindowInteropHelper(window).Owner;
            var screen = ownerHandle != IntPtr.Zero
                             ? System.Windows.Forms.Screen.FromHandle(ownerHandle)
                             : System.Windows.Forms.Screen.PrimaryScreen;
            return SetBoundsInPixels(window, screen.WorkingArea);
        }

        /// <summary>
        /// Covers the work area of the primary screen and returns the size applied.
        /// </summary>
        public static Size SetMaximizedOnDesktop(Window window)
        {
            var workArea = SystemParameters.WorkArea;
            SetBounds(window, workArea.Left, workArea.Top, workArea.Width, workArea.Height);
            return new Size(workArea.Width, workArea.Height);
        }

        private static Size SetBoundsInPixels(Window window, System.Drawing.Rectangle area)
        {
            // Screen areas are in device pixels; the window is placed in device-independent units.
            var dpi = VisualTreeHelper.GetDpi(window);
            var size = new Size(area.Width / dpi.DpiScaleX, area.Height / dpi.DpiScaleY);
            SetBounds(window, area.Left / dpi.DpiScaleX, area.Top / dpi.DpiScaleY, size.Width, size.Height);
            return size;
        }

        #endregion

        protected override async void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            var dialog = ContentViewModel;
            if (e.Cancel || _isCloseConfirmed || dialog == null)
            {
                return;
            }

            Task<bool> canCloseTask;
            try
            {
                canCloseTask = dialog.CanCloseAsync();
                if (canCloseTask.IsCompleted)
                {
                    e.Cancel = !canCloseTask.Result;
                    return;
                }
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "OnClosing Chyba pri zatvarani okna.");
                return;
            }

            // The answer comes later: the window stays open now and closes again once allowed,
            // keeping the result it was being closed with.
            var dialogResult = DialogResult;
            e.Cancel = true;
            try
            {
                if (!await canCloseTask)
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "OnClosing Chyba pri zatvarani okna.");
                return;
            }

            _isCloseConfirmed = true;
            await Dispatcher.InvokeAsync(() =>
            {
                if (dialogResult.HasValue && DialogResult != dialogResult)
                {
                    DialogResult = dialogResult;
                }
                else
                {
                    Close();
                }
            });
        }

        protected override async void OnClosed(EventArgs e)
        {
            Messenger.Default.Unregister(this);
            try
            {
                if (ContentViewModel != null)
                {
                    await ContentViewModel.ClosedAsync();
                }
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "OnClosed Chyba po zatvoreni okna.");
            }

            base.OnClosed(e);
        }

        private void CloseCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Escape closes the dialog unless the view model forbids canceling.
            if (ContentViewModel == null || !ContentViewModel.IsCancelUnavailable)
            {
                Close();
            }
        }

        private void DeinitViewMessageReceived(DeinitViewMessage msg)
        {
            if (ContentViewModel != null && ContentViewModel.ViewModelId == msg.ViewModelId)
            {
                Close();
            }
        }

        private void DialogResultMessageReceived(DialogResultMessage msg)
        {
            // Only the result of this window's own content closes it; a null result does not.
            if (msg != null && ReferenceEquals(msg.Source, ContentViewModel) && msg.DialogResult.HasValue)
            {
                DialogResult = msg.DialogResult;
            }
        }

        private void Window_TextInput(object sender, TextCompositionEventArgs e)
        {
            // Characters no control has used go to the view model (e.g. access keys of its commands).
            if (ContentViewModel == null || string.IsNullOrEmpty(e.Text))
            {
                return;
            }

            foreach (var keyChar in e.Text)
            {
                if (ContentViewModel.HandleKeyChar(keyChar))
                {
                    e.Handled = true;
                }
            }
        }

        private async void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ContentViewModel != null)
                {
                    await ContentViewModel.LoadedAsync(Parameter);
                }
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "Window_Loaded Chyba po nacitani okna.");
            }
        }

        private async void Window_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                Unloaded -= Window_Unloaded;
                if (ContentViewModel != null)
                {
                    await ContentViewModel.UnloadedAsync();
                }
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "Window_Unloaded Chyba po uvolneni okna.");
            }
        }

        private Logger Logger { get; set; }

        private void CreateLogger()
        {
            try
            {
                Logger = LogManager.GetCurrentClassLogger();
            }
            catch (Exception)
            {
                Debug.WriteLine("DialogWindow.CreateLogger(): Chyba pri vytvarani loggera.");
            }
        }
    }
}
