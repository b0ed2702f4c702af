/*
 * DbItems is zero, so the database list is the default source.
 */
namespace SelroLor.EHealth.Ui.ViewModels.ExamRestriction
{
    public enum ExamRestrictionListItemsType
    {
        DbItems
        , EhItems
    }
}
