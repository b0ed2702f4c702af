/*
 * A ListView that runs the selected item's action command when the left mouse button is released,
 * except when the release lands on a dismiss or expand button.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SelroLor.Wpf.ActionPointStuff.ViewModel;

namespace SelroLor.Wpf.ActionPointStuff.View {
    /// <summary>
    /// Interaction logic for NotificationListView.xaml
    /// </summary>
    public partial class NotificationListView : ListView {

        public NotificationListView() {
            InitializeComponent();
        }

        private void MainGrid_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            // With nothing selected there is no item to act on, so the release is ignored.
            if (this.SelectedItem == null)
                return;

            // Checks OriginalSource, the innermost element hit, by name, so these two buttons keep
            // their own click behaviour instead of running the item's action.
            if ((e.OriginalSource is Button && ((Button)e.OriginalSource).Name == "DismissButton") ||
                (e.OriginalSource is System.Windows.Controls.Primitives.ToggleButton && ((System.Windows.Controls.Primitives.ToggleButton)e.OriginalSource).Name == "ExpandButton") ) {
                return;
            }

            var itemvm = (ItemViewModel)this.SelectedItem;
            // Handled is set only when the command actually runs.
            if (itemvm != null && itemvm.RunActionCommand.CanExecute(this.SelectedItem)) {
                itemvm.RunActionCommand.Execute(itemvm);
                e.Handled = true;
                return;
            }
        }
    }
}
