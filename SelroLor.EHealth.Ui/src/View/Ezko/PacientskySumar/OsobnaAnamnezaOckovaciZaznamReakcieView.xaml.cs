/*
 * Code-behind for a WPF UserControl; the constructor loads the XAML layout and nothing else runs
 * here.
 */
namespace SelroLor.EHealth.Ui.View.Ezko.PacientskySumar
{
    using System.Windows;
    using System.Windows.Controls;
    using ViewModel.Ezko.PacientskySumar;

    /// <summary>
    /// Interaction logic for OsobnaAnamnezaOckovaciZaznamReakcieView.xaml
    /// </summary>
    public partial class OsobnaAnamnezaOckovaciZaznamReakcieView : UserControl
    {
        #region Constructors


        public OsobnaAnamnezaOckovaciZaznamReakcieView()
        {
            // Creates the markup-defined elements and wires any event handlers named in the XAML.
            InitializeComponent();
        }

        #endregion
    }
}
