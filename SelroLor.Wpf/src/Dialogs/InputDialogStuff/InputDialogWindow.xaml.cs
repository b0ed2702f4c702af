/*
 * Dialog window whose result is driven by its view model through the global Messenger. It
 * registers for DialogResultMessage when constructed and unregisters when unloaded. PasswordBox
 * edits are copied by hand into the matching field's Value.
 */
using System.Windows;

using GalaSoft.MvvmLight.Messaging;


namespace SelroLor.Wpf.Dialogs.InputDialogStuff
{
    /// <summary>
    /// Interaction logic for InputDialogWindow.xaml
    /// </summary>
    public partial class InputDialogWindow : Window
    {
        private InputDialogViewModel Vm => (InputDialogViewModel)this.DataContext;

        public InputDialogWindow()
        {
            InitializeComponent();

            Messenger.Default.Register<DialogResultMessage>(this, OnDialogResultMessageReceived);
        }

        private void OnDialogResultMessageReceived(DialogResultMessage message)
        {
            // Messenger.Default is shared by every registered window, so only a message sent by
            // this window's own view model may set DialogResult; assigning it closes a window
            // shown with ShowDialog.
            if (message.Source == this.DataContext)
                DialogResult = message.DialogResult;
        }

        /// <summary>
        /// PasswordBox.Password cannot be bound, so the typed password is copied to the field's
        /// view model here.
        /// </summary>
        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            if (sender is System.Windows.Controls.PasswordBox passwordBox && passwordBox.DataContext is InputItemViewModel input)
                input.Value = passwordBox.Password;
        }

        private void Window_Unloaded(object sender, RoutedEventArgs e)
        {
            // Unregistering here removes the messenger's reference to this window, so a closed
            // dialog no longer reacts to result messages.
            Messenger.Default.Unregister(this);
        }
    }
}
