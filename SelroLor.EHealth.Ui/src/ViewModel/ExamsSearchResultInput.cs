/*
 * A plain settable bag of values describing an exam search: patient identity, insurer, search
 * type, choose mode, optional criteria and whether to search at once. By default it searches a
 * period, without choose mode or an immediate start.
 */
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Ui.Data;

namespace SelroLor.EHealth.Ui.ViewModel
{
    public class ExamsSearchResultInput
    {
        public string PatientBirthNumber { get; set; }

        public string PatientFullName { get; set; }

        public string PatientInsurerCode { get; set; }

        public ExamSearchType ExamSearchType { get; set; } = ExamSearchType.ExaminedInPeriod;

        public bool IsChooseMode { get; set; } = false;

        public VyhladajZaznamyOVysetreniachVstup SearchCriteria { get; set; }

        public bool StartImmediately { get; set; } = false;
    }
}
