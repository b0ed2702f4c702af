/*
 * None is zero; ShowSearchCriteria and ShowItems pick what is displayed.
 */
namespace SelroLor.EHealth.Ui.ViewModels.ExamRestriction
{
    public enum ExamRestrictionListShowAction
    {
        None
        , ShowSearchCriteria
        , ShowItems
    }
}
