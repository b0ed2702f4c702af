/*
 * Serializable journal state for a page being left, holding when it was left and its key; Replay
 * does nothing, so no state is reapplied.
 */
using System;
using System.Windows.Navigation;

namespace SelroLor.Wpf.Navigation
{
    /// <summary>
    /// State info of Page
    /// </summary>
    [Serializable]
    public class DateTimeContentState : CustomContentState
    {
        public DateTime DateTimeLeft { get; set; }
        public string PageKey { get; set; }
        public override string JournalEntryName => base.JournalEntryName;
        public override void Replay(System.Windows.Navigation.NavigationService navigationService, NavigationMode mode)
        {
            return;
        }
    }
}
