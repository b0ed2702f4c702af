/*
 * Code-behind for a WPF UserControl; its only logic is the constructor, which loads the layout
 * declared in the matching XAML file.
 */
namespace SelroLor.EHealth.Ui.View.Ezko.PacientskySumar
{
    using System.Windows;
    using System.Windows.Controls;
    using ViewModel.Ezko.PacientskySumar;

    /// <summary>
    /// Interaction logic for KontaktyPacientView.xaml
    /// </summary>
    public partial class KontaktyPacientView : UserControl
    {
        #region Constructors


        public KontaktyPacientView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
