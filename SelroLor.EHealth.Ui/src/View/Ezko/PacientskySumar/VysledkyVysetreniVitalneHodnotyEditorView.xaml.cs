/*
 * Code-behind for a WPF editor user control; the constructor only builds the visual tree declared
 * in the matching XAML file.
 */
using System.Windows;
using System.Windows.Controls;

namespace SelroLor.EHealth.Ui.View.Ezko.PacientskySumar
{
    /// <summary>
    /// Interaction logic for VysledkyVysetreniVitalneHodnotyEditorView.xaml
    /// </summary>
    public partial class VysledkyVysetreniVitalneHodnotyEditorView : UserControl
    {
        public VysledkyVysetreniVitalneHodnotyEditorView()
        {
            InitializeComponent();
        }
    }
}
