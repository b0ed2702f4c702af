/*
 * Code-behind for a WPF editor user control; the constructor only builds the visual tree declared
 * in the matching XAML file.
 */
using System.Windows;
using System.Windows.Controls;

namespace SelroLor.EHealth.Ui.View.Ezko.PacientskySumar
{
    /// <summary>
    /// Interaction logic for OsobnaAnamnezaTerapeutickeOdporucaniaEditorView.xaml
    /// </summary>
    public partial class OsobnaAnamnezaTerapeutickeOdporucaniaEditorView : UserControl
    {
        public OsobnaAnamnezaTerapeutickeOdporucaniaEditorView()
        {
            InitializeComponent();
        }
    }
}
