/*
 * Code-behind for a user control whose only work is loading its XAML layout in the constructor.
 */
using System.Windows;
using System.Windows.Controls;

namespace SelroLor.EHealth.Ui.View
{
    /// <summary>
    /// Interaction logic for RequestsManagerView.xaml
    /// </summary>
    public partial class RequestsManagerView : UserControl
    {
        public RequestsManagerView()
        {
            InitializeComponent();
        }
    }
}
