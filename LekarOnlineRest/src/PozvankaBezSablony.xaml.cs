/*
 * Code-behind of a window bound to a PozvankaBezSablonyVm: the constructor sets the view model as
 * DataContext and stores the window in the view model's MojeWindow, and clicks on the progress bar
 * text show details, close the window or hide the bar.
 */
using LekarOnlineRest.Extensions;
using System;
using System.Windows;
using System.Windows.Input;

namespace LekarOnlineRest
{
  /// <summary>
  /// Interaction logic for PozvankaBezSablony.xaml
  /// </summary>
  public partial class PozvankaBezSablony : Window
  {
    public PozvankaBezSablonyVm Vm;
    public PozvankaBezSablony(PozvankaBezSablonyVm vm)
    {
      // The handler runs on SourceInitialized, once the native window has been created, not during
      // construction.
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

      // Any label other than these three leaves everything unchanged.
      if (Vm.ProgressBarText2.Equals("Pokračovať", System.StringComparison.OrdinalIgnoreCase))
      {
        Vm.ProgressBarVisible = Visibility.Hidden;

      }


    }



  }
}
