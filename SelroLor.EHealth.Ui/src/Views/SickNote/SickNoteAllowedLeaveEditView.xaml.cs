/*
 * Code-behind for a user control whose constructor only builds its markup-defined content.
 */
using System.Windows.Controls;

namespace SelroLor.EHealth.Ui.Views.SickNote
{
  /// <summary>
  /// Interaction logic for SickNoteAllowedLeaveEditView.xaml
  /// </summary>
  public partial class SickNoteAllowedLeaveEditView : UserControl
  {
    public SickNoteAllowedLeaveEditView()
    {
      this.InitializeComponent();
    }
  }
}
