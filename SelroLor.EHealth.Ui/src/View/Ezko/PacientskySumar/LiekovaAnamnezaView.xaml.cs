/*
 * Code-behind for a user control; the constructor loads its XAML layout and nothing else happens
 * here.
 */
using System.Windows.Controls;

namespace SelroLor.EHealth.Ui.View.Ezko.PacientskySumar
{
    /// <summary>
    /// Interaction logic for LiekovaAnamnezaView.xaml
    /// </summary>
    public partial class LiekovaAnamnezaView : UserControl
    {
        public LiekovaAnamnezaView()
        {
            InitializeComponent();
        }
    }
}
