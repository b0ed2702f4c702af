using System.Windows;

namespace SelroLor.Wpf.Dialogs
{
    /// <summary>
    /// MessageBox-style calls (MessageBoxButton, MessageBoxResult) shown through CustomMessageDialog
    /// with the classic result codes as button values.
    /// </summary>
    public static class MessageDialog
    {
        public static MessageBoxResult Show(Window owner, string message, string header = null,
                                            MessageBoxButton buttons = MessageBoxButton.OK,
                                            MessageBoxImage image = MessageBoxImage.None,
                                            MessageBoxResult defaultResult = MessageBoxResult.OK,
                                            string caption = null)
        {
            var customResult = CustomMessageDialog.Show(owner, message, header,
                                                        GetButtonsDefinition(buttons), image,
                                                        GetDefaultIndex(buttons, defaultResult),
                                                        caption, false);
            return GetMessageBoxResult(customResult);
        }

        /// <summary>
        /// The button value is the MessageBoxResult number; a canceled or invalid result (no
        /// value) becomes None.
        /// </summary>
        private static MessageBoxResult GetMessageBoxResult(CustomMessageDialogResult customResult)
        {
            return int.TryParse(customResult?.Value, out int value)
                       ? (MessageBoxResult)value
                       : MessageBoxResult.None;
        }

        /// <summary>
        /// Zero-based position of the default result in the order of GetButtonsDefinition; a
        /// default that is not in the set selects the first button.
        /// </summary>
        private static int GetDefaultIndex(MessageBoxButton buttons, MessageBoxResult defaultResult)
        {
            switch (buttons)
            {
                case MessageBoxButton.OKCancel:
                    return defaultResult == MessageBoxResult.Cancel ? 1 : 0;
                case MessageBoxButton.YesNoCancel:
                    return defaultResult == MessageBoxResult.Cancel ? 2 : defaultResult == MessageBoxResult.No ? 1 : 0;
                case MessageBoxButton.YesNo:
                    return defaultResult == MessageBoxResult.No ? 1 : 0;
                default:
                    return 0;
            }
        }

        private static string GetButtonsDefinition(MessageBoxButton buttons)
        {
            switch (buttons)
            {
                case MessageBoxButton.OKCancel:
                    return CustomMessageDialog.ButtonsOkCancel;
                case MessageBoxButton.YesNoCancel:
                    return CustomMessageDialog.ButtonsYesNoCancel;
                case MessageBoxButton.YesNo:
                    return CustomMessageDialog.ButtonsYesNo;
                default:
                    return CustomMessageDialog.ButtonsOk;
            }
        }
    }
}
