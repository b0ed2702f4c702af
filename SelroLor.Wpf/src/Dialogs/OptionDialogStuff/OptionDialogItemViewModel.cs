/*
 * Holds one selectable option of the option dialog, with its Value, Caption and position Index,
 * taken either directly or from a definition "value@caption".
 */
using GalaSoft.MvvmLight;
using System.Diagnostics;
using System.Security.Principal;

namespace SelroLor.Wpf.Dialogs.OptionDialogStuff
{
  internal class OptionDialogItemViewModel : ViewModelBase
  {
    private string _caption;
    private string _value;

    public OptionDialogItemViewModel(string definition, int index)
    {
      if (string.IsNullOrWhiteSpace(definition))
      {
        Debug.WriteLine("Prazdna polozka.");
        Caption = "Prazdna polozka.";
        return;
      }

      // Exactly one @ is required, so "save@_Save" gives Value "save" and Caption "_Save"; a blank
      // or malformed line keeps a null Value and Index 0 and shows a message as its caption.
      var parts = definition.Split(new char[] { '@' });
      if (parts.Length != 2)
      {
        Debug.WriteLine("Zle zadana polozka (nema 2 casti).");
        Caption = $"Zle zadana polozka (nema 2 casti).\n{definition}";
        return;
      }

      InitProperties(parts[0], parts[1], index);
    }

    public OptionDialogItemViewModel(string value, string caption, int index)
    {
      InitProperties(value, caption, index);
    }

    private void InitProperties(string value, string caption, int index)
    {
      Caption = caption;
      Value = value;
      Index = index;
    }

    public string Caption
    {
      get => _caption;
      set => Set(() => Caption, ref _caption, value);
    }

    public string Value
    {
      get => _value;
      set => Set(() => Value, ref _value, value);
    }

    public int Index { get; internal set; }
  }
}
