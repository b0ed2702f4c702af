/*
 * Code-behind of the message-dialog window, which builds one Button per button view model whenever
 * its DataContext is set. It closes itself when its own view model broadcasts a
 * DialogResultMessage; it registers for that message on the first activation and unregisters on
 * unload. Each activation focuses the button at SelectedIndex. A letter key whose release matches
 * the last press chooses the button whose caption marks that letter with an underscore.
 */
using GalaSoft.MvvmLight.Messaging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SelroLor.Wpf.Dialogs.MessageDialogStuff
{
  /// <summary>
  /// Interaction logic for MessageDialogWindow.xaml
  /// </summary>
  public partial class MessageDialogWindow : Window
  {
    private bool _activated;
    private char _keyDownChar = '\0';
    private List<Button> _buttons = new List<Button>();

    public MessageDialogWindow()
    {
      InitializeComponent();
      Debug.WriteLine("MessageDialogWindow.Ctor");
      // Caps the window at the height of a maximized window on the primary screen, so a long
      // message cannot make it taller than that.
      this.MaxHeight = SystemParameters.MaximizedPrimaryScreenHeight;
    }

    protected override void OnClosing(CancelEventArgs e)
    {
      Debug.WriteLine("MessageDialogWindow.OnClosing");
      // When there is no cancel button, closing is refused until a button has set DialogResult;
      // setting DialogResult closes the window and makes HasValue true, so that close goes
      // through.
      e.Cancel = !DialogResult.HasValue && Vm.HideCloseButton;
      base.OnClosing(e);
    }

    /// <summary>
    /// Buttons sit in even grid columns with 4-pixel spacer columns between them: three buttons
    /// give star, 4, star, 4, star columns and land in columns 0, 2 and 4. A single button gets a
    /// star column, a spacer and a star column, and sits in column 2, the right half.
    /// </summary>
    private void ProcessButtons()
    {
      Debug.WriteLine("ProcessButtons");
      var buttons = Vm?.Buttons;
      _buttons.Clear();
      ButtonsGrid.ColumnDefinitions.Clear();
      if (buttons == null || buttons.Count == 0)
      {
        return;
      }
      if (buttons.Count == 1)
      {
        ButtonsGrid.ColumnDefinitions.Add(new ColumnDefinition());
        ButtonsGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(4) });
        ProcessButton(buttons[0], 1);
      }
      else
      {
        for (var i = 0; i < buttons.Count - 1; i++)
        {
          ProcessButton(buttons[i], i);
          ButtonsGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(4) });
        }
        ProcessButton(buttons[buttons.Count - 1], buttons.Count - 1);
      }
    }

    private void ProcessButton(MessageDialogButtonViewModel vm, int column)
    {
      ButtonsGrid.ColumnDefinitions.Add(new ColumnDefinition());
      var button = new Button()
      {
        DataContext = vm,
        HorizontalAlignment = HorizontalAlignment.Stretch
      };
      button.Content = new AccessText() { Text = vm.Caption };
      _buttons.Add(button);
      button.SetBinding(Button.CommandProperty, new System.Windows.Data.Binding("Command"));
      // A Binding without a path passes the DataContext itself, the button view model, as the
      // command parameter, which is how the shared command learns which button was clicked.
      button.SetBinding(Button.CommandParameterProperty, new System.Windows.Data.Binding());
      button.SetBinding(Button.IsCancelProperty, new System.Windows.Data.Binding("IsCancel"));
      button.SetBinding(Button.IsDefaultProperty, new System.Windows.Data.Binding("IsDefault"));
      ButtonsGrid.Children.Add(button);
      Grid.SetColumn(button, 2 * column);
    }

    private MessageDialogViewModel Vm => (MessageDialogViewModel)DataContext;

    private void OnDialogResultMessageReceived(DialogResultMessage message)
    {
      Debug.WriteLine("MessageDialogWindow.OnDialogResultMessageReceived");
      // Messenger.Default is shared by all dialogs, so only messages from this window's own view
      // model close it.
      if (message.Source == DataContext)
      {
        DialogResult = message.DialogResult;
      }
    }

    private void Window_Activated(object sender, EventArgs e)
    {
      Debug.WriteLine("MessageDialogWindow.Window_Activated() BEGIN");

      // Activated fires every time the window regains focus; the flag limits the sound and the
      // registration to the first time.
      if (!_activated)
      {
        Debug.WriteLine("MessageDialogWindow.Window_Activated() Registruje sa na DialogResultMessage");
        _activated = true;
        PlayMessageBoxSound();
        Messenger.Default.Register<DialogResultMessage>(this, (message) => OnDialogResultMessageReceived(message));
      }

      if (_buttons.Count == 0 || Vm == null)
      {
        return;
      }

      if (_buttons.Count < Vm.SelectedIndex)
      {
        _buttons[0]?.Focus();
      }

      _buttons[Vm.SelectedIndex]?.Focus();
      Debug.WriteLine("MessageDialogWindow.Window_Activated() END");
    }

    private void PlayMessageBoxSound()
    {
      try
      {
        // MessageBoxImage aliases share values (Error and Stop equal Hand, Warning equals
        // Exclamation, Information equals Asterisk), so these cases cover them; failures to play
        // are swallowed.
        switch (Vm.Severity)
        {
          case MessageBoxImage.None:
            break;

          case MessageBoxImage.Hand:
            System.Media.SystemSounds.Hand.Play();
            break;

                    case MessageBoxImage.Question:
                        System.Media.SystemSounds.Question.Play();
                        break;

                    case MessageBoxImage.Exclamation:
                        System.Media.SystemSounds.Exclamation.Play();
                        break;

                    case MessageBoxImage.Asterisk:
                        System.Media.SystemSounds.Asterisk.Play();
                        break;

                    default:
            System.Media.SystemSounds.Beep.Play();
            break;
        }
      }
      catch (Exception)
      {
      }
    }

    private void Window_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
      Debug.WriteLine("MessageDialogWindow.Window_DataContextChanged() BEGIN");
      ProcessButtons();
      Debug.WriteLine("MessageDialogWindow.Window_DataContextChanged() END");
    }

    private void Window_KeyDown(object sender, KeyEventArgs e)
    {
      // For letter keys the virtual-key code equals the uppercase ASCII letter, so the cast gives,
      // for example, 'A'.
      _keyDownChar = (char)KeyInterop.VirtualKeyFromKey(e.Key);
      Debug.WriteLine($"MessageDialogWindow.Window_KeyDown: KeyDownChar='{_keyDownChar}'");
    }

    private void Window_KeyUp(object sender, KeyEventArgs e)
    {
      var keyUpChar = (char)KeyInterop.VirtualKeyFromKey(e.Key);
      Debug.WriteLine($"MessageDialogWindow.Window_KeyUp: KeyUpChar='{keyUpChar}'");

      // A release whose press this window did not see, such as the key that opened the dialog, is
      // ignored; clearing the stored key stops a second release from acting again.
      if (keyUpChar != _keyDownChar)
      {
        Debug.WriteLine("MessageDialogWindow.Window_KeyUp: Iny ako _keyDownChar, return.");
        return;
      }

      _keyDownChar = '\0';

      foreach (var btnVm in Vm.Buttons)
      {
        if (ContainsAccessKey(btnVm.Caption, keyUpChar))
        {
          Vm.SelectedIndex = btnVm.Index;
          e.Handled = true;
          break;
        }
      }

      if (e.Handled)
      {
        Vm.DialogResult = true;
      }
    }

    private void Window_Unloaded(object sender, RoutedEventArgs e)
    {
      Debug.WriteLine("MessageDialogWindow.Window_Unloaded()");
      Messenger.Default.Unregister(this);
    }

    /// <summary>
    /// Only the first underscore counts, and the next character is compared upper-cased: "_Ano"
    /// matches 'A', while "Ok" and "Ok_" match nothing.
    /// </summary>
    public static bool ContainsAccessKey(string caption, char key)
    {
      var underscorePos = caption.IndexOf('_');
      return underscorePos + 1 < caption.Length && underscorePos >= 0 && (key == char.ToUpper(caption[underscorePos + 1]));
    }
  }
}
