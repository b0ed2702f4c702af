namespace SelroLor.EHealth.Ui.ViewModel
{
    /// <summary>
    /// Určuje spôsob zobrazenia view.
    /// </summary>
    public enum ArriveType
    {
        /// <summary>
        /// Neurčený typ.
        /// </summary>
        Unknown
        /// <summary>
        /// Navigácia z inej stránky.
        /// </summary>
        , Navigated
        /// <summary>
        /// Otvorenie okna.
        /// </summary>
        , Opened
    }
}
