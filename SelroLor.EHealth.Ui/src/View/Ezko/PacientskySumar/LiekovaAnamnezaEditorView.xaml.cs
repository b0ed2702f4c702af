/*
 * Code-behind for an editor user control whose constructor only loads its XAML layout, nothing
 * more.
 */
using System.Windows.Controls;

namespace SelroLor.EHealth.Ui.View.Ezko.PacientskySumar
{
    /// <summary>
    /// Interaction logic for LiekovaAnamnezaEditorView.xaml
    /// </summary>
    public partial class LiekovaAnamnezaEditorView : UserControl
    {
        public LiekovaAnamnezaEditorView()
        {
            InitializeComponent();
        }
    }
}
