/*
 * Builds a short text description of whichever element currently has keyboard focus, for tracing
 * focus while debugging. A FrameworkElement or FrameworkContentElement is identified by its Name,
 * or by its type name when Name is empty.
 */
using System.Windows;
using System.Windows.Input;

namespace SelroLor.Wpf.Fx
{
    public static class DebugTools
    {
        public static string CheckKeyboardFocus()
        {
            // Get the element with keyboard focus.
            var elementWithFocus = Keyboard.FocusedElement;

            if (elementWithFocus == null) return "NO FOCUS";

            if (elementWithFocus is FrameworkElement element)
            {
                // Type.ToString gives the namespace-qualified name, for example
                // System.Windows.Controls.TextBox.
                var name = !string.IsNullOrEmpty(element.Name) ? element.Name : element.GetType().ToString();
                return $"FrameworkElement [{name}]";
            }

            if (elementWithFocus is FrameworkContentElement contentElement)
            {
                var name = !string.IsNullOrEmpty(contentElement.Name) ? contentElement.Name : contentElement.GetType().ToString();
                return $"FrameworkContentElement [{name}]";
            }

            return $"Element of type [{elementWithFocus.GetType()}] has focus";
        }
    }
}
