/*
 * Code-behind for the BirthGrantEditView user control; its constructor only loads the XAML-defined
 * content through InitializeComponent.
 */
using System.Windows.Controls;
using SelroLor.EHealth.Ui.ViewModels;

namespace SelroLor.EHealth.Ui.Views.BirthGrant
{
    ///  <summary>
    /// Interaction logic for BirthGrantEditView.xaml
    ///  </summary>
    public sealed partial class BirthGrantEditView : UserControl
    {
        public BirthGrantEditView()
        {
            InitializeComponent();
        }
    }
}
