using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace SelroLor.Wpf.Controls
{
    public static class Extensions
    {
        /// <summary>
        /// Walks up through content elements, which VisualTreeHelper cannot handle, and falls back
        /// to the visual tree for the rest.
        /// </summary>
        public static DependencyObject GetParent(DependencyObject obj)
        {
            if (obj == null) return null;
            ContentElement ce = obj as ContentElement;
            if (ce != null)
            {
                DependencyObject parent = ContentOperations.GetParent(ce);
                if (parent != null) return parent;
                FrameworkContentElement fce = ce as FrameworkContentElement;
                return fce != null ? fce.Parent : null;
            }
            return VisualTreeHelper.GetParent(obj);
        }

        /// <summary>
        /// Returns the object itself if it matches; null if no ancestor matches.
        /// </summary>
        public static T FindAncestorOrSelf<T>(DependencyObject obj) where T : DependencyObject
        {
            while (obj != null)
            {
                if (obj is T)
                    return (T)obj;
                obj = GetParent(obj);
            }
            return default(T);
        }

        /// <summary>
        /// Swallows the wheel event and raises a fresh one on the sender's parent so it bubbles up, e.g. to
        /// an outer scroll viewer, instead of being consumed.
        /// </summary>
        public static void RaiseMouseWheelToParent(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            e.Handled = true;
            var mouseEventArgs = new System.Windows.Input.MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);
            mouseEventArgs.RoutedEvent = UIElement.MouseWheelEvent;
            mouseEventArgs.Source = sender;
            var parent = FindAncestorOrSelf<UIElement>(GetParent(sender as DependencyObject));
            parent?.RaiseEvent(mouseEventArgs);
        }

        /// <summary>
        /// Selects and sets the focus to the item in the ListBox with the given index.
        /// Very useful in WPF for setting the initial item and focus for tab navigation.
        /// </summary>
        /// <param name="listBox"></param>
        /// <param name="rowIndex"></param>
        /// <param name="useCurrentSelection"></param>
        public static void SelectAndFocusItemByRowIndex(this ListBox listBox, int? rowIndex = null, bool useCurrentSelection = false)
        {
            // An out-of-range rowIndex still throws from Items.
            if (!listBox.HasItems)
                return;

            object item;
            if (!useCurrentSelection || listBox.SelectedItems.Count == 0)
            {
                if (rowIndex == null)
                    rowIndex = 0;

                // In Extended mode assigning SelectedItem would keep earlier selections, so they
                // are cleared first.
                if (listBox.SelectionMode == SelectionMode.Extended)
                    listBox.SelectedItems.Clear();

                // Set new SelectedItem
                item = listBox.Items[rowIndex.Value];
                listBox.SelectedItem = item;
            }
            else
            {
                // Set rownindex via SelectedItem
                item = listBox.SelectedItem;
                rowIndex = listBox.SelectedIndex;
            }

            var listBoxItem = listBox.ItemContainerGenerator.ContainerFromIndex(rowIndex.Value) as ListBoxItem;
            // With virtualization an off-screen row has no container yet; scrolling it into view
            // may create one.
            if (listBoxItem == null)
            {
                listBox.ScrollIntoView(item);
                listBoxItem = listBox.ItemContainerGenerator.ContainerFromIndex(rowIndex.Value) as ListBoxItem;
            }

            // Focus is skipped when no container exists even after scrolling.
            listBoxItem?.Focus();
        }
    }
}
