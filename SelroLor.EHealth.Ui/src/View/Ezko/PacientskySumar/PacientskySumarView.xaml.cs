/*
 * Code-behind for a WPF user control whose constructor only loads the control's XAML layout
 * through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace SelroLor.EHealth.Ui.View.Ezko.PacientskySumar
{
    /// <summary>
    /// Interaction logic for PacientskySumarView.xaml
    /// </summary>
    public partial class PacientskySumarView : UserControl
    {
        public PacientskySumarView()
        {
            InitializeComponent();
        }
    }
}
