/*
 * Code-behind for a user control whose constructor only builds its markup-defined content through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace SelroLor.EHealth.Ui.Views.ExamRestriction
{
  /// <summary>
  /// Interaction logic for ExamRestrictionListView.xaml
  /// </summary>
  public partial class ExamRestrictionListView : UserControl
  {
    public ExamRestrictionListView()
    {
      this.InitializeComponent();
    }
  }
}
