/*
 * Code-behind of the option-dialog window. It registers for DialogResultMessage when created and
 * closes itself when its own view model sends one. On activation it focuses the selected option's
 * radio button. A letter key picks and confirms the option whose caption marks that letter with an
 * underscore.
 */
using GalaSoft.MvvmLight.Messaging;
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Input;

namespace SelroLor.Wpf.Dialogs.OptionDialogStuff
{
  /// <summary>
  /// Interaction logic for OptionDialogWindow.xaml
  /// </summary>
  public partial class OptionDialogWindow : Window
  {
    char _keyDownChar = '\0';

    public OptionDialogWindow()
    {
      InitializeComponent();

      Debug.WriteLine("OptionDialogWindow.Ctor");
      Messenger.Default.Register<DialogResultMessage>(this, (message) => OnDialogResultMessageReceived(message));
    }

    private OptionDialogViewModel Vm => (OptionDialogViewModel)DataContext;

    private void OnDialogResultMessageReceived(DialogResultMessage message)
    {
      Debug.WriteLine("OptionDialogWindow.OnDialogResultMessageReceived");
      if (message.Source == DataContext)
      {
        DialogResult = message.DialogResult;
      }
    }

    private void Window_Activated(object sender, EventArgs e)
    {
      Debug.WriteLine("OptionDialogWindow.Window_Activated");

      var selectedIndex = Vm.SelectedIndex;
      // Clearing first makes the next assignment a real change, even if the list already shows
      // that index.
      OptionsListBox.SelectedIndex = -1;
      OptionsListBox.SelectedIndex = selectedIndex;
      // Forces layout so the item containers exist before the selected item's radio button is
      // looked up.
      OptionsListBox.UpdateLayout();

      var button = OptionsListBox.GetRadioButton(OptionsListBox.SelectedIndex);
      button?.Focus();
    }

    private void Window_KeyDown(object sender, KeyEventArgs e)
    {
      _keyDownChar = (char)KeyInterop.VirtualKeyFromKey(e.Key);
      Debug.WriteLine($"OptionDialogWindow.Window_KeyDown: KeyDownChar='{_keyDownChar}'");
    }

    private void Window_KeyUp(object sender, KeyEventArgs e)
    {
      var keyUpChar = (char)KeyInterop.VirtualKeyFromKey(e.Key);
      Debug.WriteLine($"OptionDialogWindow.Window_KeyUp: KeyUpChar='{keyUpChar}'");

      // Only a release matching the last press in this window acts, and clearing the stored key
      // keeps a repeated release from confirming again.
      if (keyUpChar != _keyDownChar)
      {
        return;
      }

      _keyDownChar = '\0';

      if (Vm.Options == null)
      {
        return;
      }

      foreach (var optionVm in Vm.Options)
      {
        if (ContainsAccessKey(optionVm.Caption, keyUpChar))
        {
          Vm.SelectedIndex = optionVm.Index;
          e.Handled = true;
          break;
        }
      }

      if (e.Handled)
      {
        // Confirming sends the message that closes the window with the option just selected.
        Vm.DialogResult = true;
      }
    }

    private void Window_Unloaded(object sender, RoutedEventArgs e)
    {
      Debug.WriteLine("OptionDialogWindow.Window_Unloaded()");
      Messenger.Default.Unregister(this);
    }

    private bool ContainsAccessKey(string caption, char key)
    {
      var underscorePos = caption.IndexOf('_');
      return underscorePos + 1 < caption.Length && underscorePos >= 0 && (key == char.ToUpper(caption[underscorePos + 1]));
    }
  }
}
