/*
 * Implements IDialogService by opening each kind of dialog owned by whichever window of this
 * application is currently active. The owner is found by asking user32 GetActiveWindow for the
 * calling thread's active HWND and matching it against the handles in Application.Current.Windows.
 * When no window matches or the lookup fails, dialogs open without an owner. Error, information,
 * question and warning boxes go to MessageDialog with a fixed image, custom messages go to
 * CustomMessageDialog, view-model dialogs go to Dialog, and saving uses the platform
 * SaveFileDialog.
 */
using Microsoft.Win32;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Interop;
using System.Runtime.InteropServices;

namespace SelroLor.Wpf.Dialogs {
    public class DialogService : IDialogService {

        /// <summary>
        /// Gets the handle to the active window in the calling thread's message queue.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr GetActiveWindow();

        /// <summary>
        /// Returns the raw HWND without matching it to a WPF window. It is IntPtr.Zero when the
        /// calling thread has no active window.
        /// </summary>
        public IntPtr ActiveWindowHandle
        {
            get
            {
                IntPtr hwndActive = GetActiveWindow();
                return hwndActive;
            }
        }

        /// <summary>
        /// Evaluated again on every access, so each dialog method uses the window that is active at
        /// the moment it is called.
        /// </summary>
        protected static Window ActiveWindow
        {
            get
            {
                Window activeWindow = null;
                // Any exception, such as Application.Current being null when no WPF Application is
                // running, is written to debug output and the property returns null.
                try
                {
                    var hwndActive = GetActiveWindow();
                    // Out of the available windows (Application.Windows),
                    // find the one with a Handle equal to the HWND of the 
                    // active window
                    activeWindow = System.Windows.Application.Current.Windows.OfType<Window>()
                                          .SingleOrDefault(window =>
                                              new WindowInteropHelper(window).Handle
                                                  == hwndActive);
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine("ActiveWindow = null: " + ex.Message);
                }
                return activeWindow;
            }
        }

        public object ShowInput(string definition, string description, string caption=null)
        {
            var result = InputDialog.Show(ActiveWindow, definition, description, caption);
            return result;
        }

        /// <summary>
        /// A null window is ignored. Otherwise Owner becomes the active window, which may itself be
        /// null and then leaves the window unowned.
        /// </summary>
        public void SetOwner(Window window)
        {
            if(window != null) window.Owner = ActiveWindow;
        }

        /// <summary>
        /// Returns the CustomMessageDialogResult typed as object, so callers must cast it back to
        /// read Value, Index or NoMoreValue.
        /// </summary>
        public object ShowCustomMessageDialog(string message,
                                              string header=null,
                                              string buttonsDefinition
                                                 = CustomMessageDialog.ButtonsOk,
                                             MessageBoxImage image=MessageBoxImage.None,
                                             int defaultIndex = 0,
                                             string caption = null,
                                             bool isVisibleNoMoreBox = false)
        {
            var result = CustomMessageDialog.Show(ActiveWindow, message, header,
                                                  buttonsDefinition,
                                                  image, defaultIndex, caption, 
                                                  isVisibleNoMoreBox);
            return result;
        }

        /// <summary>
        /// The dialog size defaults to 1024 by 768 and is passed to Dialog.Show unchanged.
        /// </summary>
        public object ShowDialog(IDialogViewModel dialogViewModel, object parameter = null,
                                 double width = 1024d, double height = 768d)
        {
            var result = Dialog.Show(dialogViewModel, parameter, ActiveWindow,
                                     width, height);
            return result;
        }

        /// <summary>
        /// These defaults differ from Dialog.ShowDismissable: both alignments default to Center,
        /// and shallCloseOnHide defaults to true instead of false.
        /// </summary>
        public object ShowDismissable(IDialogViewModel viewModel,
                                      object parameter = null,
                                      HorizontalAlignment? horizontalAlignment
                                          = HorizontalAlignment.Center,
                                      VerticalAlignment? verticalAlignment
                                          = VerticalAlignment.Center,
                                      double marginLeft = double.NaN,
                                      double marginTop = double.NaN,
                                      double marginRight = double.NaN,
                                      double marginBottom = double.NaN,
                                      bool shallCloseOnHide = true, bool isDismissable = true)
        {
            var result
                = Dialog.ShowDismissable(viewModel, parameter, ActiveWindow,
                                         horizontalAlignment, verticalAlignment,
                                         marginLeft, marginTop,
                                         marginRight, marginBottom,
                                         shallCloseOnHide, isDismissable);
            return result;
        }

        /// <summary>
        /// Shows an error box with a single OK button and returns its result, whereas
        /// ShowInformation below discards the result.
        /// </summary>
        public MessageBoxResult ShowError(string message, string title)
        {
            var result = MessageDialog.Show(ActiveWindow, message, title,
                                            MessageBoxButton.OK, MessageBoxImage.Error,
                                            MessageBoxResult.OK, null);
            return result;
        }

        public void ShowInformation(string message, string title)
        {
            MessageDialog.Show(ActiveWindow, message, title, MessageBoxButton.OK,
                               MessageBoxImage.Information, MessageBoxResult.OK, null);
        }

        public object ShowOptions(string definition, 
                                  string description = "", string caption = "", 
                                  int defaultIndex = 0)
        {
            var result = OptionDialog.Show(ActiveWindow, definition, description, caption,
                                           defaultIndex);
            return result;
        }

        /// <summary>
        /// Defaults to OKCancel with OK preselected. ShowWarning below defaults to YesNo with No
        /// preselected instead.
        /// </summary>
        public MessageBoxResult ShowQuestion(string message, string title, 
                                             MessageBoxButton buttons = MessageBoxButton.OKCancel,
                                             MessageBoxResult defaultResult = MessageBoxResult.OK)
        {
            var result = MessageDialog.Show(ActiveWindow, message, title, buttons,
                                            MessageBoxImage.Question, defaultResult,
                                            null);
            return result;
        }

        /// <summary>
        /// Returns the chosen path, or null when the dialog is cancelled. The filter string is a
        /// list of description and pattern pairs separated by '|'.
        /// </summary>
        public string ShowSaveAs(string fileName, string defaultExtension,
                                 string initialDirectory,
                                 string filters 
                                   = "Všetky súbory (*.*) | *.*",
                                 bool shallAddExtension = true,
                                 bool shallCheckPathExists = true,
                                 bool shallPromptToOverwrite = true,
                                 string title = null, bool shallValidateNames = true)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog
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
            // ShowDialog returns bool?, so comparing with true treats both false and null as no
            // choice.
            if (saveFileDialog.ShowDialog() == true)
            {
                result = saveFileDialog.FileName;
            }

            return result;
        }

        public MessageBoxResult ShowWarning(string message, string title, 
                                            MessageBoxButton buttons = MessageBoxButton.YesNo,
                                            MessageBoxResult defaultResult = MessageBoxResult.No)
        {
            var result = MessageDialog.Show(ActiveWindow, message, title, buttons,
                                            MessageBoxImage.Warning, defaultResult, null);
            return result;
        }
    }
}
