/*
 * Tags where an item came from; New, explicitly 0, is the default.
 */
namespace SelroLor.EHealth.Bl.ExamRestriction
{
    public enum ItemSource
    {
        New = 0,
        Database = 1,
        EHealth = 2
    }
}
