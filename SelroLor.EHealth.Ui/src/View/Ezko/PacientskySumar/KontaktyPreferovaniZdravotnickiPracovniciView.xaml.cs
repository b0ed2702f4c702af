/*
 * WPF UserControl code-behind with no behaviour of its own.
 */
namespace SelroLor.EHealth.Ui.View.Ezko.PacientskySumar
{
    using System.Windows;
    using System.Windows.Controls;
    using ViewModel.Ezko.PacientskySumar;

    /// <summary>
    /// Interaction logic for KontaktyPreferovaniZdravotnickiPracovniciView.xaml
    /// </summary>
    public partial class KontaktyPreferovaniZdravotnickiPracovniciView : UserControl
    {
        #region Constructors


        public KontaktyPreferovaniZdravotnickiPracovniciView()
        {
            // InitializeComponent creates the elements declared in XAML, so it must run before
            // anything reads named controls.
            InitializeComponent();
        }

        #endregion
    }
}
