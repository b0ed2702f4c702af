/*
 * Code-behind for the bottom bar user control; its constructor only loads the XAML-defined content
 * through InitializeComponent.
 */
using SelroLor.Wpf;
using SelroLor.Wpf.ActionPointStuff.Model;
using SelroLor.WinRecepcia.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace SelroLor.WinRecepcia.View
{
    /// <summary>
    /// Interaction logic for BottomBar.xaml
    /// </summary>
    public partial class BottomBar : UserControl
    {
        public BottomBar()
        {
            InitializeComponent();
        }
    }
}
