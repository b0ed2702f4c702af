/*
 * Code-behind for a WPF UserControl with no state or handlers.
 */
namespace SelroLor.EHealth.Ui.View.Ezko.PacientskySumar
{
    using System.Windows;
    using System.Windows.Controls;
    using ViewModel.Ezko.PacientskySumar;

    /// <summary>
    /// Interaction logic for OsobnaAnamnezaChirurgickeVykonyEditorView.xaml
    /// </summary>
    public partial class OsobnaAnamnezaChirurgickeVykonyEditorView : UserControl
    {
        #region Constructors


        public OsobnaAnamnezaChirurgickeVykonyEditorView()
        {
            // Loads and connects the XAML-declared elements; without this call the control would
            // show no content.
            InitializeComponent();
        }

        #endregion
    }
}
