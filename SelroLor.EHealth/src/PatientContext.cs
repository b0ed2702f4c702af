/*
 * Pairs one patient's fixed identity data with an optional, replaceable presence confirmation;
 * HasPresenceConfirmation says only that one is set, not that it is still valid.
 */
namespace SelroLor.EHealth
{
    public class PatientContext
    {
        public PatientContext(PatientInformations patientInformations)
        {
            PatientInformations = patientInformations;
        }

        public PatientInformations PatientInformations { get; }

        public PatientPresenceConfirmation PatientPresenceConfirmation { get; set; }

        public bool HasPresenceConfirmation => PatientPresenceConfirmation != null;
    }
}
