/*
 * Code-behind of the template window bound to a SablonyReceptovVm, wired the same way: the view
 * model becomes the DataContext, the window is stored in MojeWindow, and clicks on the progress
 * bar text show details, close the window or hide the bar.
 */
using LekarOnlineRest.Extensions;
using System;
using System.Windows;
using System.Windows.Input;

namespace LekarOnlineRest
{

  /// <summary>
  /// Interaction logic for SablonyReceptov.xaml
  /// </summary>
  public partial class SablonyReceptov : Window
  {
    public SablonyReceptovVm Vm;
    public SablonyReceptov(SablonyReceptovVm vm)
    {
      SourceInitialized += (x, y) =>
      {
        this.HideMinimizeAndMaximizeButtons();
      };

      Vm = vm;
      // Vm is assigned before InitializeComponent, so handlers raised while the XAML loads can
      // already reach it.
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
        // Closing the window is the cancel path that this label offers.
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
