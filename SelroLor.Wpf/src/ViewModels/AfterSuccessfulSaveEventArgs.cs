/*
 * Event data for a successful save, flagging whether the saved item was new.
 */
using System;

namespace SelroLor.Wpf.ViewModels
{
    public class AfterSuccessfulSaveEventArgs : EventArgs
    {
        public bool WasNewItem { get; set; }
    }
}
