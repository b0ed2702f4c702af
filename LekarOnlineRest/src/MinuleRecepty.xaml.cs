/*
 * Lets the user pick one template medicine from a MinuleReceptyVm and copy it into the template or
 * invitation view model that the MinuleReceptyVm holds, then closes; it also handles clicks on the
 * progress bar text. The constructor links the view model and the window both ways.
 */
using LekarOnlineRest.Extensions;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Button = System.Windows.Controls.Button;


namespace LekarOnlineRest
{

  /// <summary>
  /// Interaction logic for MinuleRecepty.xaml
  /// </summary>
  public partial class MinuleRecepty : Window
  {
    public MinuleReceptyVm Vm;
    public MinuleRecepty(MinuleReceptyVm vm)
    {
      SourceInitialized += (x, y) =>
       {
         this.HideMinimizeAndMaximizeButtons();
       };


      Vm = vm;
      InitializeComponent();


      DataContext = Vm;
      Vm.MojeWindow = this;
      System.Windows.Forms.Cursor.Show();

    }

    private void ProgressBarPodrobnosti_MouseDown(object sender, MouseButtonEventArgs e)
    {


      // Checks the current label, compared case-insensitively: the details label is replaced by
      // ProgressBarTextPodrobnosti, the cancel hint closes the window, and the continue label
      // hides the bar; any other text is ignored.
      if (Vm.ProgressBarText2.Equals("Zobraziť podrobnosti", System.StringComparison.OrdinalIgnoreCase))
      {
        Vm.ProgressBarText2 = Vm.ProgressBarTextPodrobnosti;
        return;
      }

      if (Vm.ProgressBarText2.Equals("Kliknutím na tento text alebo zatvorením okna môžete zrušiť prebiehajúcu operáciu", System.StringComparison.OrdinalIgnoreCase))
      {
        Close();
        return;
      }

      if (Vm.ProgressBarText2.Equals("Pokračovať", System.StringComparison.OrdinalIgnoreCase))
      {
        Vm.ProgressBarVisible = Visibility.Hidden;

      }


    }

    private void Button_PridajJedenLiek(object sender, RoutedEventArgs e)
    {
      // The medicine comes from the clicked row's DataContext, and every Odoslat flag is cleared
      // first so that only this medicine is marked.
      Vm.LiekSablonaVybrana = (((Button)sender).DataContext as Model.SablonaLiek);

      foreach (var liek in Vm.LiekySablona)
      {
        liek.Odoslat = false;

      }
      Vm.LiekSablonaVybrana.Odoslat = true;
      if (Vm.SablonaRecpetovVm != null)
      {
        // Replaces the collection with a new sorted one instead of adding in place; existing A, C
        // plus chosen B gives A, B, C, with no duplicate check.
        Vm.SablonaRecpetovVm.LiekySablona = new System.Collections.ObjectModel.ObservableCollection<Model.SablonaLiek>(Vm.SablonaRecpetovVm.LiekySablona.Concat(Vm.LiekySablona.Where(w => w.Odoslat)).OrderBy(o => o.nazov));
      }
      if (Vm.PozvankaVm != null)
      {
        Vm.PozvankaVm.LiekySablona = new System.Collections.ObjectModel.ObservableCollection<Model.SablonaLiek>(Vm.PozvankaVm.LiekySablona.Concat(Vm.LiekySablona.Where(w => w.Odoslat)).OrderBy(o => o.nazov));
      }
      Close();
    }


  }
}
