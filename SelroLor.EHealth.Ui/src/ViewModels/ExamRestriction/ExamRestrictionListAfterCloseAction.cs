/*
 * None is zero, so by default nothing follows closing the list.
 */
namespace SelroLor.EHealth.Ui.ViewModels.ExamRestriction
{
    public enum ExamRestrictionListAfterCloseAction
    {
        None
        , ShowSummary
    }
}
