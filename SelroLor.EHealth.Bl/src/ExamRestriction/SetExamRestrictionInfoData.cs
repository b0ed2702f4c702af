/*
 * Info payload naming a restriction and its exam; new hides the base Type members, so code reading
 * through an InfoDataBase reference sees the base values.
 */
using SelroLor.EHealth.Bl.ExamRestriction;

namespace SelroLor.EHealth.Bl.ExamRestriction
{
    public class SetExamRestrictionInfoData : InfoDataBase
    {
        public int ExamId { get; set; }

        public int Id { get; set; }

        public new string Type { get; set; } = "setExamRestriction";

        public new string TypeDisplayName { get; set; } = "nastavenie reštrikcie";

    }
}
