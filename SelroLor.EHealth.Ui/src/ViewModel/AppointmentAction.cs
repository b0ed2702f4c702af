namespace SelroLor.EHealth.Ui.ViewModel
{
    /// <summary>
    /// Objednania - Obrazovka akcie.
    /// </summary>
    public enum AppointmentAction
    {
        /// <summary>
        /// Nedefinovaná
        /// </summary>
        None
        , Create
        , Confirm
        , Change
        , Close
    }
}
