using System.Windows.Controls;
using SelroLor.Wpf.Controls;

namespace SelroLor.EHealth.Ui.Views.SickNote
{
  /// <summary>
  /// Zoznam poistení bez komunikačných blokov ako: OperacnyUvazok, DatumOd, DatumDo,...
  /// </summary>
  public sealed partial class SickNoteSocialInsuranceExceptionListEditView : UserControl
  {

    /// <summary>
    /// Code-behind only loads the XAML; the view has no logic of its own.
    /// </summary>
    public SickNoteSocialInsuranceExceptionListEditView()
    {
      this.InitializeComponent();
    }

  }

}
