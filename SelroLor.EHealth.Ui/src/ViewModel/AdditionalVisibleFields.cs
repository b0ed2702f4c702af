using System;

namespace SelroLor.EHealth.Ui.ViewModel
{
    /// <summary>
    /// Položky, ktoré sa zobrazia okrem základného.
    /// </summary>
    [Flags]
    public enum AdditionalVisibleFields
    {
        /// <summary>
        /// The values are 0, 1 and 2, so they can be combined; Abbreviation | Description equals 3.
        /// Keep None at 0 for the empty set.
        /// </summary>
        None
        , Abbreviation
        , Description
    }
}
