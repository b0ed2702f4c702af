/*
 * Shows a modal message window built from a text button definition and returns the chosen button
 * as a CustomMessageDialogResult. Both public Show paths take the same steps: fill a missing
 * header from the caption or the image, fill a missing caption from the entry assembly name, build
 * a MessageDialogViewModel, make it the DataContext of a MessageDialogWindow, attach an owner,
 * block in ShowDialog and then read the view model's Result. The owner is either a WPF Window or a
 * native window handle, and the overload without an owner passes a null Window. Button definitions
 * are strings made from the constants below.
 */
using SelroLor.Wpf.Dialogs.MessageDialogStuff;
using GalaSoft.MvvmLight.CommandWpf;
using System;
using System.Reflection;
using System.Timers;
using System.Windows;
using System.Windows.Interop;

namespace SelroLor.Wpf.Dialogs {

    public static class CustomMessageDialog {

        /// <summary>
        /// A button definition is a list of entries joined by ButtonsSeparator. Inside an entry,
        /// the fields are joined by Separator in this order: value, caption, then optional flag
        /// words.
        /// </summary>
        public const string Separator = ";";
        public const string ButtonsSeparator = "\n";
        public const string OkButtonCaption = "OK";
        public const string CancelButtonCaption = "Zrušiť";
        public const string YesButtonCaption = "Áno";
        public const string NoButtonCaption = "Nie";
        public const string AbortButtonCaption = "Ukončiť";
        public const string RetryButtonCaption = "Znova";
        public const string IgnoreButtonCaption = "Ignorovať";

        public const string OkButtonValue = "1";
        public const string CancelButtonValue = "2";
        public const string YesButtonValue = "6";
        public const string NoButtonValue = "7";
        public const string AbortButtonValue = "3";
        public const string RetryButtonValue = "4";
        public const string IgnoreButtonValue = "5";

        /// <summary>
        /// Each single definition is a value, then Separator, then a caption. For example,
        /// OkButtonDefinition is OkButtonValue, then ';', then OkButtonCaption. These literals are
        /// written out in full rather than concatenated, so they must be kept in step with the
        /// value and caption constants above.
        /// </summary>
        public const string OkButtonDefinition = "1;OK";
        public const string CancelButtonDefinition = "2;Zrušiť";
        public const string YesButtonDefinition = "6;Áno";
        public const string NoButtonDefinition = "7;Nie";
        public const string AbortButtonDefinition = "3;Ukončiť";
        public const string RetryButtonDefinition = "4;Znova";
        public const string IgnoreButtonDefinition = "5;Ignorovať";

        /// <summary>
        /// Ready-made button sets, with one entry per line separated by '\n'. Fields after the
        /// caption hold flag words. ButtonsOk puts both default and cancel on its single button.
        /// ButtonsOkCancel flags the first entry default and the second cancel.
        /// ButtonsAbortRetryIgnore carries no flags.
        /// </summary>
        public const string ButtonsOk = "1;OK;default;cancel";
        public const string ButtonsOkCancel = "1;OK;default\n2;Zrušiť;cancel";
        public const string ButtonsYesNo = "6;Áno;default\n7;Nie";
        public const string ButtonsYesNoCancel = "6;Áno;default\n7;Nie\n2;Zrušiť;cancel";
        public const string ButtonsAbortRetryIgnore = "3;Ukončiť\n4;Znova\n5;Ignorovať";
        public const string ButtonsRetryCancel = "4;Znova;default\n2;Zrušiť;cancel";

        public const string DefaultNoMoreCaption = "Už viac nezobrazovať";

        /// <summary>
        /// Starts equal to DefaultNoMoreCaption, but it is a settable static, so a change made by
        /// one caller is seen by every later caller. The constant still holds the starting text.
        /// </summary>
        public static string NoMoreCaption { get; set; } = "Už viac nezobrazovať";

        /// <summary>
        /// Shared sentinel results. Both carry an empty Value and Caption and NoMoreValue false,
        /// and they differ only in Index. Using consts declared further down works because const
        /// values are fixed at compile time.
        /// </summary>
        public static CustomMessageDialogResult CanceledResult = 
                      new CustomMessageDialogResult(string.Empty, string.Empty,
                                                    CanceledResultIndex, false);
        public static CustomMessageDialogResult InvalidResult =
                      new CustomMessageDialogResult(string.Empty, string.Empty,
                                                    InvalidResultIndex, false);

        /// <summary>
        /// A caller can tell a cancel (-1) from an invalid outcome (-2) by Index alone.
        /// </summary>
        public const int CanceledResultIndex = -1;
        public const int InvalidResultIndex = -2;

        // caption for custom dialog
        private static string _assemblyName = null;
        /// <summary>
        /// Resolves the entry assembly name once and caches it in _assemblyName. If
        /// GetEntryAssembly yields null, for example when the process entry point is unmanaged, the
        /// member access throws and the catch stores an empty string. Because that string is not
        /// null, every later call returns it without trying again.
        /// </summary>
        private static string AssemblyName
        {
            get
            {
                try
                {
                    _assemblyName = _assemblyName ?? Assembly.GetEntryAssembly().GetName().Name;
                }
                catch
                {
                    _assemblyName = string.Empty;
                }

                return _assemblyName;
            }
        }

        /// <summary>
        /// Overload with no owner: it casts null to Window and calls the Window overload, so the
        /// dialog opens unowned.
        /// </summary>
        public static CustomMessageDialogResult Show(string message,
                                                     string header = null,
                                                     string buttonsDefinition = ButtonsOk,
                                                     MessageBoxImage image =
                                                         MessageBoxImage.None,
                                                     int defaultIndex = 0,
                                                     string caption = null,
                                                     bool isVisibleNoMoreBox = false)
        {
            return Show((Window)null, message, header, buttonsDefinition, image, defaultIndex,
                        caption, isVisibleNoMoreBox);
        }

        public static CustomMessageDialogResult Show(Window owner, string message,
                                                     string header = null,
                                                     string buttonsDefinition = ButtonsOk,
                                                     MessageBoxImage image =
                                                         MessageBoxImage.None,
                                                     int defaultIndex = 0,
                                                     string caption = null,
                                                     bool isVisibleNoMoreBox = false)
        {
            CustomMessageDialogResult result = CanceledResult;

            MessageDialogViewModel viewModel = null;
            Window window = null;
            try
            {
                // header of message box from caption or image type
                header = header ?? caption;
                // The header falls back first to the caption and then, if it is still null, empty
                // or whitespace, to the image word. Example: header null, caption "Import", image
                // Error gives header "Import". Header null, caption null, image Warning gives the
                // Warning word from GetImageString. With image None the header ends up empty.
                header = string.IsNullOrWhiteSpace(header) ? GetImageString(image) : header;
                // caption of message box (and custom error dialog)
                caption = caption ?? AssemblyName;

                // At this point the caption has been replaced by AssemblyName only if it was null,
                // so an empty caption reaches the view model unchanged.
                viewModel = new MessageDialogViewModel(message, caption,
                                                       buttonsDefinition, image,
                                                       defaultIndex, header,
                                                       isVisibleNoMoreBox);
                window = new MessageDialogWindow
                             {
                                 DataContext = viewModel,
                             };
                // A null owner leaves Owner unset, and the window opens without an owner.
                if(owner != null)
                {
                    window.Owner = owner;
                }
                // ShowDialog blocks until the window closes, and Result is read only after that,
                // as the outcome of the closed window.
                window.ShowDialog();

                result = viewModel.Result;
            }
            catch (Exception ex)
            {
                // Failures while building or showing the window are written to debug output,
                // tagged with the overload name, and then passed on to the caller.
                System.Diagnostics.Debug.WriteLine(
                    "CustomMessageDialog.Show(Window) Exception: '" + ex.Message + "'");
                throw ex;
            }
            finally
            {
                window = null;
            }

            return result;
        }

        private static void ShowFallbackBox(MessageDialogViewModel vm,
                                            string message, string caption,
                                            string buttonsDefinition,
                                            MessageBoxImage image, int defaultIndex,
                                            string header, bool isVisibleNoMoreBox)
        {
            MessageBoxButton buttons = MessageBoxButton.OK;
            MessageBoxResult defaultResult = MessageBoxResult.OK;
            string buttonsDescription = string.Empty;

            if (vm != null)
            {
                switch (vm.Buttons.Count)
                {
                    case 0:
                        DefineButtonsFromButtonsDefinition(buttonsDefinition, out buttons,
                                                           out buttonsDescription);
                        break;
                    case 1:
                        buttons = MessageBoxButton.OK;
                        break;
                    case 2:
                        buttons = MessageBoxButton.OKCancel;
                        break;
                    case 3:
                        buttons = MessageBoxButton.YesNoCancel;
                        break;
                    default:
                        DefineButtonsFromButtonsDefinition(buttonsDefinition, out buttons,
                                                           out buttonsDescription);
                        break;
                }
            }
            else
            {
                DefineButtonsFromButtonsDefinition(buttonsDefinition, out buttons, 
                                                   out buttonsDescription);
            }

            MessageBox.Show(header + "\n\n" + message + buttonsDescription, caption, 
                            buttons, image, defaultResult);
        }

        /// <summary>
        /// Reduces a definition to a standard MessageBoxButton by counting the parsed buttons, and
        /// lists their captions as text. A count of 0 or 1 maps to OK, 2 to OKCancel, 3 to
        /// YesNoCancel, and 4 or more back to OK. Example: if ButtonsYesNo parses into two buttons,
        /// the result is OKCancel and the description is both captions, each followed by '\n'.
        /// </summary>
        private static void DefineButtonsFromButtonsDefinition(string buttonsDefinition,
                                                               out MessageBoxButton buttons,
                                                               out string buttonsDescription)
        {
            buttons = MessageBoxButton.OK;
            buttonsDescription = string.Empty;

            // A null RelayCommand is passed because only the parsed button list is read here.
            MessageDialogViewModel.ParseButtonsDefinition(buttonsDefinition,
                                                          (RelayCommand<MessageDialogButtonViewModel>)null,
                                                          out var buttonList,
                                                          out var cancelButton);
            switch (buttonList.Count)
            {
                case 0:
                    buttons = MessageBoxButton.OK;
                    break;
                case 1:
                    buttons = MessageBoxButton.OK;
                    break;
                case 2:
                    buttons = MessageBoxButton.OKCancel;
                    break;
                case 3:
                    buttons = MessageBoxButton.YesNoCancel;
                    break;
                default:
                    buttons = MessageBoxButton.OK;
                    break;
            }

            for (int i = 0; i < buttonList.Count; i++)
            {
                buttonsDescription = buttonsDescription + buttonList[i].Caption + "\n";
            }
        }

        /// <summary>
        /// Takes the same steps as the Window overload, but the owner is a native window handle, so
        /// a window that is not a WPF Window can own the dialog.
        /// </summary>
        public static CustomMessageDialogResult Show(IntPtr ownerPtr, string message,
                                                     string header = null,
                                                     string buttonsDefinition = ButtonsOk,
                                                     MessageBoxImage image =
                                                          MessageBoxImage.None,
                                                     int defaultIndex = 0,
                                                     string caption = null,
                                                     bool isVisibleNoMoreBox = false)
        {
            CustomMessageDialogResult result = CanceledResult;
            Window window = null;
            try
            {
                // header of message box from caption or image type
                header = header ?? caption;
                header = string.IsNullOrWhiteSpace(header) ? 
                             GetImageString(image) : header;
                // caption of message box (and custom error dialog)
                caption = caption ?? AssemblyName;

                MessageDialogViewModel viewModel =
                    new MessageDialogViewModel(message, caption, buttonsDefinition, image,
                                               defaultIndex, header, isVisibleNoMoreBox);
                window = new MessageDialogWindow
                               {
                                   DataContext = viewModel,
                               };

                // IntPtr.Zero means no owner. Otherwise WindowInteropHelper sets the native owner
                // of the window before it is shown. This must happen before ShowDialog, and the
                // helper need not be kept once Owner is set.
                if(ownerPtr != IntPtr.Zero)
                {
                    var windowInteropHelper = new WindowInteropHelper(window)
                                                  { Owner = ownerPtr };
                }
                window.ShowDialog();

                result = viewModel.Result;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(
                    "CustomMessageDialog.Show(IntPtr) Exception: '" + ex.Message + "'");
                throw ex;
            }
            finally
            {
                window = null;
            }

            return result;
        }

        /// <summary>
        /// Maps the image to a header word, or to an empty string for None and any other value.
        /// MessageBoxImage aliases share their values, so Hand and Stop map like Error, Exclamation
        /// like Warning, and Asterisk like Information.
        /// </summary>
        private static string GetImageString(MessageBoxImage image)
        {
            string headerString = string.Empty;
            switch (image)
            {
                case MessageBoxImage.Question: headerString = "Otázka"; break;
                case MessageBoxImage.Warning: headerString = "Upozornenie"; break;
                case MessageBoxImage.Error: headerString = "Chyba"; break;
                case MessageBoxImage.Information: headerString = "Informácia"; break;
                case MessageBoxImage.None: break;
                default: break;
            }
            return headerString;
        }
    }
}
