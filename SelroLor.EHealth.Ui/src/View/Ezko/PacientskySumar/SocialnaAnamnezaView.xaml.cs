/*
 * WPF UserControl code-behind; the only step is loading its XAML layout when an instance is
 * created.
 */
namespace SelroLor.EHealth.Ui.View.Ezko.PacientskySumar
{
    using System.Windows;
    using System.Windows.Controls;
    using ViewModel.Ezko.PacientskySumar;

    /// <summary>
    /// Interaction logic for SocialnaAnamnezaView.xaml
    /// </summary>
    public partial class SocialnaAnamnezaView : UserControl
    {
        #region Constructors


        public SocialnaAnamnezaView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
