using System.Windows.Controls;

namespace SelroLor.EHealth.Ui.Views.SickNote
{
  /// <summary>
  /// Interaction logic for SickNoteSearchCriteriaView.xaml
  /// </summary>
  public partial class SickNoteSearchCriteriaView : UserControl
  {
    /// <summary>
    /// Code-behind only loads the XAML; the search criteria come from bindings.
    /// </summary>
    public SickNoteSearchCriteriaView()
    {
      this.InitializeComponent();
    }
  }

}
