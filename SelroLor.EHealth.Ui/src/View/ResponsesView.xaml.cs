using System.Windows;
using System.Windows.Controls;

namespace SelroLor.EHealth.Ui.View
{
    /// <summary>
    /// Interaction logic for ResponsesView.xaml
    /// </summary>
    public partial class ResponsesView : UserControl
    {
        public ResponsesView()
        {
            // Code-behind only loads the XAML; content comes from bindings.
            InitializeComponent();
        }
    }
}
