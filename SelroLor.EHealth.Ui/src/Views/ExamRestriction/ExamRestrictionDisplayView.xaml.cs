/*
 * Code-behind for the ExamRestrictionDisplayView user control; its constructor only loads the
 * XAML-defined content through InitializeComponent.
 */
using System.Windows.Controls;

namespace SelroLor.EHealth.Ui.Views.ExamRestriction
{
    ///  <summary>
    /// Interaction logic for ExamRestrictionDisplayView.xaml
    ///  </summary>
    public partial class ExamRestrictionDisplayView : UserControl
    {
        public ExamRestrictionDisplayView()
        {
            InitializeComponent();
        }
    }
}
