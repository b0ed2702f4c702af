namespace SelroLor.Wpf
{
    using GalaSoft.MvvmLight.Messaging;
    using NLog;
    using SelroLor.Wpf.ActionPointStuff.ViewModel;
    using SelroLor.Wpf.Dialogs;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Input;

    /// <summary>
    /// Interaction logic for DismissableWindow.xaml
    /// </summary>
    public partial class DismissableWindow : Window
    {
        /// <summary>
        /// Thickness(marginLeft, marginTop, marginRight, marginBottom)
        /// </summary>
        private static Thickness NoMargins = new Thickness(0);

        private readonly bool _isClosing = false;

        private bool _closeConfirmed;

        /// <summary>
        /// Base constructor that the other two chain to. The message subscriptions are made before
        /// any positioning happens.
        /// </summary>
        public DismissableWindow(
            IHasViewModelId contentVm,
            object parameter,
            bool shallCloseOnHide,
            bool isDismissable)
        {
            InitializeComponent();
            CreateLogger();

            // Clear any stored result so the dialog starts with none, and Window.DialogResult is
            // only set by a later DialogResultMessage.
            if (contentVm is IDialogViewModel contentDialog)
            {
                contentDialog.DialogResult = null;
            }

            Parameter = parameter;
            ShallCloseOnHide = shallCloseOnHide;
            IsDismissable = isDismissable;
            ContentViewModel = contentVm;

            // With a null content view model the window still shows, but it never reacts to
            // DeinitViewMessage or DialogResultMessage and sends no visibility messages.
            if (contentVm != null)
            {
                //v msg.ViewModelId je referencia na ViewModel okna
                //a nie na jeho ViewModel obsah, hoci vzniklo na zaklade msg.ViewModelId
                DependencyPropertyChangedEventHandler isVisibleChangedHandler = (sender, e) => IsVisibleChangedMessage.Send(contentVm.ViewModelId, ((bool)e.NewValue));
                IsVisibleChanged += isVisibleChangedHandler;
                // On unload, drop the visibility handler and every Messenger registration of this
                // window, so a closed window no longer handles messages meant for the same id.
                Unloaded += (sender, e) =>
                {
                    IsVisibleChanged -= isVisibleChangedHandler;
                    Messenger.Default.Unregister(this);
                };

                Messenger.Default.Register<DeinitViewMessage>(this, DeinitViewMessageReceived);
                Messenger.Default.Register<DialogResultMessage>(this, DialogResultMessageReceived);

            }
        }

        /// <summary>
        /// Overload for an owning WPF window. Size and position are fixed here from the owner's
        /// WindowState at construction time.
        /// </summary>
        public DismissableWindow(
            IHasViewModelId contentVm,
            object parameter = null,//defaultne pokryje vsetky vstupy
            Window ownerWindow = null,
            HorizontalAlignment? horizontalAlignment = null,
            VerticalAlignment? verticalAlignment = null,
            double marginLeft = double.NaN,
            double marginTop = double.NaN,
            double marginRight = double.NaN,
            double marginBottom = double.NaN,
            bool shallCloseOnHide = false,
            bool isDismissable = true)
            :this(contentVm, parameter, shallCloseOnHide, isDismissable)
        {
            //Tu sa zisti velkost okna podla zobrazeneho "obsahu" (user-control).
            //a Owner okno je v tomto pripade vzdy viditelne pred ShowDialog
            //lebo je to to okno na ktore sme klikli.
            InitBeforeShow(
              ownerWindow,
              horizontalAlignment,
              verticalAlignment,
              marginLeft,
              marginTop,
              marginRight,
              marginBottom,
              WindowStartupLocation.Manual);
        }

        /// <summary>
        /// Window wont become the Owner of this,
        /// ShowDialog wont be modal(blocking owner).
        /// </summary>
        public DismissableWindow(
            IHasViewModelId contentVm,
            object parameter = null,//defaultne pokryje vsetky vstupy
            long ownerHwnd = 0,//window handle
            HorizontalAlignment? horizontalAlignment = null,
            VerticalAlignment? verticalAlignment = null,
            double marginLeft = double.NaN,
            double marginTop = double.NaN,
            double marginRight = double.NaN,
            double marginBottom = double.NaN,
            bool shallCloseOnHide = false,
            bool isDismissable = true)
            : this(contentVm, parameter, shallCloseOnHide, isDismissable)
        {
            //Tu sa zisti velkost okna podla zobrazeneho "obsahu" (user-control)
            //a ownerHwnd je v tomto pripade hwnd hlavneho okna appky.
            InitBeforeShow(
              ownerHwnd,
              horizontalAlignment,
              verticalAlignment,
              marginLeft,
              marginTop,
              marginRight,
              marginBottom);
        }

        /// <summary>
        /// Margin around the content border. It applies only when there is an owner; on the desktop
        /// SetContentBorder uses no margins.
        /// </summary>
        public Thickness ContentMargin { get; set; }

        public object ContentViewModel
        {
            get => this.ContentControl.Content;
            set => this.ContentControl.Content = value;
        }

        /// <summary>
        /// Hides the base property, so the border update below runs only when set through a
        /// DismissableWindow reference. Setting it through a Window or Control reference skips the
        /// border update.
        /// </summary>
        new public HorizontalAlignment HorizontalContentAlignment
        {
            get => base.HorizontalContentAlignment;
            set
            {
                if (base.HorizontalContentAlignment != value)
                {
                    base.HorizontalContentAlignment = value;

                    // A 1px border is drawn only on the sides facing the window interior. Left
                    // gives (0,_,1,_), Center gives (1,_,1,_), Right gives (1,_,0,_), and Stretch
                    // gives none.
                    int left = 0;
                    int right = 0;
                    switch (base.HorizontalContentAlignment)
                    {
                        case HorizontalAlignment.Left:
                            right = 1;
                            break;
                        case HorizontalAlignment.Center:
                            left = 1;
                            right = 1;
                            break;
                        case HorizontalAlignment.Right:
                            left = 1;
                            break;
                        case HorizontalAlignment.Stretch:
                            //dismiss
                            break;
                        default:
                            break;
                    }

                    //preblok na miere zobrazeneho obsahu
                    ContentBorder.BorderThickness =
                      new Thickness(
                        left,
                        ContentBorder.BorderThickness.Top,
                        right,
                        ContentBorder.BorderThickness.Bottom);
                }
            }
        }

        /// <summary>
        /// Same scheme as HorizontalContentAlignment, but for the top and bottom border sides. It
        /// is bypassed when set through a base-type reference.
        /// </summary>
        new public VerticalAlignment VerticalContentAlignment
        {
            get => base.VerticalContentAlignment;
            set
            {
                if (base.VerticalContentAlignment != value)
                {
                    base.VerticalContentAlignment = value;

                    int top = 0;
                    int bottom = 0;
                    switch (base.VerticalContentAlignment)
                    {
                        case VerticalAlignment.Top:
                            bottom = 1;
                            break;
                        case VerticalAlignment.Center:
                            top = 1;
                            bottom = 1;
                            break;
                        case VerticalAlignment.Bottom:
                            top = 1;
                            break;
                        case VerticalAlignment.Stretch:
                            //dismiss
                            break;
                        default:
                            break;
                    }

                    //preblok na miere zobrazeneho obsahu
                    ContentBorder.BorderThickness =
                      new Thickness(
                        ContentBorder.BorderThickness.Left,
                        top,
                        ContentBorder.BorderThickness.Right,
                        bottom);
                }
            }
        }

        /// <summary>
        /// Defines whether this window can be dismissed by clicking outside of its content.
        /// </summary>
        public bool IsDismissable { get; set; }

        /// <summary>
        /// Custom parameter, passed to the content view model when the window is loaded.
        /// </summary>
        public object Parameter { get; set; }

        /// <summary>
        /// Defines whether this window should be closed instead of hidden when dismissed.
        /// </summary>
        public bool ShallCloseOnHide { get; set; }

        /// <summary>
        /// Simple "hide()" calling but only when Visibility is VIsible.
        /// </summary>
        new public void Hide()
        {
            // Guarded so hiding a window that is already hidden does nothing.
            if (IsVisible)
            {
                base.Hide();
            }
        }

        /// <summary>
        /// Closes window when control with VM is requesting to close.
        /// </summary>
        /// <param name="msg">Close window message.</param>
        private void DeinitViewMessageReceived(DeinitViewMessage msg)
        {
            try
            {
                // Every window shares Messenger.Default, so close only when the message names this
                // window's own content view model.
                if (ContentViewModel is IHasViewModelId hasViewModelId && hasViewModelId.ViewModelId == msg.ViewModelId)
                {
                    CloseWindow();
                }
            }
            catch (Exception e)
            {
                Logger?.Error(e, nameof(DeinitViewMessageReceived));
            }
        }

        /// <summary>
        /// Propagates result from embed VM dialog to Window.DialogResult.
        /// </summary>
        /// <param name="msg">result from embedded VM</param>
        private void DialogResultMessageReceived(DialogResultMessage msg)
        {
            // ReferenceEquals limits this to the result from this window's content. WPF allows
            // DialogResult only on a window opened with ShowDialog, and setting it closes that
            // window.
            if (msg != null && ReferenceEquals(msg.Source, this.ContentViewModel))
            {
                //Window Dialog result
                this.DialogResult = msg.DialogResult;
            }
        }

        /// <summary>
        /// Order matters: ContentMargin must be set before the Set* calls, because SetContentBorder
        /// reads it. A null ownerWindow keeps any Owner that was already assigned.
        /// </summary>
        private void InitBeforeShow(
            Window ownerWindow = null,
            HorizontalAlignment? horizontalAlignment = null,
            VerticalAlignment? verticalAlignment = null,
            double marginLeft = double.NaN,
            double marginTop = double.NaN,
            double marginRight = double.NaN,
            double marginBottom = double.NaN,
            WindowStartupLocation startupLocation = WindowStartupLocation.Manual)
        {
            try
            {
                WindowStartupLocation = startupLocation;
                HorizontalContentAlignment = horizontalAlignment.GetValueOrDefault(HorizontalContentAlignment);
                VerticalContentAlignment = verticalAlignment.GetValueOrDefault(VerticalContentAlignment);

                Owner = ownerWindow ?? Owner;//Window.Owner je neinicializovane najst okno cez Window.Owner -> pouzije sa zadany.
                ContentMargin = GetContentMargin(marginLeft, marginTop, marginRight, marginBottom);

                // No owner: cover the whole desktop without margins. A minimized owner matches no
                // branch, so size and position stay unchanged.
                if (Owner is null)
                {
                    //Center to full screen("whole desktop").
                    SetMaximizedOnDesktop();
                }
                else if (Owner.WindowState == WindowState.Normal)
                {
                    SetCenteredToOwner();
                }
                else if (Owner.WindowState == WindowState.Maximized)
                {
                    SetMaximizedInOwner();
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "InitBeforeShow(ownerWindow): " + e.Message);
            }
        }

        /// <summary>
        /// Initializes HorizontalContentAlignment, VerticalContentAlignment, ContentMargin, Owner and Width and Height.
        /// </summary>
        /// <param name="ownerHwnd">HWND of owner.</param>
        /// <param name="horizontalAlignment">HorizontalAlignment.</param>
        /// <param name="verticalAlignment">VerticalAlignment.</param>
        /// <param name="marginLeft">Left margin.</param>
        /// <param name="marginTop">Top margin.</param>
        /// <param name="marginRight">Right margin.</param>
        /// <param name="marginBottom">Bottom margin.</param>
        private void InitBeforeShow(
            long ownerHwnd = 0,
            HorizontalAlignment? horizontalAlignment = null,
            VerticalAlignment? verticalAlignment = null,
            double marginLeft = double.NaN,
            double marginTop = double.NaN,
            double marginRight = double.NaN,
            double marginBottom = double.NaN)
        {
            // Overload for a native owner handle. The window gets a Win32 owner through
            // WindowInteropHelper, and Window.Owner stays unset.
            try
            {
                HorizontalContentAlignment = horizontalAlignment.GetValueOrDefault(HorizontalContentAlignment);
                VerticalContentAlignment = verticalAlignment.GetValueOrDefault(VerticalContentAlignment);
                ContentMargin = GetContentMargin(marginLeft, marginTop, marginRight, marginBottom);

                var ownerIntPtr = IntPtr.Zero;
                // An ownerHwnd of 0 means no owner and leads to the desktop branch below.
                if (ownerHwnd != 0)
                {
                    ownerIntPtr = new IntPtr(ownerHwnd);
                    var interopHelperDialog = new System.Windows.Interop.WindowInteropHelper(this)//Window.Owner neinicializovane
                    {
                        Owner = ownerIntPtr,//tu sa naplni Window.Owner
                    };
                }

                // If the owner's state cannot be read, fall back to the desktop. A state other
                // than Normal or Maximize matches no branch and leaves the bounds unchanged.
                var ownerState = Win32Helper.GetWindowState(ownerIntPtr);
                if (ownerIntPtr == IntPtr.Zero || !ownerState.HasValue)
                {
                    //Center to full screen("whole desktop")
                    SetMaximizedOnDesktop();
                }
                else if (ownerState == Win32Helper.ShowWindowCommands.Normal)
                {
                    //Center to owner's window  
                    SetCenteredToOwner(ownerIntPtr);
                }
                else if (ownerState == Win32Helper.ShowWindowCommands.Maximize)
                {
                    //Maximize to full screen("maximize in owner")
                    SetMaximizedInOwner();
                }
            }
            catch (Exception e)
            {
                Logger?.Error(e, "InitBeforeShow(ownerHwnd): " + e.Message);
            }
        }

        /// <summary>
        /// Positions the window, then blocks until it closes. Any exception is logged and reported
        /// as false, the same value as a negative result.
        /// </summary>
        new public bool? ShowDialog(
            Window ownerWindow = null,
            HorizontalAlignment? horizontalAlignment = null,
            VerticalAlignment? verticalAlignment = null,
            double marginLeft = double.NaN,
            double marginTop = double.NaN,
            double marginRight = double.NaN,
            double marginBottom = double.NaN)
        {
            try
            {
                InitBeforeShow(ownerWindow, horizontalAlignment, verticalAlignment, marginLeft, marginTop, marginRight, marginBottom);
                return base.ShowDialog();
            }
            catch (Exception e)
            {
                Logger?.Error(e, "ShowDialog(ownerWindow): " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Shows this window as a dialog for the owner given by its HWND.
        /// </summary>
        /// <param name="ownerHwnd">HWND of Window.Owner.</param>
        /// <param name="horizontalAlignment">HorizontalAlignment.</param>
        /// <param name="verticalAlignment">VerticalAlignment.</param>
        /// <param name="marginLeft">Left margin.</param>
        /// <param name="marginTop">Top margin.</param>
        /// <param name="marginRight">Right margin.</param>
        /// <param name="marginBottom">Bottom margin.</param>
        /// <returns>DialogResult.</returns>
        public bool? ShowDialog(
            long ownerHwnd = 0,
            HorizontalAlignment? horizontalAlignment = null,
            VerticalAlignment? verticalAlignment = null,
            double marginLeft = double.NaN,
            double marginTop = double.NaN,
            double marginRight = double.NaN,
            double marginBottom = double.NaN)
        {
            try
            {
                InitBeforeShow(ownerHwnd, horizontalAlignment, verticalAlignment, marginLeft, marginTop, marginRight, marginBottom);
                return base.ShowDialog();
            }
            catch (Exception e)
            {
                Logger?.Error(e, "ShowDialog(ownerHwnd): " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Closed handlers are raised by base.OnClosed, which runs only after the content's
        /// ClosedAsync has finished.
        /// </summary>
        protected async override void OnClosed(EventArgs e)
        {
            Logger?.Trace("OnClosed BEGIN");

            try
            {
                if (ContentViewModel is IDialogViewModel dialog)
                {
                    await dialog.ClosedAsync();
                }
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "OnClosed Chyba po zatvoreni okna.");
            }

            base.OnClosed(e);
            Logger?.Trace($"[{Name}] OnClosed END");
        }

        /// <summary>
        /// The content view model decides through CanCloseAsync whether closing proceeds. An
        /// answer that comes later holds closing back, and it is started again when allowed. If
        /// it throws, the error is logged and closing proceeds.
        /// </summary>
        protected async override void OnClosing(CancelEventArgs e)
        {
            Logger?.Trace("OnClosing BEGIN");

            if (_closeConfirmed)
            {
                _closeConfirmed = false;
            }
            else if (ContentViewModel is IDialogViewModel dialog)
            {
                var dialogResult = DialogResult;
                var canClose = true;
                var isAnsweredLater = false;
                try
                {
                    var canCloseTask = dialog.CanCloseAsync();
                    isAnsweredLater = !canCloseTask.IsCompleted;
                    e.Cancel = isAnsweredLater;
                    canClose = await canCloseTask;
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex, "OnClosing Chyba pri zatvarani okna.");
                }

                if (!isAnsweredLater)
                {
                    e.Cancel = !canClose;
                }
                else
                {
                    if (canClose)
                    {
                        _closeConfirmed = true;
                        Dispatcher.BeginInvoke(new Action(() =>
                        {
                            if (dialogResult.HasValue && DialogResult != dialogResult)
                            {
                                DialogResult = dialogResult;
                            }
                            else
                            {
                                Close();
                            }
                        }));
                    }

                    Logger?.Trace($"[{Name}] OnClosing END");
                    return;
                }
            }

            base.OnClosing(e);
            Logger?.Trace($"[{Name}] OnClosing END");
        }

        /// <summary>
        /// Close window when Esc is pressed.
        /// </summary>
        /// <param name="sender">Sender of event.</param>
        /// <param name="e">Routed event args.</param>
        private void CloseCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Escape reaches here through ApplicationCommands.Close. IsDismissable is not checked,
            // so Escape always closes or hides.
            if (ShallCloseOnHide)
            {
                CloseWindow();
            }
            else
            {
                HideWindow();
            }
        }

        /// <summary>
        /// Close/Hides window when outside user-control area is clicked.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Mouse button event args.</param>
        private void SemitransparentArea_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Debug.Print(nameof(SemitransparentArea_MouseDown));
            Debug.Print($"{nameof(SemitransparentArea_MouseDown)}: IsDismissable={IsDismissable}");
            // Only clicks on the dimmed layer arrive here. ContentBorder is a sibling drawn on
            // top, so clicks on the content never reach this handler.
            if (!IsDismissable)
            {
                return;
            }

            if (ShallCloseOnHide)
            {
                CloseWindow();
            }
            else
            {
                HideWindow();
            }
        }

        private async void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Logger?.Trace("Window_Loaded BEGIN");

            try
            {
                if (ContentViewModel is IDialogViewModel dialog)
                {
                    // Parameter given to the constructor is passed to the content here, on every
                    // Loaded.
                    await dialog.LoadedAsync(Parameter);
                }
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "Window_Loaded Chyba po nacitani okna.");
            }

            Logger?.Trace($"[{Name}] Window_Loaded END");
        }

        private async void Window_Unloaded(object sender, RoutedEventArgs e)
        {
            Logger?.Trace("Window_Unloaded BEGIN");

            try
            {
                // Detached on first run, so a later Unloaded no longer calls UnloadedAsync.
                this.Unloaded -= Window_Unloaded;

                if (ContentViewModel is IDialogViewModel dialog)
                {
                    await dialog.UnloadedAsync();
                }
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "Window_Unloaded Chyba po uvolneni okna.");
            }

            Logger?.Trace($"[{Name}] Window_Unloaded END");
        }

        /// <summary>
        /// Closes this window.
        /// </summary>
        private void CloseWindow()
        {
            if (!this._isClosing)
            {
                Close();
            }
        }

        /// <summary>
        /// Hide this window.
        /// </summary>
        private void HideWindow()
        {
            if (!this._isClosing)
            {
                Hide();
            }
        }

        /// <summary>
        /// Merge specified margins with existing margins.
        /// </summary>
        /// <param name="marginLeft">Overriding margin (takes precedence over current value).</param>
        /// <param name="marginTop">Overriding margin (takes precedence over current value).</param>
        /// <param name="marginRight">Overriding margin (takes precedence over current value).</param>
        /// <param name="marginBottom">Overriding margin (takes precedence over current value).</param>
        /// <returns>Modified margins.</returns>
        private Thickness GetContentMargin(
            double marginLeft,
            double marginTop,
            double marginRight,
            double marginBottom)
        {
            // NaN means keep the current side. For example, ContentMargin (10,10,10,10) with
            // (NaN,20,NaN,NaN) gives (10,20,10,10).
            marginLeft = double.IsNaN(marginLeft) ? ContentMargin.Left : marginLeft;
            marginTop = double.IsNaN(marginTop) ? ContentMargin.Top : marginTop;
            marginRight = double.IsNaN(marginRight) ? ContentMargin.Right : marginRight;
            marginBottom = double.IsNaN(marginBottom) ? ContentMargin.Bottom : marginBottom;
            return new Thickness(marginLeft, marginTop, marginRight, marginBottom);
        }

        /// <summary>
        /// Determines position and dimensions of the "popup", which has inside the content control.
        /// </summary>
        /// <param name="width">Width of this window.</param>
        /// <param name="height">Height of this window.</param>
        /// <param name="applyContentMargin">True to apply this.ContentMargin.</param>
        private void SetContentBorder(
            double width,
            double height,
            bool applyContentMargin)
        {
            if (applyContentMargin)
            {
                //preblok na "popapku"
                ContentBorder.Margin = ContentMargin;
            }
            else
            {
                //nepouzije sa this.ContentMargin na vykreslenie.
                ContentBorder.Margin = NoMargins;
            }

            // Caps the content at the window size minus margins. For example, height 600 with top
            // 40 and bottom 20 gives MaxHeight 540. WPF rejects a negative MaxHeight, so margins
            // larger than the window throw, and the caller's catch logs it.
            ContentBorder.MaxHeight = height - (ContentBorder.Margin.Top + ContentBorder.Margin.Bottom);
            ContentBorder.MaxWidth = width - (ContentBorder.Margin.Left + ContentBorder.Margin.Right);
        }

        /// <summary>
        /// Sets this window location and size to those of Window.Owner.
        /// </summary>
        private void SetCenteredToOwner()
        {
            //Prepocitaj na realne veci.
            var location = new Point
            {
                X = Owner.Left,
                Y = Owner.Top,
            };
            // Owner's outer size minus two resize frames, placed at the owner's Left/Top. For
            // example, 1000 wide with a 4px frame gives 992.
            var size = new Size
            {
                Width = Owner.ActualWidth - 2 * SystemParameters.ResizeFrameVerticalBorderWidth,
                Height = Owner.ActualHeight - 2 * SystemParameters.ResizeFrameHorizontalBorderHeight,
            };

            //Umiestni okno.
            DialogWindow.SetBounds(this, location.X, location.Y, size.Width, size.Height);

            //Nastav hranicu obsahu okna.
            SetContentBorder(size.Width, size.Height, true);//mozes zadat 'size' pretoze WindowInteropHelper.Owner je viditelne
        }

        private void SetCenteredToOwner(IntPtr ownerIntPtr)
        {
            // GetClientRect returns Left=Top=0, so Right is the client width. The offset is one
            // side frame: frame width 1016 and client width 1000 give 8. The window then sits at
            // left+8, is 1000 wide, and is frame height minus 8 tall. Integer division drops an
            // odd pixel.
            var windowRectOwner = default(Win32Helper.RECT);

            Win32Helper.GetClientRect(ownerIntPtr, ref windowRectOwner);

            //Detekuj okno na ktore sa ma inicializovat.
            Win32Helper.GetWindowRect(ownerIntPtr, out var windowRectFrame);

            //Centruj na tomto okne.
            int offset = (windowRectFrame.Right - windowRectFrame.Left - windowRectOwner.Right) / 2;
            var location = new Point
            {
                X = windowRectFrame.Left + offset,
                Y = windowRectFrame.Top,
            };
            var size = new Size
            {
                Width = windowRectOwner.Right,
                Height = windowRectFrame.Bottom - windowRectFrame.Top - offset,
            };

            //Umiestni okno.
            DialogWindow.SetBounds(this, location.X, location.Y, size.Width, size.Height);

            //Nastav hranicu obsahu okna.
            SetContentBorder(size.Width, size.Height, true);//mozes zadat 'size' pretoze WindowInteropHelper.Owner je viditelne
        }

        /// <summary>
        /// Sets this window location and size to "maximized" state of Window.Owner.
        /// </summary>
        private void SetMaximizedInOwner()
        {
            // The helper both places the window and returns the size it applied, and that size
            // bounds the content.
            var size = DialogWindow.SetMaximizedInOwner(this);
            SetContentBorder(size.Width, size.Height, true);//mozes zadat 'size' pretoze WindowInteropHelper.Owner je viditelne
        }

        /// <summary>
        /// Sets this window location and size to "maximized" state of desktop.
        /// </summary>
        private void SetMaximizedOnDesktop()
        {
            // The desktop case never applies ContentMargin.
            var size = DialogWindow.SetMaximizedOnDesktop(this);
            SetContentBorder(size.Width, size.Height, false);//ci sa aplikuje Marginy

        }

        private Logger Logger { get; set; }

        /// <summary>
        /// If creation fails, Logger stays null, which is why calls use the null-conditional form.
        /// </summary>
        private void CreateLogger()
        {
            try
            {
                Logger = LogManager.GetCurrentClassLogger();
            }
            catch (Exception)
            { 
                Debug.WriteLine("DismissableWindow.CreateLogger(): Chyba pri vytvarani loggera.");
            }
        }
    }
}
