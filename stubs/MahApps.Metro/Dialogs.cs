// Stand-in for the MahApps.Metro dialog types, written for this project: the enums and settings
// the code passes to its own dialog window (which draws the buttons and returns the result).
namespace MahApps.Metro.Controls.Dialogs
{
    /// <summary>
    /// Which buttons a message dialog shows. The order matters: each style adds buttons to the one
    /// before it (callers compare styles with &gt;).
    /// </summary>
    public enum MessageDialogStyle
    {
        Affirmative = 0,
        AffirmativeAndNegative = 1,
        AffirmativeAndNegativeAndSingleAuxiliary = 2,
        AffirmativeAndNegativeAndDoubleAuxiliary = 3
    }

    /// <summary>The button a message dialog was closed with.</summary>
    public enum MessageDialogResult
    {
        Affirmative = 0,
        Negative = 1,
        FirstAuxiliary = 2,
        SecondAuxiliary = 3
    }

    /// <summary>Button texts, default input text and default focused button of a message dialog.</summary>
    public class MetroDialogSettings
    {
        public MetroDialogSettings()
        {
            AffirmativeButtonText = "OK";
            NegativeButtonText = "Cancel";
            DefaultText = string.Empty;
            DefaultButtonFocus = MessageDialogResult.Affirmative;
        }

        public string AffirmativeButtonText { get; set; }

        public string NegativeButtonText { get; set; }

        public string FirstAuxiliaryButtonText { get; set; }

        public string SecondAuxiliaryButtonText { get; set; }

        public string DefaultText { get; set; }

        public MessageDialogResult DefaultButtonFocus { get; set; }
    }
}
