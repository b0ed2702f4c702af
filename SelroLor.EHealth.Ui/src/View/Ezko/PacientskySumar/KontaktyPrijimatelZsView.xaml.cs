/*
 * Code-behind for a WPF UserControl whose content and bindings are all declared in XAML; the
 * constructor just loads that markup.
 */
namespace SelroLor.EHealth.Ui.View.Ezko.PacientskySumar
{
    using System.Windows;
    using System.Windows.Controls;
    using ViewModel.Ezko.PacientskySumar;

    /// <summary>
    /// Interaction logic for KontaktyPrijimatelZsView.xaml
    /// </summary>
    public partial class KontaktyPrijimatelZsView : UserControl
    {
        #region Constructors


        public KontaktyPrijimatelZsView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
