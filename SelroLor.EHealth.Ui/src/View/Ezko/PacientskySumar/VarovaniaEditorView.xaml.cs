/*
 * Code-behind for a WPF UserControl.
 */
namespace SelroLor.EHealth.Ui.View.Ezko.PacientskySumar
{
    using System.Windows;
    using System.Windows.Controls;
    using ViewModel.Ezko.PacientskySumar;

    /// <summary>
    /// Interaction logic for VarovaniaEditorView.xaml
    /// </summary>
    public partial class VarovaniaEditorView : UserControl
    {
        #region Constructors


        public VarovaniaEditorView()
        {
            // Loads the XAML-declared elements; any code added to this constructor should come
            // after it.
            InitializeComponent();
        }

        #endregion
    }
}
