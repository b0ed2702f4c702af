using System.Windows.Controls;

namespace SelroLor.Wpf.ActionPointStuff.View {
    /// <summary>
    /// Interaction logic for QuickActionsGridView.xaml
    /// </summary>
    public partial class QuickActionsGridView : ListView {

        /// <summary>
        /// Layout and bindings come only from the XAML.
        /// </summary>
        public QuickActionsGridView() {
            InitializeComponent();
        }
    }
}
