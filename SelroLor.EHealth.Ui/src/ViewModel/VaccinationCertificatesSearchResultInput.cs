/*
 * Plain settable holder for a vaccination certificate search request, with no logic of its own:
 * choose mode, the criteria used outside that mode, whether to start at once, and the patient's
 * identity fields.
 */
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Params;

namespace SelroLor.EHealth.Ui.ViewModel
{
    public class VaccinationCertificatesSearchResultInput
    {
        /// <summary>
        /// Defaults to false, so SearchCriteria is expected unless a caller turns this on.
        /// </summary>
        public bool IsChooseMode { get; set; } = false;

        /// <summary>
        /// Vyplnené len ak je <see cref="IsChooseMode" /> = false
        /// </summary>
        public VyhladajCovidCertifikatyVstup SearchCriteria { get; set; }

        public bool StartImmediately { get; set; } = false;


        public string PatientBirthNumber { get; set; }

        public string PatientFullName { get; set; }

        public string PatientInsurerCode { get; set; }

        public bool PatientIsOwn { get; set; }
    }
}
