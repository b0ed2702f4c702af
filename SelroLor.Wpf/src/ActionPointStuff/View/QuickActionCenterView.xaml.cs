/*
 * Code-behind for a quick action center control; the constructor only loads its XAML.
 */
using System.Windows.Controls;

namespace SelroLor.Wpf.ActionPointStuff.View {
    /// <summary>
    /// Interaction logic for QuickActionCenterView.xaml
    /// </summary>
    using IconKey = FluentIcons.Common.Symbol;

    public partial class QuickActionCenterView : UserControl {
        public QuickActionCenterView() {
            InitializeComponent();
        }

    }
}
