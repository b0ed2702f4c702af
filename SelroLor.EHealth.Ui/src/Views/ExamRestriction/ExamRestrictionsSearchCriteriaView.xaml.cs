/*
 * Code-behind for the ExamRestrictionsSearchCriteriaView user control; its constructor only loads
 * the XAML-defined content through InitializeComponent.
 */
using System.Windows.Controls;

namespace SelroLor.EHealth.Ui.Views.ExamRestriction
{
    ///  <summary>
    /// Interaction logic for ExamRestrictionSearchCriteriaView.xaml
    ///  </summary>
    public partial class ExamRestrictionsSearchCriteriaView : UserControl
    {
        public ExamRestrictionsSearchCriteriaView()
        {
            InitializeComponent();
        }
    }
}
