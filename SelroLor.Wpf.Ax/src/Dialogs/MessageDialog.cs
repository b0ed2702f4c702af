/*
 * Provides MessageBox-style dialogs on top of CustomMessageDialog for owners given as native
 * handles. A MessageBoxButton choice becomes a text buttons definition plus a zero-based default
 * index, and the custom dialog is shown. The chosen button's value string is then mapped back to a
 * MessageBoxResult. The overloads without an owner pass 0, which becomes IntPtr.Zero. The
 * overloads returning CustomMessageDialogResult keep the isVisibleNoMoreBox option and the full
 * result.
 */
using System.Windows;
using SelroLor.Wpf.Dialogs;

namespace SelroLor.Wpf.Ax.Dialogs
{
    public static class MessageDialog
    {
        public static MessageBoxResult Show(string message, string header = null, MessageBoxButton buttons = MessageBoxButton.OK, MessageBoxImage image = MessageBoxImage.None, MessageBoxResult defaultResult = MessageBoxResult.OK, string caption = null)
        {
            // Delegates with owner 0, i.e. no native owner.
            return Show(0, message, header, buttons, image, defaultResult, caption);
        }

        public static SelroLor.Wpf.Dialogs.CustomMessageDialogResult Show(string message, string header, MessageBoxButton buttons, MessageBoxImage image, MessageBoxResult defaultResult, string caption, bool isVisibleNoMoreBox)
        {
            return Show(0, message, header, buttons, image, defaultResult, caption, isVisibleNoMoreBox);
        }

        public static MessageBoxResult Show(long ownerHwnd, string message, string header = null, MessageBoxButton buttons = MessageBoxButton.OK, MessageBoxImage image = MessageBoxImage.None, MessageBoxResult defaultResult = MessageBoxResult.OK, string caption = null)
        {
            // Passes false for isVisibleNoMoreBox; only the pressed button's value survives the
            // conversion to MessageBoxResult.
            SelroLor.Wpf.Dialogs.CustomMessageDialogResult customResult = Show(ownerHwnd, message, header, buttons, image, defaultResult, caption, false);

            MessageBoxResult result = GetMessageBoxResult(customResult);
            return result;
        }

        public static SelroLor.Wpf.Dialogs.CustomMessageDialogResult Show(long ownerHwnd, string message, string header, MessageBoxButton buttons, MessageBoxImage image, MessageBoxResult defaultResult, string caption, bool isVisibleNoMoreBox)
        {
            string buttonsDefinition = GetButtonsDefinition(buttons);
            int defaultIndex = GetDefaultIndex(buttons, defaultResult);

            // The long owner value is wrapped as an IntPtr; 0 gives IntPtr.Zero.
            var ownerHandle = new System.IntPtr(ownerHwnd);
            var result = CustomMessageDialog.Show(ownerHandle, message, header, buttonsDefinition, image, defaultIndex, caption, isVisibleNoMoreBox);
            return result;
        }

        /// <summary>
        /// Maps the value field of the buttons from GetButtonsDefinition: "6" Yes, "7" No, "2"
        /// Cancel, "1" OK. Any other value, including a null one, falls back to OK because no case
        /// matches.
        /// </summary>
        private static MessageBoxResult GetMessageBoxResult(SelroLor.Wpf.Dialogs.CustomMessageDialogResult customResult)
        {
            MessageBoxResult result = MessageBoxResult.OK;

            switch (customResult.Value)
            {
                case "6":
                    result = MessageBoxResult.Yes;
                    break;
                case "7":
                    result = MessageBoxResult.No;
                    break;
                case "2":
                    result = MessageBoxResult.Cancel;
                    break;
                case "1":
                    result = MessageBoxResult.OK;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Gives the zero-based position of defaultResult in the order GetButtonsDefinition lists
        /// the buttons. For example, YesNoCancel with No gives 1. A default that is not one of the
        /// buttons, such as OK with YesNo, gives 0, the first button.
        /// </summary>
        private static int GetDefaultIndex(MessageBoxButton buttons, MessageBoxResult defaultResult)
        {
            int result = 0;
            switch (buttons)
            {
                case MessageBoxButton.OKCancel:
                    result = defaultResult == MessageBoxResult.Cancel ? 1 : 0;
                    break;

                case MessageBoxButton.YesNoCancel:
                    switch (defaultResult)
                    {
                        case MessageBoxResult.Cancel:
                            result = 2;
                            break;

                        case MessageBoxResult.No:
                            result = 1;
                            break;

                        default:
                            result = 0;
                            break;
                    }

                    break;

                case MessageBoxButton.YesNo:
                    result = defaultResult == MessageBoxResult.No ? 1 : 0;
                    break;

                case MessageBoxButton.OK:
                default:
                    result = 0;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Each line describes one button, with lines separated by \n and fields by semicolons. The
        /// first field is the value that GetMessageBoxResult maps back; these numbers match the
        /// Win32 message box result codes IDOK 1, IDCANCEL 2, IDYES 6 and IDNO 7. Then comes the
        /// Slovak label, followed by optional default and cancel markers.
        /// </summary>
        private static string GetButtonsDefinition(MessageBoxButton buttons)
        {
            string result = string.Empty;
            switch (buttons)
            {
                case MessageBoxButton.OKCancel:
                    result = "1;OK;default\n2;Zrušiť;cancel";
                    break;

                case MessageBoxButton.YesNoCancel:
                    result = "6;Áno;default\n7;Nie\n2;Zrušiť;cancel";
                    break;

                case MessageBoxButton.YesNo:
                    result = "6;Áno;default\n7;Nie";
                    break;

                case MessageBoxButton.OK:
                default:
                    // In the OK-only set, the single button carries both the default and the
                    // cancel marker.
                    result = "1;OK;default;cancel";
                    break;
            }

            return result;
        }
    }
}
