/*
 * Lists three exam kinds; DisplayExam, with value 0, is the default.
 */
namespace SelroLor.EHealth.Bl.Exam
{
    public enum ExamType
    {
        DisplayExam,
        LeavingReport,
        SpecializedExam
    }
}
