/*
 * WPF UserControl code-behind with no state or handlers; its constructor loads the XAML layout.
 */
namespace SelroLor.EHealth.Ui.View.Ezko.PacientskySumar
{
    using System.Windows;
    using System.Windows.Controls;
    using ViewModel.Ezko.PacientskySumar;

    /// <summary>
    /// Interaction logic for VarovaniaView.xaml
    /// </summary>
    public partial class VarovaniaView : UserControl
    {
        #region Constructors


        public VarovaniaView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
