/*
 * Code-behind for a WPF UserControl that adds nothing beyond the default constructor.
 */
namespace SelroLor.EHealth.Ui.View.Ezko.PacientskySumar
{
    using System.Windows;
    using System.Windows.Controls;
    using ViewModel.Ezko.PacientskySumar;

    /// <summary>
    /// Interaction logic for OsobnaAnamnezaOckovaciZaznamEditorView.xaml
    /// </summary>
    public partial class OsobnaAnamnezaOckovaciZaznamEditorView : UserControl
    {
        #region Constructors


        public OsobnaAnamnezaOckovaciZaznamEditorView()
        {
            // Builds the visual tree described in the XAML before the control is shown.
            InitializeComponent();
        }

        #endregion
    }
}
