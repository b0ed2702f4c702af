/*
 * WPF UserControl code-behind; all layout comes from its XAML, which the constructor loads through
 * InitializeComponent.
 */
namespace SelroLor.EHealth.Ui.View.Ezko.PacientskySumar
{
    using System.Windows;
    using System.Windows.Controls;
    using ViewModel.Ezko.PacientskySumar;

    /// <summary>
    /// Interaction logic for OsobnaAnamnezaChirurgickeVykonyView.xaml
    /// </summary>
    public partial class OsobnaAnamnezaChirurgickeVykonyView : UserControl
    {
        #region Constructors


        public OsobnaAnamnezaChirurgickeVykonyView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
