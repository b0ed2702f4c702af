/*
 * Same three origins as the ExamRestriction ItemSource, with implicit values 0, 1, 2.
 */
namespace SelroLor.EHealth.Bl.SickNote
{
    public enum ItemSource
    {
        New,
        Database,
        EHealth
    }
}
