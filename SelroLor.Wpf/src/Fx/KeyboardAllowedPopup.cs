/*
 * Popup that keeps keyboard focus inside its content. It moves focus into the child when it opens,
 * and pulls focus back whenever focus leaves while the popup is still open.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls.Primitives;

namespace SelroLor.Wpf.Fx
{
    public class KeyboardAllowedPopup : Popup
    {
        protected override void OnOpened(System.EventArgs e)
        {
            base.OnOpened(e);
            Child.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
        }

        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnLostKeyboardFocus(e);
            if (this.IsKeyboardFocusWithin) return;

            if (IsOpen) Child.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
        }
    }
}
