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
        event EHealthSmartCardManagerDelegates.IsInitializedChangedHandler IsInitializedChanged;
        event EHealthSmartCardManagerDelegates.IsInitializingChangedHandler IsInitializingChanged;
        event EHealthSmartCardManagerDelegates.PatientInfrmationsOnCardChangedHandler PatientInformationsOnCardChanged;
        event EHealthSmartCardManagerDelegates.DoctorInformationsOnCardChangedHandler DoctorJruzIdOnCardChanged;
        event EHealthSmartCardManagerDelegates.IsServerRunningChangedHandler IsServerRunningChanged;

        bool IsServerRunning { get; }
        SmartCard ActiveDoctorCard { get; }
        SmartCard ActivePatientCard { get; }
        bool IsInitialized { get; }
        bool IsInitializing { get; }
        HealthProfessionalCardInformations ActiveHealthProfessionalCardInformations { get; }
        PatientInformations ActivePatientCardInformations { get; }

        Task InitializeAsync();
        void StartServer();
        void StopServer();
    }
}
