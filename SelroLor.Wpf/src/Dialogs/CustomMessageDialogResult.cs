/*
 * Holds the outcome of a custom message dialog: the chosen button's Value and Caption, its Index
 * (negative for the cancel and invalid sentinels) and the NoMoreValue flag.
 */
namespace SelroLor.Wpf.Dialogs {

    public class CustomMessageDialogResult
    {
        public string Caption { get; set; }
        public int Index { get; set; }
        public bool NoMoreValue { get; set; }
        public string Value { get; set; }

        public CustomMessageDialogResult(string value, string caption, int index,
                                         bool noMoreValue)
        {
            Value = value;
            Caption = caption;
            Index = index;
            NoMoreValue = noMoreValue;
        }
    }
}
