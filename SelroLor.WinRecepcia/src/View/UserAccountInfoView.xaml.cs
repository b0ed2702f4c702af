/*
 * Code-behind for the user account view: it writes keyboard-focus debug text into a text block
 * that starts hidden, closes a popup when a routed command arrives from it, and opens the user
 * button's context menu just below the button on a normal click.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;
using SelroLor.Wpf.Fx;

namespace SelroLor.WinRecepcia.View
{
    public partial class UserAccountInfoView
    {
        public UserAccountInfoView()
        {
            InitializeComponent();

            // The block is collapsed but still updated on every keyboard focus change, so showing
            // it is enough to see the debug output.
            this.WhoHasFocusTextBlock.Visibility = Visibility.Collapsed;
        }

        private void UserControl_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            this.WhoHasFocusTextBlock.Text = DebugTools.CheckKeyboardFocus();
        }

        private void ClosePopup(object sender, ExecutedRoutedEventArgs e)
        {
            // Only a Popup sender is handled; marking the event handled keeps the command from
            // routing further once the popup is closed.
            Popup p = sender as Popup;
            if (p != null)
            {
                System.Diagnostics.Debug.WriteLine("ClosePopup");

                e.Handled = true;

                p.IsOpen = false;
            }
        }

        private void UserButton_Click(object sender, RoutedEventArgs e)
        {
            // The menu is anchored to the button and opened here, so a normal click shows it below
            // the button.
            this.UserButton.ContextMenu.PlacementTarget = this.UserButton;
            this.UserButton.ContextMenu.Placement = PlacementMode.Bottom;
            this.UserButton.ContextMenu.IsOpen = true;
        }
    }
}
