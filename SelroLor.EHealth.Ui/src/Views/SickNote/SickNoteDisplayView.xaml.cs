using System.Windows.Controls;

namespace SelroLor.EHealth.Ui.Views.SickNote
{
  /// <summary>
  /// Interaction logic for SickNoteDisplayView.xaml
  /// </summary>
  public partial class SickNoteDisplayView : UserControl
  {
    /// <summary>
    /// Code-behind only loads the XAML; the behaviour lives in the bound view model.
    /// </summary>
    public SickNoteDisplayView()
    {
      this.InitializeComponent();
    }
  }

}
