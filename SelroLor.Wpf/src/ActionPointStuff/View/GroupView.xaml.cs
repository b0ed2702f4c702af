/*
 * Code-behind for a group header control: releasing the left mouse button anywhere in its grid
 * runs the group's action command, except on the dismiss button. The group's view model is read
 * from the Name of the CollectionViewGroup that WPF grouping supplies as this control's
 * DataContext.
 */
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using SelroLor.Wpf.ActionPointStuff.ViewModel;
using CollectionViewGroup = System.Windows.Data.CollectionViewGroup;

namespace SelroLor.Wpf.ActionPointStuff.View {
    /// <summary>
    /// Interaction logic for GroupView.xaml
    /// </summary>
    public partial class GroupView : UserControl {

        public GroupView() {
            InitializeComponent();
        }

        /// <summary>
        /// Handles the tunnelling preview event, so it runs before the children's bubbling
        /// handlers, and marking it handled also stops the bubbling MouseLeftButtonUp.
        /// </summary>
        private void GroupGrid_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            if (e.Source is Button && ((Button)e.Source).Name == nameof(DismissButton))
                return;
            if (this.DataContext == null) {
                Debug.Print("GroupGrid_PreviewMouseLeftButtonUp: Prazdny DataContext.");
                return;
            }
            if (!(this.DataContext is CollectionViewGroup))
                Debug.Print($"PreviewMouseLeftButtonUp: DataContext nie je typu CollectionViewGroup. ({this.DataContext.GetType()})");

            var cvg = (CollectionViewGroup)this.DataContext;
            if (cvg != null && cvg.Name is GroupViewModel) {
                var gvm = (GroupViewModel)cvg.Name;
                // Checking CanExecute first means a disabled command leaves the event unhandled
                // for other handlers.
                if (gvm != null && gvm.RunActionCommand.CanExecute(gvm)) {
                    gvm.RunActionCommand.Execute(gvm);
                    e.Handled = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Starts at the parent, not at v itself, and walks up the visual tree until it finds a
        /// ListView; returns null when it reaches the root without one.
        /// </summary>
        private ListView GetListView(Visual v)  {
            while (v != null) {
                v = VisualTreeHelper.GetParent(v) as Visual;
                if (v is ListView)
                    break;
            }
            return v as ListView;
        }
    }
}
