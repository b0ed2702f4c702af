/*
 * Code-behind of a window bound to a PozvankaVm: it links the view model back to the window, shows
 * in the checkbox label how many medicines are marked to send, and reacts to clicks on the
 * progress bar text.
 */
using LekarOnlineRest.Extensions;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace LekarOnlineRest
{

  /// <summary>
  /// Interaction logic for Pozvanka.xaml
  /// </summary>
  public partial class Pozvanka : Window
  {
    public PozvankaVm Vm;
    public Pozvanka(PozvankaVm vm)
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

    private void CheckBox_Checked(object sender, RoutedEventArgs e)
    {

      // Recounts the items with Odoslat set each time the box is checked; for example, three
      // marked medicines put 3 in the label.
      Vm.TextChckBoxOdoslat = ($"Odoslať aj históriu predpísaných liekov (počet liekov {Vm.LiekySablona.Where(w => w.Odoslat).Count()})");

    }

    private void ProgressBarPodrobnosti_MouseDown(object sender, MouseButtonEventArgs e)
    {


      // A case-insensitive match on the current label chooses between showing details, closing the
      // window and hiding the bar.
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

  }
}
