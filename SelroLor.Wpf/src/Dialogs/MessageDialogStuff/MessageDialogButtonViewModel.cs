/*
 * Turns one semicolon-separated button definition into the bindable state of one message-dialog
 * button. Part 0 becomes the value returned when the button is chosen, and part 1 becomes the
 * caption. Any later part named cancel or default sets IsCancel or IsDefault. The click command
 * comes from the owning dialog, so a dialog's buttons share one command and are told apart by the
 * button passed as the command parameter.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using System;
using System.Diagnostics;
using System.Security.Principal;

namespace SelroLor.Wpf.Dialogs.MessageDialogStuff
{
  internal class MessageDialogButtonViewModel : ViewModelBase
  {
    private string _caption;
    private RelayCommand<MessageDialogButtonViewModel> _command;
    private bool _isCancel;
    private bool _isDefault;
    private string _value;

    /// <summary>
    /// Blank or one-part definitions still yield a button with a placeholder caption and the
    /// command, but they keep a null Value, Index 0 and both flags false; for example, "ok" alone
    /// shows "[Chyba] ok".
    /// </summary>
    public MessageDialogButtonViewModel(string definition, int index, RelayCommand<MessageDialogButtonViewModel> command)
    {
      if (string.IsNullOrWhiteSpace(definition))
      {
        Debug.WriteLine("Prazdne tlacidlo.");
        Caption = "[Prazdne tlacidlo]";
        Command = command;
        return;
      }

      var parts = definition.Split(new char[] { ';' });
      if (parts.Length < 2)
      {
        Debug.WriteLine("Zle zadane tlacidlo (nema min. 2 casti).");
        Caption = "[Chyba] " + definition;
        Command = command;
        return;
      }

      InitProperties(parts, index, command);
    }

    public string Caption
    {
      get => _caption;
      set => Set(() => Caption, ref _caption, value);
    }

    public RelayCommand<MessageDialogButtonViewModel> Command
    {
      get => _command;
      private set => Set(() => Command, ref _command, value);
    }

    public int Index { get; internal set; }

    public bool IsCancel
    {
      get => _isCancel;
      set => Set(() => IsCancel, ref _isCancel, value);
    }

    public bool IsDefault
    {
      get => _isDefault;
      set => Set(() => IsDefault, ref _isDefault, value);
    }

    public string Value
    {
      get => _value;
      set => Set(() => Value, ref _value, value);
    }

    private void InitProperties(string[] parts, int index, RelayCommand<MessageDialogButtonViewModel> command)
    {
      Caption = parts[1];
      Value = parts[0];
      Index = index;
      Command = command;

      for (var i = 2; i < parts.Length; i++)
      {
        ParseNamedPart(parts[i]);
      }
    }

    /// <summary>
    /// Only the text before the first colon counts, and the match is case-sensitive, so "cancel:x"
    /// sets IsCancel while "Cancel" is ignored; unknown names are skipped.
    /// </summary>
    private void ParseNamedPart(string v)
    {
      var namedValue = v.Split(new char[] { ':' });
      var name = namedValue[0];
      switch (name)
      {
        case "cancel":
          IsCancel = true;
          break;

        case "default":
          IsDefault = true;
          break;

        default:
          break;
      }
    }
  }
}
