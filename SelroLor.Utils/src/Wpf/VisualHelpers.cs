/*
 * WPF visual-tree helpers: a depth-first search for the first descendant of a given type, and
 * DataGrid extensions that return row or cell containers. When a container has not been generated,
 * as with virtualized items, these helpers scroll it into view and try once more. GetCell relies
 * on GetRow and GetVisualChild.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Controls.Primitives;

namespace SelroLor.Utils.Wpf
{
    public static class VisualHelpers
    {
        /// <summary>
        /// Searches in pre-order: children are checked in index order, and each child's whole
        /// subtree is searched before its next sibling. The parent itself is not tested, and the
        /// method returns null if nothing matches or the parent has no children.
        /// </summary>
        public static T GetVisualChild<T>(DependencyObject parent) where T : Visual
        {
            T child = default(T);

            int numVisuals = VisualTreeHelper.GetChildrenCount(parent);

            for (int i = 0; i < numVisuals; i++)
            {
                // A direct cast, so a child that is a DependencyObject but not a Visual throws
                // here.
                var visual = (Visual)VisualTreeHelper.GetChild(parent, i);
                child = visual as T;

                if (child == null)
                {
                    child = GetVisualChild<T>(visual);
                }

                if (child != null)
                {
                    break;
                }
            }

            return child;
        }

        /// <summary>
        /// row indexes dataGrid's items, and column indexes dataGrid.Columns and the row's
        /// generated cells. Returns null if the row or its cells presenter cannot be obtained.
        /// </summary>
        public static DataGridCell GetCell(this DataGrid dataGrid, int row, int column)
        {
            DataGridRow rowContainer = dataGrid.GetRow(row);

            if (rowContainer != null)
            {
                // try to get the cell but it may possibly be virtualized
                DataGridCellsPresenter presenter = GetVisualChild<DataGridCellsPresenter>(rowContainer);

                if (presenter == null)
                {
                    // now try to bring into view and retreive the cell
                    dataGrid.ScrollIntoView(rowContainer, dataGrid.Columns[column]);
                    presenter = GetVisualChild<DataGridCellsPresenter>(rowContainer);
                }

                if (presenter == null)
                    return null;
                else
                {
                    DataGridCell cell = (DataGridCell)presenter.ItemContainerGenerator.ContainerFromIndex(column);

                    if (cell == null)
                    {
                        dataGrid.ScrollIntoView(rowContainer, dataGrid.Columns[column]);
                        cell = (DataGridCell)presenter.ItemContainerGenerator.ContainerFromIndex(column);
                    }
                    return cell;
                }
            }

            return null;
        }

        /// <summary>
        /// ContainerFromIndex returns null for an item without a generated container. index must be
        /// valid for dataGrid.Items, or the retry throws.
        /// </summary>
        public static DataGridRow GetRow(this DataGrid dataGrid, int index)
        {
            DataGridRow row = (DataGridRow)dataGrid.ItemContainerGenerator.ContainerFromIndex(index);

            if (row == null)
            {
                // may be virtualized, bring into view and try again
                dataGrid.ScrollIntoView(dataGrid.Items[index]);
                row = (DataGridRow)dataGrid.ItemContainerGenerator.ContainerFromIndex(index);
            }
            return row;
        }
    }
}
