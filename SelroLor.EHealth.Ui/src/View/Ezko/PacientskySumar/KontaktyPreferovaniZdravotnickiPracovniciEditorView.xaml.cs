/*
 * Code-behind for an editor user control; all it does is load its XAML layout in the constructor,
 * with no other logic here.
 */
using System.Windows.Controls;


namespace SelroLor.EHealth.Ui.View.Ezko.PacientskySumar
{
    /// <summary>
    /// Interaction logic for KontaktyPreferovaniZdravotnickiPracovniciEditorView.xaml
    /// </summary>
    public partial class KontaktyPreferovaniZdravotnickiPracovniciEditorView : UserControl
    {
        public KontaktyPreferovaniZdravotnickiPracovniciEditorView()
        {
            InitializeComponent();
        }
    }
}
