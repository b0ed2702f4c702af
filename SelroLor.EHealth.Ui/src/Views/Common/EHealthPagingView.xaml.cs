/*
 * Code-behind for the EHealthPagingView user control; the constructor only loads its XAML-defined
 * content via InitializeComponent.
 */
using System.Windows.Controls;

namespace SelroLor.EHealth.Ui.Views.Common
{
    ///  <summary>
    /// Interaction logic for EHealthPagingView.xaml
    /// </summary>
    public sealed partial class EHealthPagingView : UserControl
    {
        public EHealthPagingView()
        {
            InitializeComponent();
        }
    }
}
