/*
 * Base view model for one dialog field, built from the semicolon-separated parts of one definition
 * line. The constructor consumes plain parts: "req" marks the field as required, and any other
 * plain part becomes Name. It also reads "def:", "name:" and "type:" pairs but leaves every colon
 * part in the list, so a subclass constructor can parse them again. Value starts out as the parsed
 * default.
 */
using GalaSoft.MvvmLight;
using System.Collections.Generic;
using System.Linq;

namespace SelroLor.Wpf.Dialogs.InputDialogStuff
{
    public class InputItemViewModel : ViewModelBase
    {
        private object _defaultValue;
        private bool _isRequired;
        private string _name;
        private string _type;
        private object _value;

        public InputItemViewModel(List<string> itemParts)
        {
            ParseDefinition(itemParts);

            // Runs after parsing, so a "def:5" part makes the initial Value the string "5";
            // without a def part Value starts as null.
            Value = DefaultValue; // Init value of control
        }

        public virtual object DefaultValue
        {
            get => _defaultValue;
            set => Set(ref _defaultValue, value);
        }

        public bool IsRequired
        {
            get => _isRequired;
            set => Set(ref _isRequired, value);
        }

        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }

        public string Type
        {
            get => _type;
            set => Set(ref _type, value);
        }

        public virtual object Value
        {
            get => _value;
            set => Set(ref _value, value);
        }

        /// <summary>
        /// Parts are handled in order, so a later name wins. For ["name:A", "B"], Name ends as "B".
        /// RemoveAll drops every copy of a removed part.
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

                if (part == "req")
                {
                    IsRequired = true;
                    toRemoveItems.Add(part);

                    continue;
                }

                // default == name
                Name = part;
                toRemoveItems.Add(part);
            }

            itemParts.RemoveAll(x => toRemoveItems.Contains(x));
        }

        /// <summary>
        /// Parsovanie tvaru označenia položky: &lt;názov vo vlastnosti&gt;: &lt;hodnota&gt;
        /// </summary>
        /// <param name="item"></param>
        /// <returns>True, ak sa dá polozka odobrat z parseru</returns>
        private bool ParseColonProperties(string item)
        {
            // Only parts that split into exactly two pieces count, so "def:10:30" is ignored. The
            // key is compared case-insensitively, but neither key nor value is trimmed, so "def:
            // x" gives " x" and " def:x" matches nothing.
            string[] pair = item.Split(new char[] { ':' });
            if (pair.Length != 2)
                return false;

            // Examples of definition:
            // def:My_Default_Value
            // name:Some_Display_Name
            // type:enum | type:enumd - Comboxbox
            switch (pair[0].ToLower())
            {
                case "def":
                    DefaultValue = pair[1];
                    break;
                case "name":
                    Name = pair[1];
                    break;
                case "type":
                    Type = pair[1];
                    break;
            }

            // Always false, so colon parts stay in the list for the subclass parser.
            return false;
        }
    }
}
