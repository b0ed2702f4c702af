/*
 * Holds the state of a custom message dialog: caption, header, message, severity icon and the
 * buttons parsed from a newline-separated definition, one button per line. Every button shares the
 * Command built here. Executing it stores the button's index in SelectedIndex and sets
 * DialogResult, which broadcasts a DialogResultMessage so the window showing this view model can
 * close. The caller then reads Result, which maps the outcome to the chosen button, the cancel
 * button or the canceled result.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Security.Principal;
using System.Windows;

namespace SelroLor.Wpf.Dialogs.MessageDialogStuff
{
  internal class MessageDialogViewModel : ViewModelBase
  {
    private ObservableCollection<MessageDialogButtonViewModel> _buttons = null;
    private string _caption;
    private RelayCommand<MessageDialogButtonViewModel> _command = null;
    private RelayCommand _copyCommand;
    private bool _dialogResult;
    private string _description;
    private bool _hideCloseButton;
    private string _header;
    private bool _isVisibleNoMoreBox;
    private bool _noMoreValue;
    private int _selectedIndex;
    private MessageBoxImage _severity;

    public MessageDialogViewModel(string message, string caption, string buttonsDefinition, MessageBoxImage image, int defaultIndex, string header, bool isVisibleNoMoreBox)
    {
      Caption = caption;
      Header = header;
      Message = message;
      this.Severity = image;
      ParseButtonsDefinition(buttonsDefinition);
      // Must follow parsing, because the setter ignores values while there are no buttons; an
      // out-of-range default falls back to the first button, e.g. defaultIndex 5 with two buttons
      // selects index 0.
      SelectedIndex = defaultIndex;
      IsVisibleNoMoreBox = isVisibleNoMoreBox;
    }

    public ObservableCollection<MessageDialogButtonViewModel> Buttons
    {
      get => _buttons;
      set => Set(() => Buttons, ref _buttons, value);
    }

    public string Caption
    {
      get => _caption;
      set => Set(() => Caption, ref _caption, value);
    }

    public RelayCommand<MessageDialogButtonViewModel> Command
    {
      get
      {
        // Created once, on the first read during parsing, and handed to every button, so the
        // button passed as parameter identifies the choice.
        return _command ?? (_command = new RelayCommand<MessageDialogButtonViewModel>((x) =>
        {
          Debug.WriteLine("Command.Executed(): " + x.Caption);
          SelectedIndex = x.Index;
          DialogResult = true;
        }));
      }
    }

    public RelayCommand CopyCommand
    {
      get
      {
        return this._copyCommand ?? (this._copyCommand = new RelayCommand(this.ExecuteCopyCommand, this.CanExecuteCopyCommand));
      }
    }

    /// <summary>
    /// Builds a plain-text copy of the dialog with each section between dashed lines: caption,
    /// header, message and the button captions joined by three spaces; clipboard failures are only
    /// logged.
    /// </summary>
    private void ExecuteCopyCommand()
    {
      var delim = "---------------------------\n";
      var buttons = string.Join("   ", Buttons.Select(x => x.Caption));
      var value = delim + Caption + "\n" + delim + Header + "\n" + delim + Message + "\n" + delim + buttons + "\n" + delim;

      try
      {
        // The second argument keeps the data on the clipboard after the application exits.
        Clipboard.SetDataObject(value, true);
      }
      catch (Exception ex)
      {
        Debug.WriteLine("MessageDialogViewModel.ExecuteCopyCommand(): " + ex.Message);
      }
    }

    private bool CanExecuteCopyCommand()
    {
      return true;
    }

    public string Message
    {
      get => _description;
      set => Set(() => Message, ref _description, value);
    }

    /// <summary>
    /// Setting this raises no PropertyChanged; each set, even to the same value, sends a
    /// DialogResultMessage with this view model as its source.
    /// </summary>
    public bool DialogResult
    {
      get => _dialogResult;
      set
      {
        _dialogResult = value;
        DialogResultMessage.Send(this, _dialogResult);
      }
    }

    public bool HideCloseButton
    {
      get => _hideCloseButton;
      set => Set(() => HideCloseButton, ref _hideCloseButton, value);
    }

    public string Header
    {
      get => _header;
      set => Set(() => Header, ref _header, value);
    }

    public bool IsVisibleNoMoreBox
    {
      get => _isVisibleNoMoreBox;
      set => Set(() => IsVisibleNoMoreBox, ref _isVisibleNoMoreBox, value);
    }

    public string NoMoreCaption => CustomMessageDialog.NoMoreCaption;

    public bool NoMoreValue
    {
      get => _noMoreValue;
      set => Set(() => NoMoreValue, ref _noMoreValue, value);
    }

    /// <summary>
    /// Without buttons the result is always canceled; a false DialogResult maps to the cancel
    /// button if one exists, otherwise the button at SelectedIndex is returned together with the
    /// no-more checkbox value.
    /// </summary>
    public CustomMessageDialogResult Result
    {
      get
      {
        if (Buttons == null || Buttons.Count == 0)
        {
          return CustomMessageDialog.CanceledResult;
        }

        CustomMessageDialogResult result = null;
        if (DialogResult == false)
        {
          result = GetCancelResult();
        }
        else if (SelectedIndex >= 0 && SelectedIndex < Buttons.Count && Buttons[SelectedIndex] != null)
        {
          var btnVm = Buttons[SelectedIndex];
          if (btnVm != null) {
            result = new CustomMessageDialogResult(btnVm.Value, btnVm.Caption, btnVm.Index, NoMoreValue);
          } else {
            result = GetCancelResult();
          }
          
        }
        else
        {
          result = GetCancelResult();
        }

        return result;
      }
    }

    private CustomMessageDialogResult GetCancelResult()
    {
      CustomMessageDialogResult result;
      if (HasCancelButton)
      {
        result = new CustomMessageDialogResult(CancelButtonVm.Value, CancelButtonVm.Caption, CancelButtonVm.Index, NoMoreValue);
      }
      else
      {
        result = CustomMessageDialog.CanceledResult;
      }
      return result;
    }

    /// <summary>
    /// Ignored while Buttons is null or empty, so the index then stays 0; any out-of-range value,
    /// including -1, becomes 0.
    /// </summary>
    public int SelectedIndex
    {
      get => _selectedIndex;
      set
      {
        if (Buttons == null || Buttons.Count == 0)
        {
          return;
        }

        if (value < 0 || value >= Buttons.Count)
        {
          value = 0;
        }

        Set(() => SelectedIndex, ref _selectedIndex, value);
      }
    }

    public MessageBoxImage Severity
    {
      get => _severity;
      set => Set(() => Severity, ref _severity, value);
    }

    private MessageDialogButtonViewModel CancelButtonVm { get; set; }

    private bool HasCancelButton => CancelButtonVm != null;

    private void ParseButtonsDefinition(string definition)
    {
      ParseButtonsDefinition(definition, Command, out IList<MessageDialogButtonViewModel> buttons, out MessageDialogButtonViewModel cancelButton);
      CancelButtonVm = cancelButton;
      Buttons = new ObservableCollection<MessageDialogButtonViewModel>(buttons);
      // Without a cancel button the window refuses to close through its close button until a
      // button has set DialogResult.
      HideCloseButton = !HasCancelButton;
    }

    /// <summary>
    /// Splits on newline and drops empty lines, so "yes;_Ano;default\n\nno;_Nie;cancel" gives two
    /// buttons with indexes 0 and 1, and the second one also becomes cancelButton; if several lines
    /// are marked cancel, the last one wins.
    /// </summary>
    internal static void ParseButtonsDefinition(string definition, RelayCommand<MessageDialogButtonViewModel> clickCommand, out IList<MessageDialogButtonViewModel> buttons, out MessageDialogButtonViewModel cancelButton)
    {
      cancelButton = null;
      buttons = new List<MessageDialogButtonViewModel>();

      if (string.IsNullOrWhiteSpace(definition))
      {
        Debug.WriteLine("Definicia argumentov je prazdna.");
        return;
      }

      var lines = definition.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
      for (var index = 0; index < lines.Length; index++)
      {
        var line = lines[index];
        var btnVm = new MessageDialogButtonViewModel(line, index, clickCommand);
        if (btnVm != null)
        {
          buttons.Add(btnVm);
          if (btnVm.IsCancel)
          {
            cancelButton = btnVm;
          }
        }
      }
    }
  }
}
