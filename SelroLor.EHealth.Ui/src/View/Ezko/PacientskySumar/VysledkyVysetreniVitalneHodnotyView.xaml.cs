/*
 * Code-behind for a WPF user control; its constructor does nothing beyond calling
 * InitializeComponent to load the XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace SelroLor.EHealth.Ui.View.Ezko.PacientskySumar
{
    /// <summary>
    /// Interaction logic for VysledkyVysetreniVitalneHodnotyView.xaml
    /// </summary>
    public partial class VysledkyVysetreniVitalneHodnotyView : UserControl
    {
        public VysledkyVysetreniVitalneHodnotyView()
        {
            InitializeComponent();
        }
    }
}
