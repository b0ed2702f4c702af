/*
 * Code-behind for a sealed user control whose constructor only builds the markup-defined content.
 */
using System.Windows;
using System.Windows.Controls;

namespace SelroLor.EHealth.Ui.Views.ExamRestriction
{
  /// <summary>
  /// Interaction logic for ExamRestrictionEditView.xaml
  /// </summary>
  public sealed partial class ExamRestrictionEditView : UserControl
  {
    public ExamRestrictionEditView()
    {
      this.InitializeComponent();
    }
  }
}
