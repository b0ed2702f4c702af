/*
 * Stops the attached element from acting on mouse-wheel input itself and passes the wheel on to
 * its ancestors, so an enclosing scroll container still scrolls.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Interactivity;

namespace LekarOnlineRest
{
    public sealed class IgnoreMouseWheelBehavior : Behavior<UIElement>
    {
        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.PreviewMouseWheel += AssociatedObjectPreviewMouseWheel;
        }

        protected override void OnDetaching()
        {
            AssociatedObject.PreviewMouseWheel -= AssociatedObjectPreviewMouseWheel;
            base.OnDetaching();
        }
        private void AssociatedObjectPreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Marking the preview event handled stops the element's own wheel handling. The copy,
            // raised as a bubbling MouseWheel event from the same element, then reaches the
            // parents with the original delta.
            e.Handled = true;
            var eventArg = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta) { RoutedEvent = UIElement.MouseWheelEvent };
            AssociatedObject.RaiseEvent(eventArg);
        }
    }
}
