/*
 * WPF UserControl code-behind whose sole member is the constructor, which loads the layout and
 * bindings declared in the matching XAML file.
 */
namespace SelroLor.EHealth.Ui.View.Ezko.PacientskySumar
{
    using System.Windows;
    using System.Windows.Controls;
    using ViewModel.Ezko.PacientskySumar;

    /// <summary>
    /// Interaction logic for VysledkyVysetreniDiagnostickeTestyView.xaml
    /// </summary>
    public partial class VysledkyVysetreniDiagnostickeTestyView : UserControl
    {
        #region Constructors


        public VysledkyVysetreniDiagnostickeTestyView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
