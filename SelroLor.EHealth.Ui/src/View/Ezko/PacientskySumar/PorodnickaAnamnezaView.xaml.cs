/*
 * WPF UserControl code-behind whose single constructor loads its XAML.
 */
namespace SelroLor.EHealth.Ui.View.Ezko.PacientskySumar
{
    using System.Windows;
    using System.Windows.Controls;
    using ViewModel.Ezko.PacientskySumar;

    /// <summary>
    /// Interaction logic for PorodnickaAnamnezaView.xaml
    /// </summary>
    public partial class PorodnickaAnamnezaView : UserControl
    {
        #region Constructors


        public PorodnickaAnamnezaView()
        {
            // Without this call the control would have no content.
            InitializeComponent();
        }

        #endregion
    }
}
