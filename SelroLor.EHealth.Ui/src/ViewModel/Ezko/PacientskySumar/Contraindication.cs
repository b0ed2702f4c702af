namespace SelroLor.EHealth.Ui.ViewModel.Ezko.PacientskySumar
{
    /// <summary>
    /// Kontraindikácia.
    /// </summary>
    public enum Contraindication
    {
        /// <summary>
        /// Trvalá.
        /// </summary>
        Permanent = 1
        /// <summary>
        /// Dočasná.
        /// </summary>
        , Temporary
    }
}
