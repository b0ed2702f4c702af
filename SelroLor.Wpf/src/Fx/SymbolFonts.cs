/*
 * Supplies the icons for WPF controls as SymbolItem values, each pairing a text content with a
 * FontFamily and a FontSize, and chooses the font source from the system flags in
 * WpfConfig.Global. Each symbol has a private static cache field, a public SymbolItem property
 * that builds the item through its Create method on first read and stores it, and three flat
 * properties that read Content, FontFamily and FontSize from that cached item. Every Create method
 * tests IsWindows10 first and takes a SymbolIcon glyph when it holds. Otherwise, depending on the
 * method and on ShallShowIconsIfNotWin10 and IsWindows7OrLess10, it falls back to a SegoeUiSymbol,
 * Webdings or Wingdings glyph, a Tahoma text label, or NullSymbolItem. Because each item is built
 * once and kept, the flags count only at the first read of each symbol, and a later change in
 * WpfConfig.Global does not reach symbols already read.
 */
namespace SelroLor.Wpf.Fx
{
    using System.Windows.Media;


    /// <summary>
    /// Every member is static, so the cache fields below are shared by the whole process and by
    /// every window or control that reads a symbol; nothing here is per instance.
    /// </summary>
    public static class SymbolFonts
    {
        /// <summary>
        /// Cache for Accept. It is null until Accept is first read and then holds the item
        /// CreateAccept built. Each field in this block follows the same null-then-set pattern and
        /// backs the property of the matching name.
        /// </summary>
        private static SymbolItem _accept;
        private static SymbolItem _addFriend;
        private static SymbolItem _addNew;
        private static SymbolItem _search;
        private static SymbolItem _settings;
        private static SymbolItem _showDetail;
        /// <summary>
        /// Backs ArrowUp; there is no property named Up.
        /// </summary>
        private static SymbolItem _up;
        private static SymbolItem _cancel;
        private static SymbolItem _clearItem;
        private static SymbolItem _close;
        private static SymbolItem _collapseLines;
        private static SymbolItem _collapseExpander;
        private static SymbolItem _contact;
        private static SymbolItem _contactInfo;
        private static SymbolItem _copy;
        private static SymbolItem _delete;
        private static SymbolItem _edit;
        private static SymbolItem _expandExpander;
        private static SymbolItem _expandLines;
        /// <summary>
        /// Backs DismissToast, which CreateDismissToast fills with an arrow glyph rather than a
        /// close glyph.
        /// </summary>
        private static SymbolItem _dismissToast;
        /// <summary>
        /// Backs ArrowDown; there is no property named Down.
        /// </summary>
        private static SymbolItem _down;
        private static SymbolItem _filter;
        private static SymbolItem _goBack;
        private static SymbolItem _goForward;
        private static SymbolItem _history;
        private static SymbolItem _mailRead;
        private static SymbolItem _mailUnread;
        private static SymbolItem _hand;
        private static SymbolItem _openInNewWindow;
        private static SymbolItem _openLocal;
        private static SymbolItem _phone;
        private static SymbolItem _printer;
        private static SymbolItem _reload;
        private static SymbolItem _reply;
        private static SymbolItem _save;
        private static SymbolItem _send;
        /// <summary>
        /// Backs SendFilled, whose non-Win10 items match those of Send.
        /// </summary>
        private static SymbolItem _sendFilled;
        private static SymbolItem _zoomIn;
        private static SymbolItem _zoomOut;

        /// <summary>
        /// Placeholder for a symbol that has no glyph in the current mode. Content is null, so the
        /// item carries no text, while FontFamily and FontSize still hold values (the SymbolIcon
        /// font at 12), so a reader of those two never gets null from it. The =&gt; body builds a
        /// new instance on every read. When a Create method returns it, the cache field stores that
        /// instance, which is non-null, so the symbol is never rebuilt.
        /// </summary>
        public static SymbolItem NullSymbolItem =>
            new SymbolItem
                              {
                                  Content = null,
                                  FontFamily = new FontFamily(SymbolIcon.Name),
                                  FontSize = 12,
                              };

        /// <summary>
        /// Flat accessors for Accept. Each one reads the cached item, so whichever of the three is
        /// read first triggers CreateAccept and the other two reuse its result. AcceptContent is
        /// null when CreateAccept returned NullSymbolItem. Every symbol below repeats this Content,
        /// FontFamily and FontSize trio over its own SymbolItem property.
        /// </summary>
        public static string AcceptContent => Accept.Content;

        public static FontFamily AcceptFontFamily => Accept.FontFamily;

        public static double AcceptFontSize => Accept.FontSize;

        /// <summary>
        /// Null when IsWindows10 is false and ShallShowIconsIfNotWin10 is false, because
        /// CreateAddFriendItem then returns NullSymbolItem.
        /// </summary>
        public static string AddFriendContent => AddFriend.Content;

        public static FontFamily AddFriendFontFamily => AddFriend.FontFamily;

        public static double AddFriendFontSize => AddFriend.FontSize;

        /// <summary>
        /// AddNewFontSize is 15 on every route that yields a glyph, and 12 when the item is
        /// NullSymbolItem.
        /// </summary>
        public static string AddNewContent => AddNew.Content;

        public static FontFamily AddNewFontFamily => AddNew.FontFamily;

        public static double AddNewFontSize => AddNew.FontSize;

        /// <summary>
        /// ArrowDown never resolves to NullSymbolItem. CreateArrowDown skips the
        /// ShallShowIconsIfNotWin10 check and uses a Wingdings glyph whenever IsWindows10 is false,
        /// so ArrowDownFontSize is 12 on both paths.
        /// </summary>
        public static string ArrowDownContent => ArrowDown.Content;

        public static FontFamily ArrowDownFontFamily => ArrowDown.FontFamily;

        public static double ArrowDownFontSize => ArrowDown.FontSize;

        /// <summary>
        /// Unlike ArrowDown, ArrowUp can resolve to NullSymbolItem because CreateArrowUp does check
        /// ShallShowIconsIfNotWin10. With IsWindows10 false and that flag false, ArrowUpContent is
        /// null and ArrowUpFontSize is 12; with the flag true, the size is 18.
        /// </summary>
        public static string ArrowUpContent => ArrowUp.Content;

        public static FontFamily ArrowUpFontFamily => ArrowUp.FontFamily;

        public static double ArrowUpFontSize => ArrowUp.FontSize;

        /// <summary>
        /// CancelFontSize is 15 on the IsWindows10 path and 18 otherwise. The fallback glyph is
        /// Webdings.Close, the same constant that ClearItem and Close use and that one Delete
        /// branch uses.
        /// </summary>
        public static string CancelContent => Cancel.Content;

        public static FontFamily CancelFontFamily => Cancel.FontFamily;

        public static double CancelFontSize => Cancel.FontSize;

        /// <summary>
        /// ClearItem draws the same glyphs as Cancel on both paths, but at size 12 on each.
        /// </summary>
        public static string ClearItemContent => ClearItem.Content;

        public static FontFamily ClearItemFontFamily => ClearItem.FontFamily;

        public static double ClearItemFontSize => ClearItem.FontSize;

        /// <summary>
        /// Close draws the same glyphs as Cancel. Its size is 15 on the IsWindows10 path and 12
        /// otherwise, whereas Cancel rises to 18 on the fallback.
        /// </summary>
        public static string CloseContent => Close.Content;

        public static FontFamily CloseFontFamily => Close.FontFamily;

        public static double CloseFontSize => Close.FontSize;

        /// <summary>
        /// CreateCollapseExpander assigns no FontSize on either path, so this returns whatever
        /// value SymbolItem holds when FontSize is left unset.
        /// </summary>
        public static string CollapseExpanderContent => CollapseExpander.Content;

        public static FontFamily CollapseExpanderFontFamily => CollapseExpander.FontFamily;

        public static double CollapseExpanderFontSize => CollapseExpander.FontSize;

        /// <summary>
        /// CollapseLines has no NullSymbolItem route, so its content comes from SymbolIcon.OpenUp
        /// or Webdings.TriangleUp, both at 12.
        /// </summary>
        public static string CollapseLinesContent => CollapseLines.Content;

        public static FontFamily CollapseLinesFontFamily => CollapseLines.FontFamily;

        public static double CollapseLinesFontSize => CollapseLines.FontSize;

        /// <summary>
        /// On the last fallback, ContactContent is Webdings.Incognito at size 24, the largest
        /// Webdings size in this class.
        /// </summary>
        public static string ContactContent => Contact.Content;

        public static FontFamily ContactFontFamily => Contact.FontFamily;

        public static double ContactFontSize => Contact.FontSize;

        /// <summary>
        /// Null on two non-Win10 routes: when ShallShowIconsIfNotWin10 is false, and when it is
        /// true but IsWindows7OrLess10 is false.
        /// </summary>
        public static string ContactInfoContent => ContactInfo.Content;

        public static FontFamily ContactInfoFontFamily => ContactInfo.FontFamily;

        public static double ContactInfoFontSize => ContactInfo.FontSize;

        /// <summary>
        /// On the last fallback CopyContent is a literal word drawn in Tahoma at 12, not a single
        /// glyph, so its value can run to several characters.
        /// </summary>
        public static string CopyContent => Copy.Content;

        public static FontFamily CopyFontFamily => Copy.FontFamily;

        public static double CopyFontSize => Copy.FontSize;

        /// <summary>
        /// Delete falls back to SegoeUiSymbol.Discard at 16, or to Webdings.Close at 20, depending
        /// on IsWindows7OrLess10.
        /// </summary>
        public static string DeleteContent => Delete.Content;

        public static FontFamily DeleteFontFamily => Delete.FontFamily;

        public static double DeleteFontSize => Delete.FontSize;

        /// <summary>
        /// DismissToast has no NullSymbolItem route: it is SymbolIcon.ArrowRight or
        /// Wingdings.TinyArrowRight, at 12 either way.
        /// </summary>
        public static string DismissToastContent => DismissToast.Content;

        public static FontFamily DismissToastFontFamily => DismissToast.FontFamily;

        public static double DismissToastFontSize => DismissToast.FontSize;

        /// <summary>
        /// On the last fallback EditFontSize is 24, which matches Contact for the largest size
        /// returned here.
        /// </summary>
        public static string EditContent => Edit.Content;

        public static FontFamily EditFontFamily => Edit.FontFamily;

        public static double EditFontSize => Edit.FontSize;

        /// <summary>
        /// As with CollapseExpander, CreateExpandExpander sets no FontSize, so this reads
        /// SymbolItem's unassigned value.
        /// </summary>
        public static string ExpandExpanderContent => ExpandExpander.Content;

        public static FontFamily ExpandExpanderFontFamily => ExpandExpander.FontFamily;

        public static double ExpandExpanderFontSize => ExpandExpander.FontSize;

        /// <summary>
        /// ExpandLines falls back to Webdings.TriangleDown, the same glyph CollapseExpander uses on
        /// its fallback.
        /// </summary>
        public static string ExpandLinesContent => ExpandLines.Content;

        public static FontFamily ExpandLinesFontFamily => ExpandLines.FontFamily;

        public static double ExpandLinesFontSize => ExpandLines.FontSize;

        /// <summary>
        /// The last fallback for Filter is also literal text in Tahoma, at 15 rather than the 12
        /// used by Copy.
        /// </summary>
        public static string FilterContent => Filter.Content;

        public static FontFamily FilterFontFamily => Filter.FontFamily;

        public static double FilterFontSize => Filter.FontSize;

        /// <summary>
        /// GoBack never resolves to NullSymbolItem; its fallback is Wingdings.TinyArrowLeft at 18.
        /// </summary>
        public static string GoBackContent => GoBack.Content;

        public static FontFamily GoBackFontFamily => GoBack.FontFamily;

        public static double GoBackFontSize => GoBack.FontSize;

        /// <summary>
        /// GoForward falls back to Wingdings.TinyArrowRight at 18, the glyph that DismissToast and
        /// ShowDetail also use on their fallbacks.
        /// </summary>
        public static string GoForwardContent => GoForward.Content;

        public static FontFamily GoForwardFontFamily => GoForward.FontFamily;

        public static double GoForwardFontSize => GoForward.FontSize;

        /// <summary>
        /// History has no NullSymbolItem route, and its non-Win10 item ignores IsWindows7OrLess10,
        /// so every non-Win10 system gets the SegoeUiSymbol glyph at 18.
        /// </summary>
        public static string HistoryContent => History.Content;

        public static FontFamily HistoryFontFamily => History.FontFamily;

        public static double HistoryFontSize => History.FontSize;

        /// <summary>
        /// Null on the same two routes as ContactInfo, because CreateHand ends in NullSymbolItem
        /// when IsWindows7OrLess10 is false.
        /// </summary>
        public static string HandContent => Hand.Content;

        public static FontFamily HandFontFamily => Hand.FontFamily;

        public static double HandFontSize => Hand.FontSize;

        /// <summary>
        /// On the last fallback MailRead and MailUnread both use Wingdings.Mail at 18, so the two
        /// are drawn alike there.
        /// </summary>
        public static string MailReadContent => MailRead.Content;

        public static FontFamily MailReadFontFamily => MailRead.FontFamily;

        public static double MailReadFontSize => MailRead.FontSize;

        /// <summary>
        /// The SegoeUiSymbol route gives MailUnread SegoeUiSymbol.Mail, a different glyph from
        /// MailRead's SegoeUiSymbol.MailRead.
        /// </summary>
        public static string MailUnreadContent => MailUnread.Content;

        public static FontFamily MailUnreadFontFamily => MailUnread.FontFamily;

        public static double MailUnreadFontSize => MailUnread.FontSize;

        /// <summary>
        /// OpenInNewWindowContent is non-null only on the IsWindows10 path; every non-Win10 route
        /// ends at NullSymbolItem.
        /// </summary>
        public static string OpenInNewWindowContent => OpenInNewWindow.Content;

        public static FontFamily OpenInNewWindowFontFamily => OpenInNewWindow.FontFamily;

        public static double OpenInNewWindowFontSize => OpenInNewWindow.FontSize;

        /// <summary>
        /// OpenLocal is null on the same two routes as ContactInfo and Hand.
        /// </summary>
        public static string OpenLocalContent => OpenLocal.Content;

        public static FontFamily OpenLocalFontFamily => OpenLocal.FontFamily;

        public static double OpenLocalFontSize => OpenLocal.FontSize;

        /// <summary>
        /// Phone behaves like OpenInNewWindow: a glyph only when IsWindows10 is true, and
        /// NullSymbolItem otherwise.
        /// </summary>
        public static string PhoneContent => Phone.Content;

        public static FontFamily PhoneFontFamily => Phone.FontFamily;

        public static double PhoneFontSize => Phone.FontSize;

        /// <summary>
        /// Printer is null on the same two routes as ContactInfo, Hand and OpenLocal.
        /// </summary>
        public static string PrinterContent => Printer.Content;

        public static FontFamily PrinterFontFamily => Printer.FontFamily;

        public static double PrinterFontSize => Printer.FontSize;

        /// <summary>
        /// Reload has a glyph on all three non-Win10 routes that show icons, ending with
        /// Webdings.Refresh at 18.
        /// </summary>
        public static string ReloadContent => Reload.Content;

        public static FontFamily ReloadFontFamily => Reload.FontFamily;

        public static double ReloadFontSize => Reload.FontSize;

        /// <summary>
        /// On the SegoeUiSymbol route ReplyFontSize is 20, larger than the 16 that most
        /// SegoeUiSymbol items here use.
        /// </summary>
        public static string ReplyContent => Reply.Content;

        public static FontFamily ReplyFontFamily => Reply.FontFamily;

        public static double ReplyFontSize => Reply.FontSize;

        /// <summary>
        /// Save never resolves to NullSymbolItem. CreateSaveItem skips both fallback flags and uses
        /// Wingdings.Save at 22 whenever IsWindows10 is false.
        /// </summary>
        public static string SaveContent => Save.Content;

        public static FontFamily SaveFontFamily => Save.FontFamily;

        public static double SaveFontSize => Save.FontSize;

        /// <summary>
        /// Search sizes run 15 for SymbolIcon and SegoeUiSymbol and 18 for Webdings, so a layout
        /// must allow for the larger fallback.
        /// </summary>
        public static string SearchContent => Search.Content;

        public static FontFamily SearchFontFamily => Search.FontFamily;

        public static double SearchFontSize => Search.FontSize;

        /// <summary>
        /// Send and SendFilled share both non-Win10 items, so only the IsWindows10 path tells them
        /// apart.
        /// </summary>
        public static string SendContent => Send.Content;

        public static FontFamily SendFontFamily => Send.FontFamily;

        public static double SendFontSize => Send.FontSize;

        public static string SendFilledContent => SendFilled.Content;

        public static FontFamily SendFilledFontFamily => SendFilled.FontFamily;

        public static double SendFilledFontSize => SendFilled.FontSize;

        /// <summary>
        /// On the last fallback Settings uses Webdings.Tools at 18, a glyph whose name differs from
        /// the SymbolIcon and SegoeUiSymbol ones.
        /// </summary>
        public static string SettingsContent => Settings.Content;

        public static FontFamily SettingsFontFamily => Settings.FontFamily;

        public static double SettingsFontSize => Settings.FontSize;

        /// <summary>
        /// ShowDetail's non-Win10 item is Wingdings.TinyArrowRight at 18 and does not consult
        /// IsWindows7OrLess10.
        /// </summary>
        public static string ShowDetailContent => ShowDetail.Content;

        public static FontFamily ShowDetailFontFamily => ShowDetail.FontFamily;

        public static double ShowDetailFontSize => ShowDetail.FontSize;

        /// <summary>
        /// ZoomIn and ZoomOut share one shape: 16 for SymbolIcon and SegoeUiSymbol, and 18 for
        /// their Webdings fallbacks.
        /// </summary>
        public static string ZoomInContent => ZoomIn.Content;

        public static FontFamily ZoomInFontFamily => ZoomIn.FontFamily;

        public static double ZoomInFontSize => ZoomIn.FontSize;

        public static string ZoomOutContent => ZoomOut.Content;

        public static FontFamily ZoomOutFontFamily => ZoomOut.FontFamily;

        public static double ZoomOutFontSize => ZoomOut.FontSize;

        /// <summary>
        /// Read through to WpfConfig.Global on every access and not cached here. The Create methods
        /// still consult it only once per symbol, because their results are cached.
        /// </summary>
        public static bool IsWindows10 => WpfConfig.Global.IsWindows10;

        /// <summary>
        /// Consulted only after IsWindows10 is false and ShallShowIconsIfNotWin10 is true. Where a
        /// Create method has a third branch, true picks the SegoeUiSymbol item and false picks
        /// Webdings, Wingdings, Tahoma text or NullSymbolItem.
        /// </summary>
        public static bool IsWindows7OrLess10 => WpfConfig.Global.IsWindows7OrLess10;

        /// <summary>
        /// When false, each Create method that checks it returns NullSymbolItem on non-Win10
        /// systems. The methods that skip it (ArrowDown, Save, Cancel, ClearItem, Close,
        /// CollapseExpander, CollapseLines, ExpandExpander, ExpandLines, DismissToast, GoBack,
        /// GoForward, History) still return a glyph.
        /// </summary>
        public static bool ShallShowIconsIfNotWin10 => WpfConfig.Global.ShallShowIconsIfNotWin10;

        /// <summary>
        /// Lazy cache. When _accept is null, CreateAccept runs, and the assignment both stores and
        /// returns its result; later reads return the stored item unchanged. Since every Create
        /// method returns a non-null SymbolItem, NullSymbolItem included, each field is filled
        /// once.
        /// </summary>
        public static SymbolItem Accept => _accept ?? (_accept = CreateAccept());

        public static SymbolItem AddFriend => _addFriend ?? (_addFriend = CreateAddFriendItem());

        public static SymbolItem AddNew => _addNew ?? (_addNew = CreateAddNewItem());

        /// <summary>
        /// Every SymbolItem property from here down uses the same ?? pattern, each over its own
        /// field and Create method.
        /// </summary>
        public static SymbolItem Search => _search ?? (_search = CreateSearch());

        public static SymbolItem Settings => _settings ?? (_settings = CreateSettings());

        public static SymbolItem ShowDetail => _showDetail ?? (_showDetail = CreateShowDetail());

        /// <summary>
        /// Reads _up and fills it with CreateArrowUp.
        /// </summary>
        public static SymbolItem ArrowUp => _up ?? (_up = CreateArrowUp());

        public static SymbolItem Cancel => _cancel ?? (_cancel = CreateCancel());

        public static SymbolItem ClearItem => _clearItem ?? (_clearItem = CreateClearItem());

        public static SymbolItem Close => _close ?? (_close = CreateClose());

        public static SymbolItem CollapseLines => _collapseLines ?? (_collapseLines = CreateCollapseLines());

        public static SymbolItem CollapseExpander => _collapseExpander ?? (_collapseExpander = CreateCollapseExpander());

        public static SymbolItem Contact => _contact ?? (_contact = CreateContact());

        public static SymbolItem ContactInfo => _contactInfo ?? (_contactInfo = CreateContactInfo());

        public static SymbolItem Copy => _copy ?? (_copy = CreateCopy());

        /// <summary>
        /// Delete is filled by CreateDeleteItem; AddNew, Edit and Save likewise call Create methods
        /// with an Item suffix.
        /// </summary>
        public static SymbolItem Delete => _delete ?? (_delete = CreateDeleteItem());

        public static SymbolItem Edit => _edit ?? (_edit = CreateEditItem());

        public static SymbolItem ExpandExpander => _expandExpander ?? (_expandExpander = CreateExpandExpander());

        public static SymbolItem ExpandLines => _expandLines ?? (_expandLines = CreateExpandLines());

        public static SymbolItem DismissToast => _dismissToast ?? (_dismissToast = CreateDismissToast());

        /// <summary>
        /// Reads _down and fills it with CreateArrowDown.
        /// </summary>
        public static SymbolItem ArrowDown => _down ?? (_down = CreateArrowDown());

        public static SymbolItem Filter => _filter ?? (_filter = CreateFilter());

        public static SymbolItem GoBack => _goBack ?? (_goBack = CreateGoBack());

        public static SymbolItem GoForward => _goForward ?? (_goForward = CreateGoForward());

        public static SymbolItem History => _history ?? (_history = CreateHistory());

        public static SymbolItem MailRead => _mailRead ?? (_mailRead = CreateMailRead());

        public static SymbolItem MailUnread => _mailUnread ?? (_mailUnread = CreateMailUnread());

        public static SymbolItem Hand => _hand ?? (_hand = CreateHand());

        public static SymbolItem OpenInNewWindow => _openInNewWindow ?? (_openInNewWindow = CreateOpenInNewWindow());

        public static SymbolItem OpenLocal => _openLocal ?? (_openLocal = CreateOpenLocal());

        public static SymbolItem Phone => _phone ?? (_phone = CreatePhone());

        public static SymbolItem Printer => _printer ?? (_printer = CreatePrinter());

        public static SymbolItem Reload => _reload ?? (_reload = CreateReload());

        public static SymbolItem Reply => _reply ?? (_reply = CreateReply());

        public static SymbolItem Save => _save ?? (_save = CreateSaveItem());

        public static SymbolItem Send => _send ?? (_send = CreateSend());

        public static SymbolItem SendFilled => _sendFilled ?? (_sendFilled = CreateSendFilled());

        public static SymbolItem ZoomIn => _zoomIn ?? (_zoomIn = CreateZoomIn());

        public static SymbolItem ZoomOut => _zoomOut ?? (_zoomOut = CreateZoomOut());

        /// <summary>
        /// Two-flag chain: IsWindows10 gives SymbolIcon.Accept at 16; otherwise,
        /// ShallShowIconsIfNotWin10 false gives NullSymbolItem; otherwise, SegoeUiSymbol.Accept at
        /// 15. IsWindows7OrLess10 is not consulted, so every non-Win10 system that shows icons gets
        /// the SegoeUiSymbol glyph.
        /// </summary>
        private static SymbolItem CreateAccept() =>
            IsWindows10
                ? new SymbolItem
                                  {
                                      Content = SymbolIcon.Accept,
                                      FontFamily = new FontFamily(SymbolIcon.Name),
                                      FontSize = 16,
                                  }
                : !ShallShowIconsIfNotWin10 ? NullSymbolItem :
                  new SymbolItem
                                  {
                                      Content = SegoeUiSymbol.Accept,
                                      FontFamily = new FontFamily(SegoeUiSymbol.Name),
                                      FontSize = 15,
                                  };

        /// <summary>
        /// Same two-flag chain as CreateAccept, with size 15 on both glyph routes.
        /// </summary>
        private static SymbolItem CreateAddFriendItem() =>
            IsWindows10
                ? new SymbolItem
                                  {
                                      Content = SymbolIcon.AddFriend,
                                      FontFamily = new FontFamily(SymbolIcon.Name),
                                      FontSize = 15,
                                  }
                : !ShallShowIconsIfNotWin10 ? NullSymbolItem :
                  new SymbolItem
                                  {
                                      Content = SegoeUiSymbol.AddFriend,
                                      FontFamily = new FontFamily(SegoeUiSymbol.Name),
                                      FontSize = 15,
                                  };

        /// <summary>
        /// Two-flag chain like CreateAccept: SymbolIcon.Add or SegoeUiSymbol.Add, both at 15, or
        /// NullSymbolItem when icons are off outside Windows 10.
        /// </summary>
        private static SymbolItem CreateAddNewItem()
        {
            return IsWindows10
                ? new SymbolItem
                                  {
                                      Content = SymbolIcon.Add,
                                      FontFamily = new FontFamily(SymbolIcon.Name),
                                      FontSize = 15,
                                  }
                : !ShallShowIconsIfNotWin10 ? NullSymbolItem :
                  new SymbolItem
                                  {
                                      Content = SegoeUiSymbol.Add,
                                      FontFamily = new FontFamily(SegoeUiSymbol.Name),
                                      FontSize = 15,
                                  };
        }

        /// <summary>
        /// Three-level chain, read in order. Example: IsWindows10 false, ShallShowIconsIfNotWin10
        /// true and IsWindows7OrLess10 false skip the first two arms and return Webdings.Search at
        /// 18. With IsWindows7OrLess10 true, it returns SegoeUiSymbol.Search at 15.
        /// </summary>
        private static SymbolItem CreateSearch()
        {
            // The nested ternaries bind to the right, so each ? : tests its flag only when every
            // flag before it has sent control to its else arm.
            return IsWindows10
                ? new SymbolItem
                                  {
                                      Content = SymbolIcon.Find,
                                      FontFamily = new FontFamily(SymbolIcon.Name),
                                      FontSize = 15,
                                  }
                : !ShallShowIconsIfNotWin10 ? NullSymbolItem :
                  IsWindows7OrLess10 ? new SymbolItem
                                  {
                                      Content = SegoeUiSymbol.Search,
                                      FontFamily = new FontFamily(SegoeUiSymbol.Name),
                                      FontSize = 15,
                                  } :
                                       new SymbolItem
                                  {
                                      Content = Webdings.Search,
                                      FontFamily = new FontFamily(Webdings.Name),
                                      FontSize = 18,
                                  };
        }

        /// <summary>
        /// Same three-level chain as CreateSearch; the Win10 and SegoeUiSymbol items are both 16,
        /// and the Webdings one is 18.
        /// </summary>
        private static SymbolItem CreateSettings()
        {
            return IsWindows10
                ? new SymbolItem
                                  {
                                      Content = SymbolIcon.Settings,
                                      FontFamily = new FontFamily(SymbolIcon.Name),
                                      FontSize = 16,
                                  }
                : !ShallShowIconsIfNotWin10 ? NullSymbolItem :
                  IsWindows7OrLess10 ? new SymbolItem
                                  {
                                      Content = SegoeUiSymbol.Setting,
                                      FontFamily = new FontFamily(SegoeUiSymbol.Name),
                                      FontSize = 16,
                                  } : new SymbolItem
                                  {
                                      Content = Webdings.Tools,
                                      FontFamily = new FontFamily(Webdings.Name),
                                      FontSize = 18,
                                  };
        }

        /// <summary>
        /// Two-flag chain ending in a Wingdings arrow at 18 rather than in a SegoeUiSymbol glyph.
        /// </summary>
        private static SymbolItem CreateShowDetail()
        {
            return IsWindows10
                ? new SymbolItem
                                  {
                                      Content = SymbolIcon.List,
                                      FontFamily = new FontFamily(SymbolIcon.Name),
                                      FontSize = 16,
                                  }
                : !ShallShowIconsIfNotWin10 ? NullSymbolItem :
                  new SymbolItem
                                  {
                                      Content = Wingdings.TinyArrowRight,
                                      FontFamily = new FontFamily(Wingdings.Name),
                                      FontSize = 18,
                                  };
        }

        /// <summary>
        /// Single test only: whenever IsWindows10 is false, the Wingdings arrow is returned,
        /// whatever the other two flags hold.
        /// </summary>
        private static SymbolItem CreateArrowDown()
        {
            return IsWindows10
                ? new SymbolItem
                                  {
                                      Content = SymbolIcon.Down,
                                      FontFamily = new FontFamily(SymbolIcon.Name),
                                      FontSize = 12,
                                  }
                : new SymbolItem
                                  {
                                      Content = Wingdings.TinyArrowDown,
                                      FontFamily = new FontFamily(Wingdings.Name),
                                      FontSize = 12,
                                  };
        }

        /// <summary>
        /// Checks ShallShowIconsIfNotWin10, unlike CreateArrowDown. Sizes differ by path: 15 for
        /// SymbolIcon.Up and 18 for the Wingdings arrow.
        /// </summary>
        private static SymbolItem CreateArrowUp()
        {
            return IsWindows10
                ? new SymbolItem
                                  {
                                      Content = SymbolIcon.Up,
                                      FontFamily = new FontFamily(SymbolIcon.Name),
                                      FontSize = 15,
                                  }
                : !ShallShowIconsIfNotWin10 ? NullSymbolItem :
                  new SymbolItem
                                  {
                                      Content = Wingdings.TinyArrowUp,
                                      FontFamily = new FontFamily(Wingdings.Name),
                                      FontSize = 18,
                                  };
        }

        /// <summary>
        /// Three-level chain. Example: with the Webdings arm reached, the item is Webdings.Close at
        /// 20, larger than the 18 Cancel uses for the same glyph.
        /// </summary>
        private static SymbolItem CreateDeleteItem()
        {
            return IsWindows10
                ? new SymbolItem
                                  {
                                      Content = SymbolIcon.Delete,
                                      FontFamily = new FontFamily(SymbolIcon.Name),
                                      FontSize = 16,
                                  }
                : !ShallShowIconsIfNotWin10 ? NullSymbolItem :
                  IsWindows7OrLess10 ? new SymbolItem
                                  {
                                      Content = SegoeUiSymbol.Discard,
                                      FontFamily = new FontFamily(SegoeUiSymbol.Name),
                                      FontSize = 16,
                                  } :
                                       new SymbolItem
                                  {
                                      Content = Webdings.Close,
                                      FontFamily = new FontFamily(Webdings.Name),
                                      FontSize = 20,
                                  };
        }

        /// <summary>
        /// Three-level chain whose last arm is Wingdings.Edit at 24; the other two glyph arms are
        /// 16.
        /// </summary>
        private static SymbolItem CreateEditItem()
        {
            return IsWindows10
                ? new SymbolItem
                                  {
                                      Content = SymbolIcon.Edit,
                                      FontFamily = new FontFamily(SymbolIcon.Name),
                                      FontSize = 16,
                                  }
                : !ShallShowIconsIfNotWin10 ? NullSymbolItem :
                  IsWindows7OrLess10 ? new SymbolItem
                                  {
                                      Content = SegoeUiSymbol.Edit,
                                      FontFamily = new FontFamily(SegoeUiSymbol.Name),
                                      FontSize = 16,
                                  } :
                                       new SymbolItem
                                  {
                                      Content = Wingdings.Edit,
                                      FontFamily = new FontFamily(Wingdings.Name),
                                      FontSize = 24,
                                  };
        }

        /// <summary>
        /// Single test like CreateArrowDown, so a Save glyph is returned even when
        /// ShallShowIconsIfNotWin10 is false.
        /// </summary>
        private static SymbolItem CreateSaveItem()
        {
            return IsWindows10
                ? new SymbolItem
                                  {
                                      Content = SymbolIcon.Save,
                                      FontFamily = new FontFamily(SymbolIcon.Name),
                                      FontSize = 16,
                                  }
                : new SymbolItem
                                  {
                                      Content = Wingdings.Save,
                                      FontFamily = new FontFamily(Wingdings.Name),
                                      FontSize = 22,
                                  };
        }

        /// <summary>
        /// Three-level chain: SymbolIcon.Send, SegoeUiSymbol.Send or Webdings.Send, at 16, 16 and
        /// 18.
        /// </summary>
        private static SymbolItem CreateSend()
        {
            return IsWindows10
                ? new SymbolItem
                                  {
                                      Content = SymbolIcon.Send,
                                      FontFamily = new FontFamily(SymbolIcon.Name),
                                      FontSize = 16,
                                  }
                : !ShallShowIconsIfNotWin10 ? NullSymbolItem :
                  IsWindows7OrLess10 ? new SymbolItem
                                  {
                                      Content = SegoeUiSymbol.Send,
                                      FontFamily = new FontFamily(SegoeUiSymbol.Name),
                                      FontSize = 16,
                                  } :
                                       new SymbolItem
                                  {
                                      Content = Webdings.Send,
                                      FontFamily = new FontFamily(Webdings.Name),
                                      FontSize = 18,
                                  };
        }

        /// <summary>
        /// Matches CreateSend on every arm except the first, which uses SymbolIcon.SendFilled.
        /// </summary>
        private static SymbolItem CreateSendFilled()
        {
            return IsWindows10
                ? new SymbolItem
                                  {
                                      Content = SymbolIcon.SendFilled,
                                      FontFamily = new FontFamily(SymbolIcon.Name),
                                      FontSize = 16,
                                  }
                : !ShallShowIconsIfNotWin10 ? NullSymbolItem :
                  IsWindows7OrLess10 ? new SymbolItem
                                  {
                                      Content = SegoeUiSymbol.Send,
                                      FontFamily = new FontFamily(SegoeUiSymbol.Name),
                                      FontSize = 16,
                                  } :
                                       new SymbolItem
                                  {
                                      Content = Webdings.Send,
                                      FontFamily = new FontFamily(Webdings.Name),
                                      FontSize = 18,
                                  };
        }

        /// <summary>
        /// Three-level chain with the Webdings fallback at 18; CreateZoomOut has the same shape
        /// with the Out glyphs.
        /// </summary>
        private static SymbolItem CreateZoomIn()
        {
            return IsWindows10
                ? new SymbolItem
                                  {
                                      Content = SymbolIcon.ZoomIn,
                                      FontFamily = new FontFamily(SymbolIcon.Name),
                                      FontSize = 16,
                                  }
                : !ShallShowIconsIfNotWin10 ? NullSymbolItem :
                  IsWindows7OrLess10 ? new SymbolItem
                                  {
                                      Content = SegoeUiSymbol.ZoomIn,
                                      FontFamily = new FontFamily(SegoeUiSymbol.Name),
                                      FontSize = 16,
                                  } :
                                       new SymbolItem
                                  {
                                      Content = Webdings.ZoomIn,
                                      FontFamily = new FontFamily(Webdings.Name),
                                      FontSize = 18,
                                  };
        }

        /// <summary>
        /// Same flag order and sizes as CreateZoomIn.
        /// </summary>
        private static SymbolItem CreateZoomOut()
        {
            return IsWindows10
                ? new SymbolItem
                                  {
                                      Content = SymbolIcon.ZoomOut,
                                      FontFamily = new FontFamily(SymbolIcon.Name),
                                      FontSize = 16,
                                  }
                : !ShallShowIconsIfNotWin10 ? NullSymbolItem :
                  IsWindows7OrLess10 ? new SymbolItem
                                  {
                                      Content = SegoeUiSymbol.ZoomOut,
                                      FontFamily = new FontFamily(SegoeUiSymbol.Name),
                                      FontSize = 16,
                                  } :
                                       new SymbolItem
                                  {
                                      Content = Webdings.ZoomOut,
                                      FontFamily = new FontFamily(Webdings.Name),
                                      FontSize = 18,
                                  };
        }

        /// <summary>
        /// Single test: SymbolIcon.Cancel at 15, or Webdings.Close at 18 on every non-Win10 system.
        /// </summary>
        private static SymbolItem CreateCancel()
        {
            return IsWindows10
                ? new SymbolItem
                                  {
                                      Content = SymbolIcon.Cancel,
                                      FontFamily = new FontFamily(SymbolIcon.Name),
                                      FontSize = 15,
                                  }
                : new SymbolItem
                                  {
                                      Content = Webdings.Close,
                                      FontFamily = new FontFamily(Webdings.Name),
                                      FontSize = 18,
                                  };
        }

        /// <summary>
        /// Same glyphs as CreateCancel, both at 12.
        /// </summary>
        private static SymbolItem CreateClearItem()
        {
            return IsWindows10
                ? new SymbolItem
                                  {
                                      Content = SymbolIcon.Cancel,
                                      FontFamily = new FontFamily(SymbolIcon.Name),
                                      FontSize = 12,
                                  }
                : new SymbolItem
                                  {
                                      Content = Webdings.Close,
                                      FontFamily = new FontFamily(Webdings.Name),
                                      FontSize = 12,
                                  };
        }

        /// <summary>
        /// Same glyphs as CreateCancel, with 15 on the Win10 path and 12 on the fallback.
        /// </summary>
        private static SymbolItem CreateClose()
        {
            return IsWindows10
                ? new SymbolItem
                                  {
                                      Content = SymbolIcon.Cancel,
                                      FontFamily = new FontFamily(SymbolIcon.Name),
                                      FontSize = 15,
                                  }
                : new SymbolItem
                                  {
                                      Content = Webdings.Close,
                                      FontFamily = new FontFamily(Webdings.Name),
                                      FontSize = 12,
                                  };
        }

        /// <summary>
        /// Single test, and neither arm sets FontSize, so the size comes from SymbolItem's own
        /// initial value.
        /// </summary>
        private static SymbolItem CreateCollapseExpander() =>
            IsWindows10
                ? new SymbolItem
                                  {
                                      Content = SymbolIcon.AngleDown,
                                      FontFamily = new FontFamily(SymbolIcon.Name),
                                  }
                : new SymbolItem
                                  {
                                      Content = Webdings.TriangleDown,
                                      FontFamily = new FontFamily(Webdings.Name),
                                  };

        /// <summary>
        /// Single test: SymbolIcon.OpenUp or Webdings.TriangleUp, both at 12.
        /// </summary>
        private static SymbolItem CreateCollapseLines() =>
            IsWindows10
                ? new SymbolItem
                                  {
                                      Content = SymbolIcon.OpenUp,
                                      FontFamily = new FontFamily(SymbolIcon.Name),
                                      FontSize = 12,
                                  }
                : new SymbolItem
                                  {
                                      Content = Webdings.TriangleUp,
                                      FontFamily = new FontFamily(Webdings.Name),
                                      FontSize = 12,
                                  };

        /// <summary>
        /// Three-level chain ending in Webdings.Incognito at 24.
        /// </summary>
        private static SymbolItem CreateContact()
        {
            return IsWindows10
                ? new SymbolItem
                                  {
                                      Content = SymbolIcon.Contact,
                                      FontFamily = new FontFamily(SymbolIcon.Name),
                                      FontSize = 16,
                                  }
                : !ShallShowIconsIfNotWin10 ? NullSymbolItem :
                  IsWindows7OrLess10 ? new SymbolItem
                                  {
                                      Content = SegoeUiSymbol.Contact,
                                      FontFamily = new FontFamily(SegoeUiSymbol.Name),
                                      FontSize = 16,
                                  } :
                                       new SymbolItem
                                  {
                                      Content = Webdings.Incognito,
                                      FontFamily = new FontFamily(Webdings.Name),
                                      FontSize = 24,
                                  };
        }

        /// <summary>
        /// Three-level chain whose last arm is NullSymbolItem, so this symbol has a glyph only on
        /// the first and SegoeUiSymbol routes.
        /// </summary>
        private static SymbolItem CreateContactInfo()
        {
            return IsWindows10
                ? new SymbolItem
                                  {
                                      Content = SymbolIcon.ContactInfo,
                                      FontFamily = new FontFamily(SymbolIcon.Name),
                                      FontSize = 16,
                                  }
                : !ShallShowIconsIfNotWin10 ? NullSymbolItem :
                  IsWindows7OrLess10 ? new SymbolItem
                                  {
                                      Content = SegoeUiSymbol.ContactInfo,
                                      FontFamily = new FontFamily(SegoeUiSymbol.Name),
                                      FontSize = 16,
                                  } : NullSymbolItem;
        }

        /// <summary>
        /// Three-level chain whose last arm returns literal text in Tahoma at 12, so the content
        /// there is a word and the font is a text face.
        /// </summary>
        private static SymbolItem CreateCopy()
        {
            return IsWindows10
                ? new SymbolItem
                                  {
                                      Content = SymbolIcon.Copy,
                                      FontFamily = new FontFamily(SymbolIcon.Name),
                                      FontSize = 16,
                                  }
                : !ShallShowIconsIfNotWin10 ? NullSymbolItem :
                  IsWindows7OrLess10 ? new SymbolItem
                                  {
                                      Content = SegoeUiSymbol.Copy,
                                      FontFamily = new FontFamily(SegoeUiSymbol.Name),
                                      FontSize = 16,
                                  } :
                                       new SymbolItem
                                  {
                                      Content = "Kopírovať",
                                      FontFamily = new FontFamily("Tahoma"),
                                      FontSize = 12,
                                  };
        }

        /// <summary>
        /// Single test, with no FontSize on either arm, as in CreateCollapseExpander.
        /// </summary>
        private static SymbolItem CreateExpandExpander() =>
            IsWindows10
                ? new SymbolItem
                                  {
                                      Content = SymbolIcon.AngleRight,
                                      FontFamily = new FontFamily(SymbolIcon.Name),
                                  }
                : new SymbolItem
                                  {
                                      Content = Webdings.TriangleRight,
                                      FontFamily = new FontFamily(Webdings.Name),
                                  };

        /// <summary>
        /// Single test: SymbolIcon.OpenDown or Webdings.TriangleDown, both at 12.
        /// </summary>
        private static SymbolItem CreateExpandLines() =>
            IsWindows10
                ? new SymbolItem
                                  {
                                      Content = SymbolIcon.OpenDown,
                                      FontFamily = new FontFamily(SymbolIcon.Name),
                                      FontSize = 12,
                                  }
                : new SymbolItem
                                  {
                                      Content = Webdings.TriangleDown,
                                      FontFamily = new FontFamily(Webdings.Name),
                                      FontSize = 12,
                                  };

        /// <summary>
        /// Single test: SymbolIcon.ArrowRight or Wingdings.TinyArrowRight, both at 12.
        /// </summary>
        private static SymbolItem CreateDismissToast()
        {
            return IsWindows10
                ? new SymbolItem
                                  {
                                      Content = SymbolIcon.ArrowRight,
                                      FontFamily = new FontFamily(SymbolIcon.Name),
                                      FontSize = 12,
                                  }
                : new SymbolItem
                                  {
                                      Content = Wingdings.TinyArrowRight,
                                      FontFamily = new FontFamily(Wingdings.Name),
                                      FontSize = 12,
                                  };
        }

        /// <summary>
        /// Three-level chain ending in the literal text "Filter" in Tahoma at 15.
        /// </summary>
        private static SymbolItem CreateFilter()
        {
            return IsWindows10
                ? new SymbolItem
                                  {
                                      Content = SymbolIcon.Filter,
                                      FontFamily = new FontFamily(SymbolIcon.Name),
                                      FontSize = 16,
                                  }
                : !ShallShowIconsIfNotWin10 ? NullSymbolItem :
                  IsWindows7OrLess10 ? new SymbolItem
                                  {
                                      Content = SegoeUiSymbol.Filter,
                                      FontFamily = new FontFamily(SegoeUiSymbol.Name),
                                      FontSize = 16,
                                  } :
                                       new SymbolItem
                                  {
                                      Content = "Filter",
                                      FontFamily = new FontFamily("Tahoma"),
                                      FontSize = 15,
                                  };
        }

        /// <summary>
        /// Single test: SymbolIcon.Back at 15, or Wingdings.TinyArrowLeft at 18.
        /// </summary>
        private static SymbolItem CreateGoBack()
        {
            return IsWindows10
                ? new SymbolItem
                                  {
                                      Content = SymbolIcon.Back,
                                      FontFamily = new FontFamily(SymbolIcon.Name),
                                      FontSize = 15,
                                  }
                : new SymbolItem
                                  {
                                      Content = Wingdings.TinyArrowLeft,
                                      FontFamily = new FontFamily(Wingdings.Name),
                                      FontSize = 18,
                                  };
        }

        /// <summary>
        /// Single test: SymbolIcon.Forward at 15, or Wingdings.TinyArrowRight at 18.
        /// </summary>
        private static SymbolItem CreateGoForward()
        {
            return IsWindows10
                ? new SymbolItem
                                  {
                                      Content = SymbolIcon.Forward,
                                      FontFamily = new FontFamily(SymbolIcon.Name),
                                      FontSize = 15,
                                  }
                : new SymbolItem
                                  {
                                      Content = Wingdings.TinyArrowRight,
                                      FontFamily = new FontFamily(Wingdings.Name),
                                      FontSize = 18,
                                  };
        }

        /// <summary>
        /// Three-level chain whose last arm is NullSymbolItem, like CreateContactInfo.
        /// </summary>
        private static SymbolItem CreateHand()
        {
            return IsWindows10
                ? new SymbolItem
                                  {
                                      Content = SymbolIcon.Hand,
                                      FontFamily = new FontFamily(SymbolIcon.Name),
                                      FontSize = 16,
                                  }
                : !ShallShowIconsIfNotWin10 ? NullSymbolItem :
                  IsWindows7OrLess10 ? new SymbolItem
                                  {
                                      Content = SegoeUiSymbol.Hand,
                                      FontFamily = new FontFamily(SegoeUiSymbol.Name),
                                      FontSize = 16,
                                  } : NullSymbolItem;
        }

        /// <summary>
        /// Single test: SymbolIcon.History at 16, or SegoeUiSymbol.History at 18 on every non-Win10
        /// system.
        /// </summary>
        private static SymbolItem CreateHistory()
        {
            return IsWindows10
                ? new SymbolItem
                                  {
                                      Content = SymbolIcon.History,
                                      FontFamily = new FontFamily(SymbolIcon.Name),
                                      FontSize = 16,
                                  }
                : new SymbolItem
                                  {
                                      Content = SegoeUiSymbol.History,
                                      FontFamily = new FontFamily(SegoeUiSymbol.Name),
                                      FontSize = 18,
                                  };
        }

        /// <summary>
        /// Three-level chain ending in Wingdings.Mail at 18, the same last arm as CreateMailUnread.
        /// </summary>
        private static SymbolItem CreateMailRead()
        {
            return IsWindows10
                ? new SymbolItem
                                  {
                                      Content = SymbolIcon.Read,
                                      FontFamily = new FontFamily(SymbolIcon.Name),
                                      FontSize = 16,
                                  }
                : !ShallShowIconsIfNotWin10 ? NullSymbolItem :
                  IsWindows7OrLess10 ? new SymbolItem
                                  {
                                      Content = SegoeUiSymbol.MailRead,
                                      FontFamily = new FontFamily(SegoeUiSymbol.Name),
                                      FontSize = 16,
                                  } :
                                       new SymbolItem
                                  {
                                      Content = Wingdings.Mail,
                                      FontFamily = new FontFamily(Wingdings.Name),
                                      FontSize = 18,
                                  };
        }

        /// <summary>
        /// Three-level chain; only the first two arms differ from CreateMailRead.
        /// </summary>
        private static SymbolItem CreateMailUnread()
        {
            return IsWindows10
                ? new SymbolItem
                                  {
                                      Content = SymbolIcon.Mail,
                                      FontFamily = new FontFamily(SymbolIcon.Name),
                                      FontSize = 16,
                                  }
                : !ShallShowIconsIfNotWin10 ? NullSymbolItem :
                  IsWindows7OrLess10 ? new SymbolItem
                                  {
                                      Content = SegoeUiSymbol.Mail,
                                      FontFamily = new FontFamily(SegoeUiSymbol.Name),
                                      FontSize = 16,
                                  } :
                                       new SymbolItem
                                  {
                                      Content = Wingdings.Mail,
                                      FontFamily = new FontFamily(Wingdings.Name),
                                      FontSize = 18,
                                  };
        }

        /// <summary>
        /// Both arms of the IsWindows7OrLess10 test are NullSymbolItem, so every non-Win10 route
        /// yields NullSymbolItem.
        /// </summary>
        private static SymbolItem CreateOpenInNewWindow()
        {
            return IsWindows10
                ? new SymbolItem
                                  {
                                      Content = SymbolIcon.OpenInNewWindow,
                                      FontFamily = new FontFamily(SymbolIcon.Name),
                                      FontSize = 16,
                                  }
                : !ShallShowIconsIfNotWin10 ? NullSymbolItem :
                  IsWindows7OrLess10 ? NullSymbolItem : NullSymbolItem;
        }

        /// <summary>
        /// Three-level chain whose last arm is NullSymbolItem, like CreateContactInfo and
        /// CreateHand.
        /// </summary>
        private static SymbolItem CreateOpenLocal()
        {
            return IsWindows10
                ? new SymbolItem
                                  {
                                      Content = SymbolIcon.OpenLocal,
                                      FontFamily = new FontFamily(SymbolIcon.Name),
                                      FontSize = 16,
                                  }
                : !ShallShowIconsIfNotWin10 ? NullSymbolItem :
                  IsWindows7OrLess10 ? new SymbolItem
                                  {
                                      Content = SegoeUiSymbol.OpenLocal,
                                      FontFamily = new FontFamily(SegoeUiSymbol.Name),
                                      FontSize = 16,
                                  } : NullSymbolItem;
        }

        /// <summary>
        /// Same result as CreateOpenInNewWindow: SymbolIcon.Phone only when IsWindows10 is true,
        /// and NullSymbolItem on every other route.
        /// </summary>
        private static SymbolItem CreatePhone()
        {
            return IsWindows10
                ? new SymbolItem
                                  {
                                      Content = SymbolIcon.Phone,
                                      FontFamily = new FontFamily(SymbolIcon.Name),
                                      FontSize = 16,
                                  }
                : !ShallShowIconsIfNotWin10 ? NullSymbolItem :
                  IsWindows7OrLess10 ? NullSymbolItem : NullSymbolItem;
        }

        /// <summary>
        /// Three-level chain whose last arm is NullSymbolItem, so a printer glyph shows only on the
        /// first two routes.
        /// </summary>
        private static SymbolItem CreatePrinter()
        {
            return IsWindows10
                ? new SymbolItem
                                  {
                                      Content = SymbolIcon.Printer,
                                      FontFamily = new FontFamily(SymbolIcon.Name),
                                      FontSize = 16,
                                  }
                : !ShallShowIconsIfNotWin10 ? NullSymbolItem :
                  IsWindows7OrLess10 ? new SymbolItem
                                  {
                                      Content = SegoeUiSymbol.Printer,
                                      FontFamily = new FontFamily(SegoeUiSymbol.Name),
                                      FontSize = 16,
                                  } : NullSymbolItem;
        }

        /// <summary>
        /// Three-level chain with a glyph on every arm that shows icons, ending in Webdings.Refresh
        /// at 18.
        /// </summary>
        private static SymbolItem CreateReload()
        {
            return IsWindows10
                ? new SymbolItem
                                  {
                                      Content = SymbolIcon.Refresh,
                                      FontFamily = new FontFamily(SymbolIcon.Name),
                                      FontSize = 16,
                                  }
                : !ShallShowIconsIfNotWin10 ? NullSymbolItem :
                  IsWindows7OrLess10 ? new SymbolItem
                                  {
                                      Content = SegoeUiSymbol.Refresh,
                                      FontFamily = new FontFamily(SegoeUiSymbol.Name),
                                      FontSize = 16,
                                  } :
                                       new SymbolItem
                                  {
                                      Content = Webdings.Refresh,
                                      FontFamily = new FontFamily(Webdings.Name),
                                      FontSize = 18,
                                  };
        }

        /// <summary>
        /// Three-level chain: SymbolIcon.Reply at 16, SegoeUiSymbol.Reply at 20, or
        /// Wingdings.TinyArrowLeft at 18, the same last glyph as CreateGoBack.
        /// </summary>
        private static SymbolItem CreateReply()
        {
            return IsWindows10
                ? new SymbolItem
                                  {
                                      Content = SymbolIcon.Reply,
                                      FontFamily = new FontFamily(SymbolIcon.Name),
                                      FontSize = 16,
                                  }
                : !ShallShowIconsIfNotWin10 ? NullSymbolItem :
                  IsWindows7OrLess10 ? new SymbolItem
                                  {
                                      Content = SegoeUiSymbol.Reply,
                                      FontFamily = new FontFamily(SegoeUiSymbol.Name),
                                      FontSize = 20,
                                  } :
                                       new SymbolItem
                                  {
                                      Content = Wingdings.TinyArrowLeft,
                                      FontFamily = new FontFamily(Wingdings.Name),
                                      FontSize = 18,
                                  };
        }
    }
}
