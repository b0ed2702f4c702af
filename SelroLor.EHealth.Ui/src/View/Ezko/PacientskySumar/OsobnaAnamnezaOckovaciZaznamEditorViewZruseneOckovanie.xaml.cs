/*
 * Code-behind for a WPF UserControl with no fields, properties or handlers.
 */
namespace SelroLor.EHealth.Ui.View.Ezko.PacientskySumar
{
    using System.Windows;
    using System.Windows.Controls;
    using ViewModel.Ezko.PacientskySumar;

    /// <summary>
    /// Interaction logic for OsobnaAnamnezaOckovaciZaznamEditorViewZruseneOckovanie.xaml
    /// </summary>
    public partial class OsobnaAnamnezaOckovaciZaznamEditorViewZruseneOckovanie : UserControl
    {
        #region Constructors


        public OsobnaAnamnezaOckovaciZaznamEditorViewZruseneOckovanie()
        {
            // Keep this as the first step of the constructor so the XAML-declared elements exist
            // before any added code uses them.
            InitializeComponent();
        }

        #endregion
    }
}
