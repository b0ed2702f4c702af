/*
 * View model for a dialog built from a text definition. Each newline-separated line becomes one
 * input field, and its semicolon-separated parts are handed to a text-box or combo-box field view
 * model. Cancel sets DialogResult to false. Select first copies every field's Name and Value into
 * Result and then sets DialogResult to true. Each DialogResult assignment sends a
 * DialogResultMessage carrying this view model, which InputDialogWindow turns into its own
 * DialogResult.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;


using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;

namespace SelroLor.Wpf.Dialogs.InputDialogStuff
{
    public class InputDialogViewModel : ViewModelBase
    {
        private string _description;
        private string _title;
        private ObservableCollection<InputItemViewModel> _inputs;
        private bool _dialogResult;
        private RelayCommand _selectCommand;
        private RelayCommand _cancelCommand;

        public InputDialogViewModel (string definition, string description, string caption)
        {
            // A null, empty or whitespace caption falls back to the fixed default title.
            Title = string.IsNullOrWhiteSpace(caption) ? "Výber nasledujúcej akcie" : caption;
            Description = description;

            ParseInitString(definition);
        }

        /// <summary>
        /// Every assignment sends a message, even when the value is unchanged, so repeating Cancel
        /// sends the result again.
        /// </summary>
        public bool DialogResult
        {
            get => _dialogResult;
            set
            {
                _dialogResult = value;
                if (_dialogResult)
                    DialogResultMessage.Send(this, true);
                else
                    DialogResultMessage.Send(this, false);
            }
        }

        public Dictionary<string, object> Result { get; private set; }

        public RelayCommand CancelCommand
        {
            get
            {
                return _cancelCommand
                    ?? (_cancelCommand = new RelayCommand(() => DialogResult = false));
            }
        }

        public RelayCommand SelectCommand
        {
            get
            {
                return _selectCommand
                    ?? (_selectCommand = new RelayCommand(SetResultAndClose));
            }
        }

        /// <summary>
        /// Result is null until Select runs. With no Inputs it becomes an empty dictionary. Field
        /// names must be unique and non-null: Dictionary.Add throws on a duplicate or null key, and
        /// DialogResult is then never set.
        /// </summary>
        private void SetResultAndClose()
        {
            // Load result from Inputs
            this.Result = new Dictionary<string, object>();
            if (Inputs != null)
            {
                for (int i = 0; i < Inputs.Count; i++)
                {
                    Result.Add(Inputs[i].Name, Inputs[i].Value);
                }
            }

            // Close dialog
            DialogResult = true;
        }

        public string Description
        {
            get => _description;
            set => Set(ref _description, value);
        }

        public string Title
        {
            get => _title;
            set => Set(ref _title, value);
        }

        public ObservableCollection<InputItemViewModel> Inputs
        {
            get => _inputs;
            set => Set(ref _inputs, value);
        }


        private void ParseInitString(string definition)
        {
            // For an empty definition, Inputs stays null rather than becoming an empty collection.
            if (string.IsNullOrWhiteSpace(definition))
            {
                Debug.WriteLine("Definicia vstupov je prazdna.");
                return;
            }

            Inputs = new ObservableCollection<InputItemViewModel>();
            // Splitting only on '\n' with RemoveEmptyEntries skips blank lines. Each remaining
            // line is one field, for example "Count;req;def:5;len:3".
            string[] wholeInputCollection = definition.Split(new char[] { '\n' }, System.StringSplitOptions.RemoveEmptyEntries);
            foreach (var item in wholeInputCollection)
            {
                var iitem = CreateInputItem(item);
                if (iitem != null)
                    Inputs.Add(iitem);
            }

        }

        private InputItemViewModel CreateInputItem(string item)
        {
            if (string.IsNullOrWhiteSpace(item))
            {
                Debug.WriteLine("Prazdna polozka v zadani vstupov.");
                return null;
            }

            InputItemViewModel iitemVm = null;
            var iitemParts = new List<string>(item.Split(new char[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries));

            // Any part containing the substring "enum", whether "type:enum", "type:enumd" or a
            // name that merely contains it, makes the field a combo box. Everything else becomes a
            // text or password box.
            if (iitemParts.Exists(x => x.Contains("enum")) || iitemParts.Exists(x => x.Contains("enumd")))
            {
                // enum
                iitemVm = CreateComboBoxInputViewModel(iitemParts);
            }
            else
            {
                // Textbox management or password
                iitemVm = CreateTextBoxInputViewModel(iitemParts);
            }

            return iitemVm;
        }

        private InputItemViewModel CreateTextBoxInputViewModel(List<string> itemParts)
        {
            var tbViewModel = new TextBoxInputViewModel(itemParts);
            return tbViewModel;
        }

        private InputItemViewModel CreateComboBoxInputViewModel(List<string> itemParts)
        {
            var cbViewModel = new ComboBoxInputViewModel(itemParts);
            return cbViewModel;
        }

    }
}
