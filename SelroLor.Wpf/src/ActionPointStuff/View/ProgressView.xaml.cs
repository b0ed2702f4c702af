using System.Windows.Controls;

namespace SelroLor.Wpf.ActionPointStuff.View {
    /// <summary>
    /// Interaction logic for ProgressView.xaml
    /// </summary>
    public partial class ProgressView : UserControl {
        /// <summary>
        /// Layout and bindings come only from the XAML.
        /// </summary>
        public ProgressView() {
            InitializeComponent();
        }
    }
}
