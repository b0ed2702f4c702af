using System;

namespace SelroLor.EHealth.Ui.ViewModels
{
    /// <summary>
    /// Položky, ktoré sa zobrazia okrem základného.
    /// </summary>
    [Flags]
    public enum AdditionalVisibleFields
    {
        /// <summary>
        /// A separate copy in another namespace with the same values, 0, 1 and 2. The two types are
        /// not interchangeable without a cast.
        /// </summary>
        None
        , Abbreviation
        , Description
    }
}
