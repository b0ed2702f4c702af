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
    /// The item parts are not read; the type is always "enum" with the same three fixed items.
    /// </summary>
    private void ParseDefinition(List<string> itemParts)
    {
      Type = "enum";
      Items.Add(new Tuple<string,string>("A","Ahoj"));
      Items.Add(new Tuple<string, string>("B", "Bye"));
      Items.Add(new Tuple<string, string>("C", "CU"));
    }
  }
}
