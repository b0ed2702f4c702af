/*
 * Backs the option dialog by parsing newline-separated "value@caption" lines into Options and
 * tracking SelectedIndex. SelectCommand and CancelCommand set DialogResult, which broadcasts a
 * DialogResultMessage for the window. Result then yields the selected option or the not-selected
 * result.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;

namespace SelroLor.Wpf.Dialogs.OptionDialogStuff
{
  internal class OptionDialogViewModel : ViewModelBase
  {
    private int _selectedIndex;
    private string _description;
    private string _title;
    private ObservableCollection<OptionDialogItemViewModel> _options = null;
    private bool _dialogResult;
    private RelayCommand _selectCommand = null;
    private RelayCommand _cancelCommand = null;

    public OptionDialogViewModel(string definition, string description, string caption, int defaultIndex)
    {
      // A blank caption falls back to a fixed title.
      Title = string.IsNullOrWhiteSpace(caption) ? "Výber nasledujúcej akcie" : caption;
      Description = description;
      ParseInitString(definition);
      // Must follow parsing, since the setter ignores values while Options is null; an
      // out-of-range default keeps the field's initial 0.
      SelectedIndex = defaultIndex;
    }

    /// <summary>
    /// Every set, even to an unchanged value, sends a message carrying the new value, without
    /// raising PropertyChanged.
    /// </summary>
    public bool DialogResult
    {
      get
      {
        return _dialogResult;
      }
      set
      {
        _dialogResult = value;

        if (_dialogResult)
        {
          DialogResultMessage.Send(this, true);
        }
        else
        {
          DialogResultMessage.Send(this, false);
        }
      }
    }

    public RelayCommand CancelCommand
    {
      get
      {
        return _cancelCommand ?? (_cancelCommand = new RelayCommand(() => DialogResult = false));
      }
    }

    public RelayCommand SelectCommand
    {
      get
      {
        return _selectCommand ?? (_selectCommand = new RelayCommand(() => DialogResult = true));
      }
    }

    public int SelectedIndex
    {
      get => _selectedIndex;
      set
      {
        // Accepts -1, meaning nothing selected, up to Count - 1; any other value is dropped and
        // the previous index kept, e.g. 3 with two options leaves it unchanged.
        if (Options != null && (value >= -1) && (value < Options.Count))
        {
          if (Set(() => SelectedIndex, ref _selectedIndex, value))
          {
          }
        }
      }
    }

    public string Description
    {
      get => _description;
      set => Set(() => Description, ref _description, value);
    }

    /// <summary>
    /// Only a true DialogResult with a valid index yields an option; no options, cancel or index -1
    /// all give the not-selected result.
    /// </summary>
    public OptionDialogResult Result
    {
      get
      {
        OptionDialogResult result = null;

        if (Options == null || Options.Count == 0)
        {
          result = OptionDialog.NotSelectedOrCanceledResult;
        }
        else if (DialogResult && SelectedIndex >= 0 && SelectedIndex < Options.Count)
        {
          var optionVm = Options[SelectedIndex];
          result = optionVm == null ? OptionDialog.NotSelectedOrCanceledResult : new OptionDialogResult(optionVm.Value, optionVm.Caption, optionVm.Index);
        }
        else
        {
          result = OptionDialog.NotSelectedOrCanceledResult;
        }
        return result;
      }
    }

    public string Title
    {
      get => _title;
      set => Set(() => Title, ref _title, value);
    }

    public ObservableCollection<OptionDialogItemViewModel> Options
    {
      get => _options;
      set => Set(() => Options, ref _options, value);
    }

    private void ParseInitString(string definition)
    {
      // A blank definition leaves Options null, which SelectedIndex and Result both treat as
      // having no options.
      if (string.IsNullOrWhiteSpace(definition))
      {
        Debug.WriteLine("Definicia argumentov je prazdna.");
        return;
      }

      Options = new ObservableCollection<OptionDialogItemViewModel>();

      var lines = definition.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
      for (var index = 0; index < lines.Length; index++)
      {
        var line = lines[index];
        var option = new OptionDialogItemViewModel(line, index);
        if (option != null)
        {
          Options.Add(option);
        }
      }
    }
  }
}
