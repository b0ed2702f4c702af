/*
 * Declares the event handler signatures used by IEHealthSmartCardManager. Each handler takes the
 * manager as sender, and all of them except the card-state handler receive a
 * ValueChangedEventArgs<T> of the changed value's type.
 */
using SelroLor.EHealth.Api;
using SelroLor.Utils;

namespace SelroLor.EHealth.Modules.SmartCard
{
    /// <summary>
    /// Delegáty udalostí <see cref="IEHealthSmartCardManager"/>.
    /// </summary>
    public static class EHealthSmartCardManagerDelegates
    {
        /// <summary>
        /// The only handler with its own argument type, SmartCardEventArgs, which carries the
        /// SmartCardStatus and SmartCardType enums.
        /// </summary>
        public delegate void SmartCardStateChangedHandler(IEHealthSmartCardManager sender, SmartCardEventArgs e);

        public delegate void IsInitializedChangedHandler(IEHealthSmartCardManager sender, ValueChangedEventArgs<bool> e);

        public delegate void IsInitializingChangedHandler(IEHealthSmartCardManager sender, ValueChangedEventArgs<bool> e);

        /// <summary>
        /// The spelling PatientInfrmations is part of the type name that the manager's event uses.
        /// </summary>
        public delegate void PatientInfrmationsOnCardChangedHandler(IEHealthSmartCardManager sender, ValueChangedEventArgs<PatientInformations> e);

        public delegate void DoctorInformationsOnCardChangedHandler(IEHealthSmartCardManager sender, ValueChangedEventArgs<HealthProfessionalCardInformations> e);

        public delegate void IsServerRunningChangedHandler(IEHealthSmartCardManager sender, ValueChangedEventArgs<bool> e);
    }
}
