/*
 * Combinable flags: IgnoreCase is 1 and IgnoreDiacritics is 2, so both together are 3.
 */
using System;

namespace SelroLor.EHealth.Ui.ViewModel
{
    [Flags]
    public enum SearchOptions
    {
        None
        , IgnoreCase
        , IgnoreDiacritics
    }
}
