/*
 * Gives named access to glyphs of the Segoe MDL2 Assets font. Each field is a one-character string
 * in the Unicode Private Use Area, which shows the intended glyph only when the text is drawn with
 * FontFamily. Typical use sets a TextBlock's FontFamily to SymbolIcon.FontFamily and its Text to
 * one of the fields. These are public static fields rather than properties, so XAML reaches them
 * through {x:Static} instead of a Binding path, and any assignment at run time changes the value
 * for every user.
 */
using System.Windows.Media;

namespace SelroLor.Wpf.Fx
{
    public static class SymbolIcon
    {

        /// <summary>
        /// FontFamily is built from this value once, when the class initializes, so assigning Name
        /// later does not change FontFamily.
        /// </summary>
        public static string Name = "Segoe MDL2 Assets";
        // Use this FontFamily property with the following values
        public static FontFamily FontFamily = new FontFamily(Name);

        #region Icons with the unicode value


        /// <summary>
        /// Each value is one UTF-16 char, so its Length is 1; if it is joined with ordinary text in
        /// one TextBlock, that text is drawn in the symbol font too.
        /// </summary>
        public static string Accept = "\uE10B";

        public static string Account = "\uE168";

        public static string Add = "\uE109";

        public static string AddFriend = "\uE1E2";

        public static string AddNewFolder = "\uE1DA";

        public static string AlignCenter = "\uE1A1";

        public static string AlignLeft = "\uE1A2";

        public static string AlignRight = "\uE1A0";

        public static string Attach = "\uE16C";

        public static string Back = "\uE112";

        public static string BackToWindow = "\uE1D8";

        public static string Bold = "\uE19B";

        public static string Bookmarks = "\uE12F";

        /// <summary>
        /// Bullets and BulletedList hold different codes and are not aliases.
        /// </summary>
        public static string Bullets = "\uE292";

        public static string BulletedList = "\uE8FD";

        public static string Calculator = "\uE1D0";

        public static string Calendar = "\uE163";

        public static string CalendarDay = "\uE161";

        public static string CalendarReply = "\uE1DB";

        public static string CalendarWeek = "\uE162";

        public static string Camera = "\uE114";

        public static string Cancel = "\uE10A";

        /// <summary>
        /// Cancel and Cancel2 hold different codes, so the two names can draw different glyphs;
        /// choose by the code, not by the suffix.
        /// </summary>
        public static string Cancel2 = "\uE711";

        public static string ChooseLikeOrDislike = "\uE19D";

        /// <summary>
        /// Clear, Delete and Remove are three separate codes, and changing one leaves the others
        /// alone.
        /// </summary>
        public static string Clear = "\uE106";

        public static string ClearSelection = "\uE1C5";

        public static string Clock = "\uE121";

        public static string ClosePane = "\uE127";

        public static string Contact = "\uE13D";

        /// <summary>
        /// ContactInfoLegacy and ContactInfo are separate codes, and so are SendLegacy and Send
        /// further down.
        /// </summary>
        public static string ContactInfoLegacy = "\uE136";

        public static string ContactInfo = "\uE779";

        public static string Copy = "\uE16F";

        public static string Cut = "\uE16B";

        public static string DecreaseIndent = "\uE290";

        public static string Delete = "\uE107";

        public static string Dislike = "\uE19E";

        public static string Document = "\uE130";

        /// <summary>
        /// Down comes from a higher block of codes than Up, so the two values are not adjacent and
        /// cannot be derived from each other.
        /// </summary>
        public static string Down = "\uE74B";

        public static string Download = "\uE118";

        public static string Edit = "\uE104";

        public static string Filter = "\uE16E";

        public static string Find = "\uE11A";

        public static string Flag = "\uE129";

        /// <summary>
        /// Folder and UiFolder hold different codes, as do Switch and UiSwitch further down.
        /// </summary>
        public static string Folder = "\uE8B7";

        public static string UiFolder = "\uE188";

        public static string Font = "\uE185";

        public static string FontColor = "\uE186";

        public static string FontDecrease = "\uE1C6";

        public static string FontIncrease = "\uE1C7";

        public static string FontSize = "\uE1C8";

        public static string Forward = "\uE111";

        public static string FullScreen = "\uE1D9";

        public static string Globe = "\uE12B";

        public static string GoToToday = "\uE184";

        public static string Hamburger = "\uE700";

        public static string Hand = "\uE7C9";

        public static string Help = "\uE11B";

        public static string Highlight = "\uE193";

        public static string History = "\uE81C";

        public static string Home = "\uE10F";

        public static string Important = "\uE171";

        public static string IncreaseIndent = "\uE291";

        public static string Italic = "\uE199";

        public static string Layout = "\uE2AE";

        public static string Length = "\uE2AD";

        public static string Library = "\uE1D3";

        public static string Like = "\uE19F";

        public static string Link = "\uE167";

        public static string List = "\uE14C";

        public static string Lock = "\uE1F6";

        public static string Mail = "\uE119";

        public static string MailFilled = "\uE135";

        public static string MailForward = "\uE120";

        public static string MailReply = "\uE172";

        public static string MailReplyAll = "\uE165";

        public static string Message = "\uE8BD";

        public static string More = "\uE10C";

        public static string MoreOptions = "\uE133";

        public static string MoveToFolder = "\uE19C";

        public static string Next = "\uE101";

        public static string OpenFileLocation = "\uE197";

        public static string OpenInNewWindow = "\uE8A7";

        public static string OpenLocal = "\uE1A5";

        public static string OpenPane = "\uE126";

        public static string Page = "\uE132";

        /// <summary>
        /// Page2 and Printer2 are codes distinct from Page and Printer, not aliases of them.
        /// </summary>
        public static string Page2 = "\uE160";

        public static string Paste = "\uE16D";

        public static string Pause = "\uE103";

        public static string People = "\uE125";

        public static string Permissions = "\uE192";

        public static string Person = "\uE2AF";

        public static string Phone = "\uE13A";

        public static string PhoneBook = "\uE1D4";

        public static string PictureLibrary = "\uE158";

        public static string Play = "\uE102";

        public static string Post = "\uE134";

        public static string Preview = "\uE295";

        public static string Previous = "\uE100";

        public static string Printer = "\uE2F6";

        public static string Printer2 = "\uE749";

        public static string ProtectedDocument = "\uE131";

        public static string Record = "\uE1F5";

        public static string Redo = "\uE10D";

        public static string Read = "\uE8C3";

        public static string Refresh = "\uE149";

        public static string Rename = "\uE13E";

        public static string Remove = "\uE108";

        public static string Repair = "\uE15E";

        public static string Reply = "\uE97A";

        public static string Resolution = "\uE2AC";

        public static string Save = "\uE105";

        public static string SaveAs = "\uE28F";

        public static string SaveLocal = "\uE159";

        public static string Scan = "\uE294";

        /// <summary>
        /// ScrollUpLegacy and ScrollDownLegacy carry the same codes as AngleUp and AngleDown at the
        /// end of the class, but they are separate fields, so editing one does not update its twin.
        /// </summary>
        public static string ScrollUpLegacy = "\uE010";

        public static string ScrollDownLegacy = "\uE011";

        public static string SelectAll = "\uE14E";

        public static string SendLegacy = "\uE122";

        public static string Send = "\uE724";

        public static string SendFilled = "\uE725";

        /// <summary>
        /// Setting and Settings differ by one letter but hold different codes.
        /// </summary>
        public static string Setting = "\uE115";

        public static string Settings = "\uE713";

        public static string ShowAllFiles = "\uE154";

        public static string ShowResults = "\uE15C";

        public static string Sort = "\uE174";

        public static string Status = "\uE187";

        public static string Stop = "\uE15B";

        public static string Switch = "\uE8AB";

        public static string UiSwitch = "\uE13C";

        public static string Sync = "\uE117";

        public static string SyncFolder = "\uE1DF";

        public static string Tag = "\uE1CB";

        public static string TwoPage = "\uE11E";

        public static string Underline = "\uE19A";

        public static string Undo = "\uE10E";

        public static string Unlock = "\uE1F7";

        public static string UnsyncFolder = "\uE1DD";

        public static string Up = "\uE110";

        public static string Upload = "\uE11C";

        public static string World = "\uE128";

        public static string ZoomIn = "\uE12E";

        public static string ZoomNeutral = "\uE1A3";

        public static string ZoomOut = "\uE1A4";
        #endregion

        /// <summary>
        /// These eight sit outside the region but follow the same pattern; OpenDown and OpenUp are
        /// codes distinct from Down and Up above.
        /// </summary>
        public static string ArrowLeft = "\uE72B";
        public static string ArrowRight = "\uE72A";
        public static string OpenDown = "\uE70D";
        public static string OpenUp = "\uE70E";
        public static string AngleLeft = "\uE00E";
        public static string AngleRight = "\uE00F";
        /// <summary>
        /// AngleUp and AngleDown share their codes with ScrollUpLegacy and ScrollDownLegacy.
        /// </summary>
        public static string AngleUp = "\uE010";
        public static string AngleDown = "\uE011";
    }
}
