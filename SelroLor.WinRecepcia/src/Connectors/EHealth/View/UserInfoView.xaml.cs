/*
 * Code-behind of a WPF user control that only loads its XAML in the constructor and sets no data
 * context itself.
 */
using SelroLor.WinRecepcia.Connectors.EHealth.ViewModel;
using SelroLor.Wpf.Fx.Mvvm;
using System.Windows;
using System.Windows.Controls;

namespace SelroLor.WinRecepcia.Connectors.EHealth.View
{
    /// <summary>
    /// Interaction logic for UserInfoView.xaml
    /// </summary>
    public partial class UserInfoView : UserControl
    {
        public UserInfoView()
        {
            InitializeComponent();
        }
    }
}
