/*
 * None is zero; ShowSummary or ShowPaperForm follows closing the list.
 */
namespace SelroLor.EHealth.Ui.ViewModels.SickNote
{
    public enum SickNoteListAfterCloseAction
    {
        None
        , ShowSummary
        , ShowPaperForm
    }
}
