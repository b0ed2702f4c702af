/*
 * WPF UserControl code-behind with only a constructor, which loads the layout declared in XAML;
 * bindings and content are defined there.
 */
namespace SelroLor.EHealth.Ui.View.Ezko.PacientskySumar
{
    using System.Windows;
    using System.Windows.Controls;
    using ViewModel.Ezko.PacientskySumar;

    /// <summary>
    /// Interaction logic for OsobnaAnamnezaOckovaciZaznamView.xaml
    /// </summary>
    public partial class OsobnaAnamnezaOckovaciZaznamView : UserControl
    {
        #region Constructors


        public OsobnaAnamnezaOckovaciZaznamView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
