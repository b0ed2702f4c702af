using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SelroLor.Wpf.Dialogs.InputDialogStuff
{
  internal class ComboBoxInputViewModel : InputItemViewModel
  {
    private ObservableCollection<Tuple<string, string>> _items = new ObservableCollection<Tuple<string, string>>();

    public ComboBoxInputViewModel(List<string> itemParts) : base(itemParts)
    {
      ParseDefinition(itemParts);
    }

    public ObservableCollection<Tuple<string, string>> Items
    {
      get => _items; set => Set(() => Items, ref _items, value);
    }

    /// <summary>
    /// Every part "value:caption" whose key is not one of the base keys (def, name, type) becomes
    /// an item, e.g. "Farba;type:enum;def:R;R:Červená;M:Modrá" offers R/Červená and M/Modrá with R
    /// chosen. The type is the one given ("enum" or "enumd"), "enum" when none is.
    /// </summary>
    private void ParseDefinition(List<string> itemParts)
    {
      Type = string.IsNullOrWhiteSpace(Type) ? "enum" : Type;
      foreach (var part in itemParts)
      {
        var pair = part.Split(new char[] { ':' });
        if (pair.Length != 2)
          continue;

        switch (pair[0].ToLower())
        {
          case "def":
          case "name":
          case "type":
            break;
          default:
            Items.Add(new Tuple<string, string>(pair[0], pair[1]));
            break;
        }
      }
    }
  }
}
