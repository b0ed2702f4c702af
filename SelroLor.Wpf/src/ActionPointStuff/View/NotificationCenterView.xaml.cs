/*
 * Code-behind for a notification center user control; its constructor only loads the layout and
 * bindings declared in its XAML.
 */
using System.Windows;
using System.Windows.Controls;
using SelroLor.Wpf.ActionPointStuff.ViewModel;
using IconKey = FluentIcons.Common.Symbol;
using Orientation = System.Windows.Controls.Orientation;
using Point = System.Windows.Point;

namespace SelroLor.Wpf.ActionPointStuff.View {
    public partial class NotificationCenterView : UserControl {

        public NotificationCenterView() {
            InitializeComponent();
        }
    }
}
