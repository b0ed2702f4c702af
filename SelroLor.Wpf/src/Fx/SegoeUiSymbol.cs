/*
 * Holds the Segoe UI Symbol font family together with named glyph strings to be drawn in that
 * font, for example as SymbolItem content.
 */
using System.Windows.Media;

namespace SelroLor.Wpf.Fx
{
    public static class SegoeUiSymbol
    {
        public static string Name = "Segoe UI Symbol";

        /// <summary>
        /// Built once from Name when the class is first used, so assigning Name afterwards does not
        /// change this FontFamily.
        /// </summary>
        public static FontFamily FontFamily = new FontFamily(Name);

        /// <summary>
        /// Each value is a single character meant to be rendered with the FontFamily above, so any
        /// text showing one of them must have that font set.
        /// </summary>
        public static string
            Accept = "\uE10B",
            Add = "\uE109",
            AddFriend = "\uE1E2",
            Contact = "\uE13D",
            ContactInfo = "\uE136",
            Copy = "\uE16F",
            Cut = "\uE16B",
            Paste = "\uE16D",
            Discard = "\uE107",
            Edit = "\uE104",
            Filter = "\uE16E",
            Hand = "\uE1E3",
            History = "\uE2AD",
            ChevronLeft = "\uE016",
            ChevronRight = "\uE017",
            ChevronUp = "\uE018",
            ChevronDown = "\uE019",
            Mail = "\uE119",
            MailRead = "\uE166",
            OpenLocal = "\uE197",
            Printer = "\uE2F6",
            Reply = "\uE248",
            Save = "\uE105",
            ThinnestChevronLeft = "\uE096",
            ThinnestChevronRight = "\uE097",
            ThinnestChevronUp = "\uE098",
            ThinnestChevronDown = "\uE099",
            Refresh = "\uE117",
            Search = "\uE11A",
            Send = "\uE122",
            Setting = "\uE115",
            Settings = "\uE2F9",
            ZoomIn = "\uE12E",
            ZoomOut = "\uE1A4";
    }
}
