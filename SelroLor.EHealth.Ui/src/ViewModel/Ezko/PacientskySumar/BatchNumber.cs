/*
 * Numbering starts at First = 1, so zero matches no member.
 */
namespace SelroLor.EHealth.Ui.ViewModel.Ezko.PacientskySumar
{
    public enum BatchNumber
    {
        First = 1
        , Second
        , Third
        , Revaccination
        , OtherThanMandatory
    }
}
