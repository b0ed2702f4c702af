/*
 * Code-behind for a toast center user control; its constructor only loads the markup and bindings
 * from XAML.
 */
using System.Windows;
using System.Windows.Controls;
using NLog;
using SelroLor.Wpf.ActionPointStuff.ViewModel;
using IconKey = FluentIcons.Common.Symbol;

namespace SelroLor.Wpf.ActionPointStuff.View {
    /// <summary>
    /// Interaction logic for ToastCenterView.xaml
    /// </summary>
    public partial class ToastCenterView : UserControl {

        public ToastCenterView() {
            InitializeComponent();
        }
    }
}
