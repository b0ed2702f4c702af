/*
 * WPF UserControl code-behind whose constructor only loads its XAML layout, with no event handlers
 * or state kept here.
 */
namespace SelroLor.EHealth.Ui.View.Ezko.PacientskySumar
{
    using System.Windows;
    using System.Windows.Controls;
    using ViewModel.Ezko.PacientskySumar;

    /// <summary>
    /// Interaction logic for KontaktyView.xaml
    /// </summary>
    public partial class KontaktyView : UserControl
    {
        #region Constructors


        public KontaktyView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
