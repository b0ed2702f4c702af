/*
 * Code-behind for a WPF UserControl; construction only calls InitializeComponent to load the XAML
 * layout, and the class keeps no state.
 */
namespace SelroLor.EHealth.Ui.View.Ezko.PacientskySumar
{
    using System.Windows;
    using System.Windows.Controls;
    using ViewModel.Ezko.PacientskySumar;

    /// <summary>
    /// Interaction logic for PorodnickaAnamnezaEditorView.xaml
    /// </summary>
    public partial class PorodnickaAnamnezaEditorView : UserControl
    {
        #region Constructors


        public PorodnickaAnamnezaEditorView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
