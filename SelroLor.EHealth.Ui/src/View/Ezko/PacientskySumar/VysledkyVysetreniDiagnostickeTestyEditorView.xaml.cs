/*
 * Code-behind for a WPF UserControl; its content lives in XAML.
 */
namespace SelroLor.EHealth.Ui.View.Ezko.PacientskySumar
{
    using System.Windows;
    using System.Windows.Controls;
    using ViewModel.Ezko.PacientskySumar;

    /// <summary>
    /// Interaction logic for VysledkyVysetreniDiagnostickeTestyEditorView.xaml
    /// </summary>
    public partial class VysledkyVysetreniDiagnostickeTestyEditorView : UserControl
    {
        #region Constructors


        public VysledkyVysetreniDiagnostickeTestyEditorView()
        {
            // Instantiates the elements declared in XAML so named controls can be accessed after
            // this line.
            InitializeComponent();
        }

        #endregion
    }
}
