/*
 * None is zero; ShowSearchCriteria and ShowItems pick what is displayed.
 */
namespace SelroLor.EHealth.Ui.ViewModels.SickNote
{
    public enum SickNoteListShowAction
    {
        None
        , ShowSearchCriteria
        , ShowItems
    }
}
