/*
 * Negative is zero, so an unset result reads as negative.
 */
namespace SelroLor.EHealth.Ui.ViewModel
{
    public enum ModalDialogResult
    {
        Negative
        , Affirmative
        , FirstAuxiliary
        , SecondAuxiliary
    }
}
