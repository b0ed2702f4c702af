/*
 * DbItems is zero and is the default; EhItems and EhHistory are the other sources.
 */
namespace SelroLor.EHealth.Ui.ViewModels.SickNote
{
    public enum SickNoteListItemsType
    {
        DbItems
        , EhItems
        , EhHistory
    }
}
