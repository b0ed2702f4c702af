/*
 * Code-behind for a single quick action control; the constructor only loads its XAML.
 */
using System;
using System.Windows.Controls;
using NLog;
using Action = System.Action;

namespace SelroLor.Wpf.ActionPointStuff.View {
    /// <summary>
    /// Interaction logic for QuickActionControl.xaml
    /// </summary>
    public partial class QuickActionControl : UserControl {
        public QuickActionControl() {
            InitializeComponent();
        }
    }
}
