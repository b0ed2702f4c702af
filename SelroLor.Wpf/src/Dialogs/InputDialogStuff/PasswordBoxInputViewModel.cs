/*
 * Text-field view model that adds a PasswordChar property, defaulting to '*', and otherwise parses
 * its definition exactly as TextBoxInputViewModel does.
 */
using System.Collections.Generic;

namespace SelroLor.Wpf.Dialogs.InputDialogStuff
{
    public class PasswordBoxInputViewModel : TextBoxInputViewModel
    {
        private char _passwordChar = '*';
        public PasswordBoxInputViewModel(List<string> itemParts) : base(itemParts)
        {

        }

        public char PasswordChar
        {
            get => _passwordChar;
            set
            {
                Set(nameof(PasswordChar), ref _passwordChar, value);
            }
        }
    }
}
