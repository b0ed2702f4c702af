/*
 * Gives COM clients VB6-style dialog entry points backed by the WPF dialog library. They are a
 * MsgBox that decodes a VB6 buttons bit field, an option picker with one-based indexes, and custom
 * and preset message dialogs that return the COM-visible result class. Each entry flushes pending
 * SendKeys input before showing anything. Each catches all exceptions, so a failed dialog yields a
 * fallback result instead of an exception reaching the caller: None, the not-selected option
 * result, or CustomMessageDialog.InvalidResult.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using SelroLor.Wpf.Dialogs;

namespace SelroLor.Wpf.Ax
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ProgId("SpWpfAxWpfStatics")]
    [System.Runtime.InteropServices.Guid("B9EF0292-7167-44FB-96F6-5ACCE8511B76")]
    public class WpfStatics : IAxWpfStatics
    {
        /// <summary>
        /// Exposes the library's sentinel indexes, so COM callers can compare a returned Index
        /// against them.
        /// </summary>
        public int CanceledResultIndex { get; } = CustomMessageDialog.CanceledResultIndex;

        public int InvalidResultIndex { get; } = CustomMessageDialog.InvalidResultIndex;

        /// <summary>
        /// buttons packs three fields as in VB6 MsgBox: bits 0-2 choose the button set, bits 4-7
        /// the icon and bits 8-9 the default button. For example, 0x124 gives button set value 4,
        /// icon 0x20 (MessageBoxImage.Question) and default index 1, the second button.
        /// </summary>
        public Vb6MsgBoxResult MsgBox(int ownerHwnd, string prompt, int buttons = 0, string title = null, string header = null)
        {
            // SendKeys.Flush processes the messages already queued, so pending input is handled
            // before the modal dialog opens.
            SendKeys.Flush();
            Vb6MsgBoxResult result = Vb6MsgBoxResult.None;

            try
            {
                string definitions = ExtractButtonsDefinition(buttons);
                MessageBoxImage image = ExtractMessageBoxImage(buttons);
                int defaultIndex = ExtractMessageBoxDefaultIndex(buttons);
                var ownerHandle = ownerHwnd == 0 ? IntPtr.Zero : new IntPtr(ownerHwnd);
                SelroLor.Wpf.Dialogs.CustomMessageDialogResult customResult = CustomMessageDialog.Show(ownerHandle, prompt, header, definitions, image, defaultIndex, title, false);
                // The pressed button's value string, e.g. "6", is parsed and cast to
                // Vb6MsgBoxResult; a non-numeric value becomes 0.
                result = (Vb6MsgBoxResult)(int.TryParse(customResult.Value, out int intResult) ? intResult : 0);
            }
            catch (Exception)
            {
            }

            // After any exception, result is still Vb6MsgBoxResult.None.
            return result;
        }

        private static string ExtractButtonsDefinition(int buttons)
        {
            // Only the low three bits select the button set, giving 0 to 7; values without a case
            // fall back to the OK definition.
            Vb6MsgBoxButton vb6Buttons = (Vb6MsgBoxButton)(buttons & 0x07);
            string result = GetVb6MsgBoxButtonsDefinition(vb6Buttons);
            return result;
        }

        private static string GetVb6MsgBoxButtonsDefinition(Vb6MsgBoxButton vb6Buttons)
        {
            string result = "1;OK;default;cancel";
            switch (vb6Buttons)
            {
                case Vb6MsgBoxButton.OkOnly:
                    result = "1;OK;default;cancel";
                    break;

                case Vb6MsgBoxButton.OkCancel:
                    result = "1;OK;default\n2;Zrušiť;cancel";
                    break;

                case Vb6MsgBoxButton.AbortRetryIgnore:
                    // AbortRetryIgnore carries neither a default nor a cancel marker, unlike the
                    // other sets.
                    result = "3;Ukončiť\n4;Znova\n5;Ignorovať";
                    break;

                case Vb6MsgBoxButton.YesNoCancel:
                    result = "6;Áno;default\n7;Nie\n2;Zrušiť;cancel";
                    break;

                case Vb6MsgBoxButton.YesNo:
                    result = "6;Áno;default\n7;Nie";
                    break;

                case Vb6MsgBoxButton.RetryCancel:
                    result = "4;Znova;default\n2;Zrušiť;cancel";
                    break;

                default:
                    result = "1;OK;default;cancel";
                    break;
            }

            return result;
        }

        private static MessageBoxImage ExtractMessageBoxImage(int buttons)
        {
            // Keeps bits 4-7. The VB6 icon constants and the WPF MessageBoxImage values share the
            // numbers 16, 32, 48 and 64, so a plain cast maps them.
            int intMessageBoxImage = buttons & 0xF0;
            return (MessageBoxImage)intMessageBoxImage;
        }

        private static int ExtractMessageBoxDefaultIndex(int buttons)
        {
            // Bits 8-9 divided by 0x100 give 0 to 3. For example, 0x200 gives 2, the third button,
            // and 0x300 gives 3, more than any set here has buttons.
            int result = (buttons & 0x300) / 0x100;
            return result;
        }

        /// <summary>
        /// Gives the zero-based position of defaultResult in the order
        /// GetVb6MsgBoxButtonsDefinition lists the buttons. For example, AbortRetryIgnore with
        /// Retry gives 1, and a result not in the set gives 0.
        /// </summary>
        private static int GetDefaultIndex(Vb6MsgBoxButton buttons, Vb6MsgBoxResult defaultResult)
        {
            int result = 0;
            switch (buttons)
            {
                case Vb6MsgBoxButton.OkCancel:
                    result = defaultResult == Vb6MsgBoxResult.Cancel ? 1 : 0;
                    break;
                case Vb6MsgBoxButton.YesNoCancel:
                    switch (defaultResult)
                    {
                        case Vb6MsgBoxResult.Cancel:
                            result = 2;
                            break;
                        case Vb6MsgBoxResult.No:
                            result = 1;
                            break;
                        case Vb6MsgBoxResult.Yes:
                        default:
                            result = 0;
                            break;
                    }
                    break;
                case Vb6MsgBoxButton.YesNo:
                    result = defaultResult == Vb6MsgBoxResult.No ? 1 : 0;
                    break;
                case Vb6MsgBoxButton.RetryCancel:
                    result = defaultResult == Vb6MsgBoxResult.Cancel ? 1 : 0;
                    break;
                case Vb6MsgBoxButton.AbortRetryIgnore:
                    switch (defaultResult)
                    {
                        case Vb6MsgBoxResult.Ignore:
                            result = 2;
                            break;
                        case Vb6MsgBoxResult.Retry:
                            result = 1;
                            break;
                        case Vb6MsgBoxResult.Abort:
                        default:
                            result = 0;
                            break;
                    }
                    break;
                case Vb6MsgBoxButton.OkOnly:
                default:
                    result = 0;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Bridges one-based COM indexes and the zero-based OptionDialog. A defaultIndex of 1
        /// becomes 0 on the way in, and the returned Index gets 1 added, so a library index of 0
        /// comes back as 1. Carriage returns are stripped, so CRLF-separated definitions arrive
        /// with bare line feeds.
        /// </summary>
        public string SelectAction(int ownerHwnd, string definition, out string resultCaption, out int resultIndex, string description = "", string caption = "", int defaultIndex = 1)
        {
            try
            {
                SendKeys.Flush();
                // A null definition throws here and is answered with the not-selected result.
                var result = OptionDialog.Show(new IntPtr(ownerHwnd), definition.Replace("\r", string.Empty), description, caption, defaultIndex - 1);
                resultCaption = result.Caption;
                resultIndex = result.Index + 1;
                return result.Value;
            }
            catch (Exception)
            {
                // Any failure reports OptionDialog.NotSelectedOrCanceledResult, with its index
                // shifted to one-based like a normal result.
                resultCaption = OptionDialog.NotSelectedOrCanceledResult.Caption;
                resultIndex = OptionDialog.NotSelectedOrCanceledResult.Index + 1;
                return OptionDialog.NotSelectedOrCanceledResult.Value;
            }
        }

        /// <summary>
        /// The VB6 icon is cast straight to MessageBoxImage, relying on the shared numeric values.
        /// buttonsDefinition is passed through unchanged in the library's text format.
        /// </summary>
        public CustomMessageDialogResult ShowCustomMessage(int ownerHwnd, string message, string header = null, string buttonsDefinition = "1;OK;default;cancel", Vb6MsgBoxIcon icon = Vb6MsgBoxIcon.None, int defaultIndex = 0, string caption = null, bool isVisibleNoMoreBox = false)
        {
            SendKeys.Flush();
            CustomMessageDialogResult result = null;
            SelroLor.Wpf.Dialogs.CustomMessageDialogResult dialogResult = CustomMessageDialog.InvalidResult;
            try
            {
                var ownerHandle = ownerHwnd == 0 ? IntPtr.Zero : new IntPtr(ownerHwnd);
                dialogResult = CustomMessageDialog.Show(ownerHandle, message, header, buttonsDefinition, (MessageBoxImage)icon, defaultIndex, caption, isVisibleNoMoreBox);
                result = new CustomMessageDialogResult(dialogResult.Value, dialogResult.Caption, dialogResult.Index, dialogResult.NoMoreValue);
            }
            catch (Exception)
            {
                // On failure, the invalid result is used, so a result object is returned either
                // way.
                dialogResult = CustomMessageDialog.InvalidResult;
            }

            // Wraps the library result in this assembly's COM-visible subclass.
            result = new CustomMessageDialogResult(dialogResult.Value, dialogResult.Caption, dialogResult.Index, dialogResult.NoMoreValue);
            return result;
        }

        /// <summary>
        /// Works like ShowCustomMessage, but builds the definition and default index from a VB6
        /// button set and default result. For example, YesNoCancel with Cancel gives the
        /// three-button set and index 2.
        /// </summary>
        public CustomMessageDialogResult ShowMessage(int ownerHwnd, string message, string header = null, Vb6MsgBoxButton buttons = Vb6MsgBoxButton.OkOnly, Vb6MsgBoxIcon icon = Vb6MsgBoxIcon.None, Vb6MsgBoxResult defaultResult = Vb6MsgBoxResult.Ok, string caption = null, bool isVisibleNoMoreBox = false)
        {
            SendKeys.Flush();
            CustomMessageDialogResult result = null;
            SelroLor.Wpf.Dialogs.CustomMessageDialogResult dialogResult = CustomMessageDialog.InvalidResult;
            try
            {
                string buttonsDefinition = GetVb6MsgBoxButtonsDefinition(buttons);
                int defaultIndex = GetDefaultIndex(buttons, defaultResult);
                var ownerHandle = ownerHwnd == 0 ? IntPtr.Zero : new IntPtr(ownerHwnd);
                dialogResult = CustomMessageDialog.Show(ownerHandle, message, header, buttonsDefinition, (MessageBoxImage)icon, defaultIndex, caption, isVisibleNoMoreBox);
            }
            catch (Exception)
            {
                // Any exception, including one from building the definition, yields the invalid
                // result rather than an error.
                dialogResult = CustomMessageDialog.InvalidResult;
            }

            result = new CustomMessageDialogResult(dialogResult.Value, dialogResult.Caption, dialogResult.Index, dialogResult.NoMoreValue);
            return result;
        }
    }
}
