namespace SelroLor.Wpf.Dialogs
{
    /// <summary>
    /// Option chosen in the option dialog: its value and caption from the definition line and its
    /// zero-based position.
    /// </summary>
    public class OptionDialogResult
    {
        public string Caption { get; set; }
        public int Index { get; set; }
        public string Value { get; set; }

        public OptionDialogResult(string value, string caption, int index)
        {
            Value = value;
            Caption = caption;
            Index = index;
        }
    }
}
