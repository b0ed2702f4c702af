using System.Windows;
using System.Windows.Input;
using System.Windows.Controls.Primitives;

namespace SelroLor.Wpf.Fx
{
    /// <summary>
    /// Attached property: setting it to true on a Popup lets the popup's content take keyboard
    /// focus.
    /// </summary>
    public class PopupAllowKeyboardInput
    {
        public static readonly DependencyProperty IsEnabledProperty =
            DependencyProperty.RegisterAttached("IsEnabled", typeof(bool), typeof(PopupAllowKeyboardInput),
                new PropertyMetadata(false, IsEnabledChanged));

        public static bool GetIsEnabled(DependencyObject d)
        {
            return (bool)(d.GetValue(IsEnabledProperty));
        }

        public static void SetIsEnabled(DependencyObject d, bool value)
        {
            d.SetValue(IsEnabledProperty, value);
        }

        private static void IsEnabledChanged(DependencyObject sender, DependencyPropertyChangedEventArgs ea)
        {
            // The cast throws if the property is set on anything other than a Popup.
            EnableKeyboardInput((Popup)sender, (bool)ea.NewValue);
        }

        private static void EnableKeyboardInput(Popup popup, bool enable)
        {
            // Setting the value back to false removes none of the handlers, and each change to
            // true adds another set.
            if (enable)
            {
                IInputElement element = null;

                // Enable keyboard input for the popup. Input will end up in
                // the TextBox which has keyboard focus when the popup is open.
                popup.Loaded += (sender, args) =>
                {
                    // The content must be focusable, or the Keyboard.Focus call below does
                    // nothing.
                    popup.Child.Focusable = true;

                    popup.Child.IsVisibleChanged += (o, ea) =>
                    {
                        if (!popup.Child.IsVisible) return;

                        // The element focused before the popup showed is kept so that the Closed
                        // handler can restore focus to it.
                        element = Keyboard.FocusedElement;
                        Keyboard.Focus(popup.Child);
                    };
                };

                // Remember focus when the popup is open and
                // restore it when it closes.
                popup.Closed += (sender, args) => Keyboard.Focus(element);
            }
        }
    }



}
