/*
 * Implements IDialogService for a host where WPF dialogs may need a native owner. Each show method
 * first resolves an owner handle from ActiveWindowHandle, which is the thread's active window or
 * else the configured main window. It then looks for a WPF Window of the current Application with
 * that handle. If one is found, the SelroLor.Wpf.Dialogs overload taking a Window is used.
 * Otherwise the handle-based overloads are called, so the dialog still gets a native owner.
 * MainWindowHwnd must be set for the fallback to supply an owner when no window is active.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using Microsoft.Win32;
using SelroLor.Wpf.Dialogs;

namespace SelroLor.Wpf.Ax.Dialogs
{
    public class DialogService : IDialogService
    {
        /// <summary>
        /// Win32 GetActiveWindow returns the active window attached to the calling thread's message
        /// queue, or zero when there is none.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetActiveWindow")]
        private static extern IntPtr GetActiveWindow();

        /// <summary>
        /// Backing field for MainWindowHwnd; the setter keeps MainWindowHandle in step with it.
        /// </summary>
        private int _mainWindowHwnd;

        /// <summary>
        /// Prefers the thread's active window. When that is zero, it falls back to
        /// MainWindowHandle, which stays IntPtr.Zero until MainWindowHwnd is set to a nonzero
        /// value.
        /// </summary>
        public IntPtr ActiveWindowHandle => ActiveWindowHandleStatic != IntPtr.Zero ? ActiveWindowHandleStatic : MainWindowHandle;

        private static IntPtr ActiveWindowHandleStatic
        {
            get
            {
                IntPtr result = IntPtr.Zero;
                // A failing native call is only written to debug output and is treated as having
                // no active window.
                try
                {
                    result = GetActiveWindow();
                }
                catch (Exception exception)
                {
                    Debug.WriteLine("result = IntPtr.Zero: " + exception.Message);
                }

                return result;
            }
        }

        public int MainWindowHwnd
        {
            get => _mainWindowHwnd;
            set
            {
                // The handle is rebuilt only when the value changes. Setting zero while the field
                // is already zero leaves MainWindowHandle at its default of IntPtr.Zero.
                if (value != _mainWindowHwnd)
                {
                    _mainWindowHwnd = value;
                    MainWindowHandle = new IntPtr(value);
                }
            }
        }

        public IntPtr MainWindowHandle { get; private set; }

        public object ShowInput(string definition, string description, string caption = null)
        {
            // InputDialog receives the raw handle directly, without the WPF owner lookup the other
            // methods perform. The returned dictionary is handed back as object.
            Dictionary<string, object> result = InputDialog.Show(ActiveWindowHandle, definition, description, caption);
            return result;
        }

        /// <summary>
        /// Gives a window that has not yet been shown an owner. If the active handle belongs to one
        /// of this application's windows, that WPF window becomes the owner; otherwise the native
        /// handle is attached through WindowInteropHelper. With a zero handle, the window is left
        /// without an owner.
        /// </summary>
        public void SetOwner(Window window)
        {
            IntPtr handle = ActiveWindowHandle;
            Window ownerWindow = GetWindowFromHandle(handle);
            if (ownerWindow != null)
            {
                window.Owner = ownerWindow;
            }
            else
            {
                if (handle != IntPtr.Zero)
                {
                    // The helper is not kept: setting its Owner assigns the native owner to the
                    // window itself.
                    var helper = new WindowInteropHelper(window)
                    {
                        Owner = handle
                    };
                }
            }
        }

        /// <summary>
        /// The default definition is the single OK button that MessageDialog.GetButtonsDefinition
        /// also uses for MessageBoxButton.OK.
        /// </summary>
        public object ShowCustomMessageDialog(string message, string header = null, string buttonsDefinition = "1;OK;default;cancel", MessageBoxImage image = MessageBoxImage.None, int defaultIndex = 0, string caption = null, bool isVisibleNoMoreBox = false)
        {
            return CustomMessageDialogShow(message, header, buttonsDefinition, image, defaultIndex, caption, isVisibleNoMoreBox);
        }

        public object ShowDialog(IDialogViewModel dialogViewModel, object parameter, double width = 1024, double height = 768)
        {
            return DialogShow(dialogViewModel, parameter, width, height);
        }

        /// <summary>
        /// Unlike the static Dialog.ShowDismissable, this defaults to centred alignment and to
        /// shallCloseOnHide true.
        /// </summary>
        public object ShowDismissable(IDialogViewModel viewModel, object parameter = null, HorizontalAlignment? horizontalAlignment = HorizontalAlignment.Center, VerticalAlignment? verticalAlignment = VerticalAlignment.Center, double marginLeft = double.NaN, double marginTop = double.NaN, double marginRight = double.NaN, double marginBottom = double.NaN, bool shallCloseOnHide = true, bool isDismissable = true)
        {
            return DismissableShow(viewModel, parameter, horizontalAlignment, verticalAlignment, marginLeft, marginTop, marginRight, marginBottom, shallCloseOnHide, isDismissable);
        }

        /// <summary>
        /// Hand is MessageBoxImage's stop/error icon, shown with a single OK button.
        /// </summary>
        public MessageBoxResult ShowError(string message, string title)
        {
            return MessageDialogShow(message, title, MessageBoxButton.OK, MessageBoxImage.Hand, MessageBoxResult.OK);
        }

        public void ShowInformation(string message, string title)
        {
            // The pressed button is discarded; Asterisk is the information icon.
            MessageDialogShow(message, title, MessageBoxButton.OK, MessageBoxImage.Asterisk, MessageBoxResult.OK);
        }

        /// <summary>
        /// Performs the same owner resolution as the private helpers below, inline; OptionDialog
        /// has overloads for both a Window and a raw handle.
        /// </summary>
        public object ShowOptions(string definition, string description = "", string caption = "", int defaultIndex = 0)
        {
            IntPtr handle = ActiveWindowHandle;
            Window ownerWindow = GetWindowFromHandle(handle);
            if (ownerWindow != null)
            {
                return OptionDialog.Show(ownerWindow, definition, description, caption, defaultIndex);
            }
            else
            {
                return OptionDialog.Show(handle, definition, description, caption, defaultIndex);
            }
        }

        public MessageBoxResult ShowQuestion(string message, string title, MessageBoxButton buttons = MessageBoxButton.OKCancel, MessageBoxResult defaultResult = MessageBoxResult.OK)
        {
            return MessageDialogShow(message, title, buttons, MessageBoxImage.Question, defaultResult);
        }

        /// <summary>
        /// Returns the chosen path, or null when ShowDialog returns false or null, i.e. the user
        /// cancels or closes the dialog. The default filter matches all files under a localized
        /// label.
        /// </summary>
        public string ShowSaveAs(string fileName, string defaultExtension, string initialDirectory, string filters = "Všetky súbory (*.*) | *.*", bool shallAddExtension = true, bool shallCheckPathExists = true, bool shallPromptToOverwrite = true, string title = null, bool shallValidateNames = true)
        {
            SaveFileDialog dialog = new SaveFileDialog
            {
                AddExtension = shallAddExtension,
                DefaultExt = defaultExtension,
                FileName = fileName,
                Filter = filters,
                CheckPathExists = shallCheckPathExists,
                InitialDirectory = initialDirectory,
                OverwritePrompt = shallPromptToOverwrite,
                Title = title,
                ValidateNames = shallValidateNames
            };
            string result = null;
            if (dialog.ShowDialog() == true)
            {
                result = dialog.FileName;
            }

            return result;
        }

        public MessageBoxResult ShowWarning(string message, string title, MessageBoxButton buttons = MessageBoxButton.YesNo, MessageBoxResult defaultResult = MessageBoxResult.No)
        {
            return MessageDialogShow(message, title, buttons, MessageBoxImage.Exclamation, defaultResult);
        }

        private object CustomMessageDialogShow(string message, string header, string buttonsDefinition, MessageBoxImage image, int defaultIndex, string caption, bool isVisibleNoMoreBox)
        {
            IntPtr handle = ActiveWindowHandle;
            Window ownerWindow = GetWindowFromHandle(handle);
            if (ownerWindow != null)
            {
                return CustomMessageDialog.Show(ownerWindow, message, header, buttonsDefinition, image, defaultIndex, caption, isVisibleNoMoreBox);
            }
            else
            {
                return CustomMessageDialog.Show(handle, message, header, buttonsDefinition, image, defaultIndex, caption, isVisibleNoMoreBox);
            }
        }

        private object DialogShow(IDialogViewModel dialogViewModel, object parameter, double width, double height)
        {
            IntPtr handle = ActiveWindowHandle;
            Window ownerWindow = GetWindowFromHandle(handle);
            if (ownerWindow != null)
            {
                return SelroLor.Wpf.Dialogs.Dialog.Show(dialogViewModel, parameter, ownerWindow, width, height);
            }
            else
            {
                // With no WPF owner, the handle is passed as an int to the handle-based Dialog in
                // this namespace, which builds the window around it.
                return Dialog.Show(dialogViewModel, parameter, handle.ToInt32(), width, height);
            }
        }

        private object DismissableShow(IDialogViewModel dialogViewModel, object parameter = null, HorizontalAlignment? horizontalAlignment = null, VerticalAlignment? verticalAlignment = null, double marginLeft = double.NaN, double marginTop = double.NaN, double marginRight = double.NaN, double marginBottom = double.NaN, bool shallCloseOnHide = false, bool isDismissable = true)
        {
            IntPtr handle = ActiveWindowHandle;
            Window ownerWindow = GetWindowFromHandle(handle);
            if (ownerWindow != null)
            {
                return SelroLor.Wpf.Dialogs.Dialog.ShowDismissable(dialogViewModel, parameter, ownerWindow, horizontalAlignment, verticalAlignment, marginLeft, marginTop, marginRight, marginBottom, shallCloseOnHide, isDismissable);
            }
            else
            {
                // Same fallback as DialogShow, using the dismissable variant with every placement
                // argument forwarded.
                return Dialog.ShowDismissable(dialogViewModel, parameter, handle.ToInt32(), horizontalAlignment, verticalAlignment, marginLeft, marginTop, marginRight, marginBottom, shallCloseOnHide, isDismissable);
            }
        }

        private MessageBoxResult MessageDialogShow(string message, string title, MessageBoxButton buttons, MessageBoxImage image, MessageBoxResult defaultResult)
        {
            IntPtr handle = ActiveWindowHandle;
            Window ownerWindow = GetWindowFromHandle(handle);
            if (ownerWindow != null)
            {
                return SelroLor.Wpf.Dialogs.MessageDialog.Show(ownerWindow, message, title, buttons, image, defaultResult, null);
            }
            else
            {
                // Routes through this namespace's MessageDialog. It turns the button set into a
                // custom dialog definition and maps the pressed button back to a MessageBoxResult.
                return SelroLor.Wpf.Ax.Dialogs.MessageDialog.Show(handle.ToInt32(), message, title, buttons, image, defaultResult);
            }
        }

        /// <summary>
        /// Searches this Application's windows for the one whose native handle equals awh, and
        /// returns null when none matches. Windows whose handle is not yet created report zero, so
        /// a zero awh can match several of them. SingleOrDefault then throws, and the empty catch
        /// turns that, or a missing Application.Current, into null.
        /// </summary>
        private static Window GetWindowFromHandle(IntPtr awh)
        {
            Window result = null;
            try
            {
                result = Application.Current.Windows.OfType<Window>().SingleOrDefault(window => new WindowInteropHelper(window).Handle == awh);
            }
            catch (Exception)
            {
            }

            return result;
        }
    }
}
