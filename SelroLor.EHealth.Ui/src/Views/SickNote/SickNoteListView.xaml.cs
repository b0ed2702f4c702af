using System.Windows.Controls;

namespace SelroLor.EHealth.Ui.Views.SickNote
{
  /// <summary>
  /// Interaction logic for SickNoteListView.xaml
  /// </summary>
  public partial class SickNoteListView : UserControl
  {
    /// <summary>
    /// Code-behind only loads the XAML; the rows come from bindings.
    /// </summary>
    public SickNoteListView()
    {
      this.InitializeComponent();
    }
  }
}
