/*
 * Code-behind for a user control whose constructor only loads its XAML layout, with no other
 * logic.
 */
using System.Windows;
using System.Windows.Controls;

namespace SelroLor.EHealth.Ui.View.Ezko.PacientskySumar
{
    /// <summary>
    /// Interaction logic for RecordStateView.xaml
    /// </summary>
    public partial class RecordStateView : UserControl
    {
        public RecordStateView()
        {
            InitializeComponent();
        }
    }
}
