/*
 * Code-behind for a toast. It routes a left-button release anywhere in the grid to a command on
 * the bound ToastSlot: releasing on the dismiss button sends the view model to the center, and any
 * other release runs its action.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

using SelroLor.Wpf.ActionPointStuff.ViewModel;

namespace SelroLor.Wpf.ActionPointStuff.View
{
  public partial class ToastView : UserControl
  {
    #region Constructors
    public ToastView()
    {
      InitializeComponent();
    }
    #endregion

    #region Methods
    private void MainGrid_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
      // A DataContext of another type throws here. A null DataContext gives null, which the next
      // check catches.
      var toastSlot = (ToastSlot)DataContext;
      if (toastSlot?.ViewModel == null)
      {
        return;
      }

      if (e.OriginalSource is Button 
          && ((Button)e.OriginalSource).Name == "DismissButton")
      {
        if (toastSlot.SendToCenterCommand.CanExecute(toastSlot.ViewModel))
        {
          toastSlot.SendToCenterCommand.Execute(toastSlot.ViewModel);
          // Handled is set only when a command actually ran, so a refused command lets the event
          // continue along its route.
          e.Handled = true;
        }
      }
      else if (toastSlot.ViewModel.RunActionCommand.CanExecute(toastSlot.ViewModel))
      {
        toastSlot.ViewModel.RunActionCommand.Execute(toastSlot.ViewModel);
        e.Handled = true;
      }
    }
    #endregion
  }
}
