/*
 * Code-behind for an editor user control; the constructor only loads the XAML layout and adds no
 * behaviour of its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace SelroLor.EHealth.Ui.View.Ezko.PacientskySumar
{
    /// <summary>
    /// Interaction logic for KontaktyKontaktneOsobyEditorView.xaml
    /// </summary>
    public partial class KontaktyKontaktneOsobyEditorView : UserControl
    {
        public KontaktyKontaktneOsobyEditorView()
        {
            InitializeComponent();
        }
    }
}
