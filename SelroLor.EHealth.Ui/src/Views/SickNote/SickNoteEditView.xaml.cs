using System.Windows;
using System.Windows.Controls;

namespace SelroLor.EHealth.Ui.Views.SickNote
{
  /// <summary>
  /// Interaction logic for SickNoteEditView.xaml
  /// </summary>
  public partial class SickNoteEditView : UserControl
  {
    /// <summary>
    /// Code-behind only loads the XAML; editing is driven by bindings.
    /// </summary>
    public SickNoteEditView()
    {
      this.InitializeComponent();
    }
  }
}
