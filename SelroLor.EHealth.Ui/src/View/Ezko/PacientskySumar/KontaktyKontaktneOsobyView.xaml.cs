/*
 * Code-behind for a user control whose only work is loading its XAML layout in the constructor.
 */
using System.Windows.Controls;

namespace SelroLor.EHealth.Ui.View.Ezko.PacientskySumar
{
    /// <summary>
    /// Interaction logic for KontaktyKontaktneOsobyView.xaml
    /// </summary>
    public partial class KontaktyKontaktneOsobyView : UserControl
    {
        public KontaktyKontaktneOsobyView()
        {
            InitializeComponent();
        }
    }
}
