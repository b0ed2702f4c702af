/*
 * Scrolls a WPF items control so a given item sits vertically centred in its viewport. It first
 * brings the item into view and forces layout so its container exists, then finds a ScrollViewer
 * by depth-first search and computes the offset in items or in pixels.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace LekarOnlineRest
{
    public static class ItemsControlExtensions
    {
        /// <summary>
        /// Posunie zoznam tak, aby bola položka v strede viditeľnej časti.
        /// </summary>
        public static void ScrollToCenterOfView(this ItemsControl itemsControl, object item)
        {
            // Najprv sa položka posunie do pohľadu, aby mala vytvorený kontajner.
            if (itemsControl is ListBox listBox)
                listBox.ScrollIntoView(item);
            // Without this layout pass the container may not exist yet, ContainerFromItem returns
            // null and the method returns without scrolling.
            itemsControl.UpdateLayout();

            var kontajner = itemsControl.ItemContainerGenerator.ContainerFromItem(item) as FrameworkElement;
            var scrollViewer = NajdiScrollViewer(itemsControl);
            if (kontajner == null || scrollViewer == null)
                return;

            // Pri logickom posúvaní (po položkách) je posun v položkách, inak v pixeloch.
            if (scrollViewer.CanContentScroll)
            {
                int index = itemsControl.ItemContainerGenerator.IndexFromContainer(kontajner);
                // Offset counts items here: index 10 with a 6-item viewport gives 10 - 3 + 0.5 =
                // 7.5, putting the item's centre mid-viewport.
                double posun = index - scrollViewer.ViewportHeight / 2 + 0.5;
                scrollViewer.ScrollToVerticalOffset(posun < 0 ? 0 : posun);
            }
            else
            {
                Point poloha = kontajner.TransformToAncestor(scrollViewer).Transform(new Point(0, 0));
                // Example: offset 100, item top 250, viewport 300, height 20 gives 100 + 250 - 140
                // = 210.
                double posun = scrollViewer.VerticalOffset + poloha.Y - (scrollViewer.ViewportHeight - kontajner.ActualHeight) / 2;
                scrollViewer.ScrollToVerticalOffset(posun < 0 ? 0 : posun);
            }
        }

        /// <summary>
        /// Returns the first viewer found, checking the element itself before its children, or null
        /// when none exists.
        /// </summary>
        private static ScrollViewer NajdiScrollViewer(DependencyObject prvok)
        {
            if (prvok is ScrollViewer scrollViewer)
                return scrollViewer;
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(prvok); i++)
            {
                var najdeny = NajdiScrollViewer(VisualTreeHelper.GetChild(prvok, i));
                if (najdeny != null)
                    return najdeny;
            }
            return null;
        }
    }
}
