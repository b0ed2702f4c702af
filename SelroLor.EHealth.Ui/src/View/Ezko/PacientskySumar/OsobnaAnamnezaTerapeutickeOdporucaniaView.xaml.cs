/*
 * Code-behind for a WPF user control; its constructor does nothing beyond calling
 * InitializeComponent to load the layout declared in XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace SelroLor.EHealth.Ui.View.Ezko.PacientskySumar
{
    /// <summary>
    /// Interaction logic for OsobnaAnamnezaTerapeutickeOdporucaniaView.xaml
    /// </summary>
    public partial class OsobnaAnamnezaTerapeutickeOdporucaniaView : UserControl
    {
        public OsobnaAnamnezaTerapeutickeOdporucaniaView()
        {
            InitializeComponent();
        }
    }
}
