/*
 * Code-behind for an editor user control; the constructor only loads its XAML layout and holds no
 * other logic.
 */
using System.Windows;
using System.Windows.Controls;

namespace SelroLor.EHealth.Ui.View
{
    /// <summary>
    /// Interaction logic for RequestsManagerEditorView.xaml
    /// </summary>
    public partial class RequestsManagerEditorView : UserControl
    {
        public RequestsManagerEditorView()
        {
            InitializeComponent();
        }
    }
}
