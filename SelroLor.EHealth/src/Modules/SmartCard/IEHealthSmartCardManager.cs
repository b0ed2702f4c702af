/*
 * Declares the contract for tracking card readers. Three events report changes in card state and
 * in the patient and doctor data read from cards, and the Active properties expose the current
 * values.
 */
using System.Threading.Tasks;
using SelroLor.EHealth.Api;

namespace SelroLor.EHealth.Modules.SmartCard
{
    using SmartCard = BspConsulting.Security.SmartCards.SmartCard;

    /// <summary>
    /// Sleduje čítačky kariet: kartu ePZP lekára, eID kartu pacienta a lokálny podpisový server.
    /// </summary>
    public interface IEHealthSmartCardManager
    {
        event EHealthSmartCardManagerDelegates.SmartCardStateChangedHandler SmartCardStateChanged;
        event EHealthSmartCardManagerDelegates.PatientInfrmationsOnCardChangedHandler PatientInformationsOnCardChanged;
        /// <summary>
        /// Despite the event's name, it uses the doctor-informations handler, so its arguments
        /// carry HealthProfessionalCardInformations.
        /// </summary>
        event EHealthSmartCardManagerDelegates.DoctorInformationsOnCardChangedHandler DoctorJruzIdOnCardChanged;

        SmartCard ActiveDoctorCard { get; }
        bool IsInitialized { get; }
        HealthProfessionalCardInformations ActiveHealthProfessionalCardInformations { get; }
        PatientInformations ActivePatientCardInformations { get; }

        Task InitializeAsync();
    }
}
