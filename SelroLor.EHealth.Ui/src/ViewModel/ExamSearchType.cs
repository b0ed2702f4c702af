/*
 * Five search modes; CurrentExam is zero, the default value.
 */
namespace SelroLor.EHealth.Ui.ViewModel
{
    public enum ExamSearchType
    {
        CurrentExam
        , ExaminedInPeriod
        , SentInPeriod
        , ExchangeDoc
        , ExamRestriction
    }
}
