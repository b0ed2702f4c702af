/*
 * Code-behind for a WPF UserControl containing no logic beyond the constructor, which loads the
 * layout described in the matching XAML file.
 */
namespace SelroLor.EHealth.Ui.View.Ezko.PacientskySumar
{
    using System.Windows;
    using System.Windows.Controls;
    using ViewModel.Ezko.PacientskySumar;

    /// <summary>
    /// Interaction logic for SocialnaAnamnezaEditorView.xaml
    /// </summary>
    public partial class SocialnaAnamnezaEditorView : UserControl
    {
        #region Constructors


        public SocialnaAnamnezaEditorView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
