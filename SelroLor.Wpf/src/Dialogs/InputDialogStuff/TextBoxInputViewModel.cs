/*
 * View model for a text or password field. The base constructor first removes plain parts and sets
 * Name, IsRequired, DefaultValue and Type. This constructor then takes the remaining colon parts
 * "format:", "len:" and "type:", removing those it recognises. Finally the name decides the kind:
 * a name containing "heslo" makes a password field unless it also contains "_viditelne_". Any
 * other field keeps its given Type or defaults to "txt".
 */
using System.Collections.Generic;

namespace SelroLor.Wpf.Dialogs.InputDialogStuff
{
    public class TextBoxInputViewModel : InputItemViewModel
    {
        private string _format;
        private bool _isPassword;
        private int _maxLength;
        public TextBoxInputViewModel(List<string> itemParts) : base(itemParts)
        {
            ParseDefinition(itemParts);
        }

        public string Format
        {
            get => _format;
            set
            {
                Set(nameof(Format), ref _format, value);
            }
        }

        public bool IsPassword
        {
            get => _isPassword;
            set
            {
                Set(nameof(IsPassword), ref _isPassword, value);
            }
        }

        public int MaxLength
        {
            get => _maxLength;
            set
            {
                Set(nameof(MaxLength), ref _maxLength, value);
            }
        }

        /// <summary>
        /// Only the colon parts left behind by the base parser arrive here. "def:" and "name:" fall
        /// into the default branch and stay in the list.
        /// </summary>
        private void ParseDefinition(List<string> itemParts)
        {
            var toRemoveItems = new List<string>();

            foreach (var part in itemParts)
            {
                if (part.Contains(":"))
                {
                    if (ParseColonProperties(part))
                        toRemoveItems.Add(part);

                    continue;
                }
            }

            itemParts.RemoveAll(x => toRemoveItems.Contains(x));

            // Name is null when the definition gave none; such a field is never a password by name.
            if (Name != null && Name.ToLower().Contains("heslo"))
            {
                // The checks ignore case, but Replace removes only the lowercase marker. For
                // example, "Heslo_viditelne_" becomes the visible field "Heslo", while "heslo"
                // becomes a masked field with Type "pwd" whatever type part was given.
                if (!Name.ToLower().Contains("_viditelne_"))
                {
                    IsPassword = true;
                    Type = "pwd";
                }
                else
                    Name = Name.Replace("_viditelne_", string.Empty);
            }
            else
                Type = string.IsNullOrWhiteSpace(Type) ? "txt" : Type;
        }

        /// <summary>
        /// Parsovanie tvaru označenia položky: &lt;názov vo vlastnosti&gt;: &lt;hodnota&gt;
        /// </summary>
        /// <param name="item"></param>
        /// <returns>True, ak sa dá polozka odobrat z parseru</returns>
        private bool ParseColonProperties(string item)
        {
            string[] pair = item.Split(new char[] { ':' });
            if (pair.Length != 2)
                return false;

            // Examples of definition:
            // format:date - Zatial len datum
            switch (pair[0].ToLower())
            {
                case "format":
                    Format = pair[1];
                    break;
                case "len":
                    // A value that is not an integer, such as "len:abc", makes int.Parse throw,
                    // and the exception leaves the constructor.
                    MaxLength = int.Parse(pair[1]);
                    break;
                case "type":  // Mozne hodnoty: txt (default)|pwd
                    Type = pair[1];
                    break;
                default:
                    return false;
            }

            // A recognised key returns true, so the caller removes that part from the list.
            return true;
        }
    }
}
