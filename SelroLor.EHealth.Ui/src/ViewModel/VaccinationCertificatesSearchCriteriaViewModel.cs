using System.Threading.Tasks;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Params;

namespace SelroLor.EHealth.Ui.ViewModel
{
    /// <summary>
    /// Search criteria of the COVID-19 certificate search: the patient and, optionally, the kind of
    /// certificate. Confirming the dialog returns the criteria as the dialog result; cancelling
    /// returns null.
    /// </summary>
    public class VaccinationCertificatesSearchCriteriaViewModel : NavigableDialogDetailViewModel<VyhladajCovidCertifikatyVstup>
    {
        public VaccinationCertificatesSearchCriteriaViewModel()
        {
        }

        public JruzEntity PatientJruz
        {
            get => PropertyHelper.Get(Model?.IdPacienta ?? default);
            set
            {
                if (!EnsureModelExists())
                    return;
                Model.IdPacienta = value;
                PropertyHelper.Set(value);
            }
        }

        /// <summary>Kind of certificate searched; null searches all kinds.</summary>
        public TypCertifikatu? CertificateType
        {
            get => PropertyHelper.Get(Model?.TypCertifikatu);
            set
            {
                if (!EnsureModelExists())
                    return;
                Model.TypCertifikatu = value;
                PropertyHelper.Set(value);
            }
        }

        public override bool IsModified => false;

        protected override string ViewModelId => nameof(VaccinationCertificatesSearchCriteriaViewModel);

        protected override Task LeaveAsync(bool dialogResult)
        {
            // The result is read as the dialog's outcome, so it is set before the base leaves.
            Result = dialogResult ? GetClone(Model) : null;
            return base.LeaveAsync(dialogResult);
        }

        protected override void Copy(VyhladajCovidCertifikatyVstup source, VyhladajCovidCertifikatyVstup target)
        {
            if (source == null || target == null)
                return;
            target.IdPacienta = source.IdPacienta;
            target.TypCertifikatu = source.TypCertifikatu;
        }

        protected override VyhladajCovidCertifikatyVstup GetClone(VyhladajCovidCertifikatyVstup source)
        {
            if (source == null)
                return null;
            var clone = new VyhladajCovidCertifikatyVstup();
            Copy(source, clone);
            return clone;
        }

        private bool EnsureModelExists() => Model != null;
    }
}
