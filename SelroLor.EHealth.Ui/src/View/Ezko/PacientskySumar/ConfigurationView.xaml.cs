/*
 * Code-behind for a WPF user control whose constructor only loads the control's XAML layout
 * through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace SelroLor.EHealth.Ui.View.Ezko.PacientskySumar
{
    /// <summary>
    /// Interaction logic for ConfigurationView.xaml
    /// </summary>
    public partial class ConfigurationView : UserControl
    {
        public ConfigurationView()
        {
            InitializeComponent();
        }
    }
}
