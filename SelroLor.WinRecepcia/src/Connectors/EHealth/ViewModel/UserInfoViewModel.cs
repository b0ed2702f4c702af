/*
 * Shows the eHealth login identity of the connector's client and offers commands to log in and to
 * initialize health professional data. Authentication-state and eHealth-state messages both
 * trigger UpdateInfo. On the UI thread, UpdateInfo copies the error, the authentication state and
 * three identifiers from the connector into PropertyHelper-backed properties; before that, the
 * getters read the same values live. GetUserAccountInfoSummary turns the authentication state into
 * text through a converter taken from application resources. Deinit only unregisters from
 * messages.
 */
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Threading;
using NLog;
using SelroLor.EHealth;
using SelroLor.EHealth.Ui.Utils.Converters;
using SelroLor.Utils;
using SelroLor.Wpf.Fx.Mvvm;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;

namespace SelroLor.WinRecepcia.Connectors.EHealth.ViewModel
{
    public class UserInfoViewModel : ViewModelBase, IConnectorViewModel
    {
        private RelayCommand _askForPinCommand;
        private RelayCommand _initializeHealthProInfoCommand;

        private EHealthConnector Connector { get; set; }

        /// <summary>
        /// Konštruktor.
        /// Vytvorenie view modelu pre administráciu konektora do EHealth NCZI
        /// </summary>
        public UserInfoViewModel(EHealthConnector connector)
        {
            // Nove vytvorenie PropertyHelperu, na vyvolavanie propertyChanged eventov a na storage vypocetnych properties
            CreateLogger();
            // Created before registering for messages, since the handlers end in property setters
            // that use it.
            PropertyHelper = new Nito.Mvvm.CalculatedProperties.PropertyHelper(RaisePropertyChanged);
            this.Connector = connector;
            MessengerInstance.Register<EHealthAuthenticationStateChangedMessage>(this, EHealthAuthenticationStateChangedMessageReceived);
            MessengerInstance.Register<EHealthStateChangedMessage>(this, EHealthStateChangedMessageReceived);
        }

        #region Handler for events
        /// <summary>
        /// The message's own fields are ignored; the values are re-read from the connector.
        /// </summary>
        private void EHealthAuthenticationStateChangedMessageReceived(EHealthAuthenticationStateChangedMessage msg)
        {
            Logger?.Trace($"{nameof(EHealthAuthenticationStateChangedMessageReceived)} BEGIN");
            UpdateInfo();
            Logger?.Trace($"{nameof(EHealthAuthenticationStateChangedMessageReceived)} END");
        }

        private void EHealthStateChangedMessageReceived(EHealthStateChangedMessage msg)
        {
            Logger?.Trace($"{nameof(EHealthStateChangedMessageReceived)} BEGIN");
            UpdateInfo();
            Logger?.Trace($"{nameof(EHealthStateChangedMessageReceived)} END");
        }
        #endregion Handler for events

        #region Logic and Metody
        /// <summary>
        /// Vrati informacie o users accounte ako human readable string.
        /// </summary>
        public string GetUserAccountInfoSummary()
        {
            // Returns null when the converter could not be found; the parameter and culture are
            // passed as null.
            return (string)EhAuthStateMessageConverter?.Convert(AuthenticationState, typeof(string), null, null);
        }

        private void UpdateInfo()
        {
            Logger?.Trace($"{nameof(UpdateInfo)} BEGIN");
            // Reading and assigning happen on the UI thread, directly when already there and
            // otherwise queued.
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                Logger?.Trace($"{nameof(UpdateInfo)} [Dispatched] BEGIN");
                var hpInfo = Connector?.Client?.HealthProfessionalInformations;
                // With no client nothing is assigned, so the properties keep their last values.
                if (Connector?.Client != null)
                {
                    AuthenticationError = Connector.AuthenticationError;
                    AuthenticationState = Connector.Client.AuthenticationState;
                    EHealthCardZPrJruzId = Connector.Client.ActiveHealthProfessionalCardInformations?.HealthProfessional.Value;
                    EHealthOupzsJruzId = hpInfo?.Department.Value;
                    EHealthZPrJruzId = hpInfo?.HealthProfessional.Value;
                }
                Logger?.Trace($"{nameof(UpdateInfo)} [Dispatched] END");
            });
            Logger?.Trace($"{nameof(UpdateInfo)} END");
        }
        #endregion Logic and Metody

        #region Properties
        /// <summary>
        /// Each getter here passes the live connector value as the helper's default. Before the
        /// first set, it reflects the connector, or null or default when Connector or Client is
        /// null.
        /// </summary>
        public IMessage AuthenticationError { get => PropertyHelper.Get(Connector?.AuthenticationError); set => PropertyHelper.Set(value); }

        public AuthenticationState AuthenticationState { get => PropertyHelper.Get(Connector?.Client?.AuthenticationState ?? default(AuthenticationState)); set => PropertyHelper.Set(value); }

        public string EHealthCardZPrJruzId { get => PropertyHelper.Get(Connector?.Client?.ActiveHealthProfessionalCardInformations?.HealthProfessional.Value); set => PropertyHelper.Set(value); }

        public string EHealthOupzsJruzId { get => PropertyHelper.Get(Connector?.Client?.HealthProfessionalInformations?.Department.Value); set => PropertyHelper.Set(value); }

        public string EHealthZPrJruzId { get => PropertyHelper.Get(Connector?.Client?.HealthProfessionalInformations?.HealthProfessional.Value); set => PropertyHelper.Set(value); }

        /// <summary>
        /// The lifted comparison is false when Connector or its ActionCenterVm is null. Any state
        /// from Off upward counts as installed, e.g. Offline (4) &gt; NotInstalled (0).
        /// </summary>
        public bool IsEHealthInstalled { get => PropertyHelper.Calculated(() => Connector?.ActionCenterVm?.EHealthState > WinRecepcia.EHealth.EHealthState.NotInstalled); }
        #endregion Properties

        public void Deinit()
        {
            // Connector is not cleared here, unlike in EHealthActionCenterViewModel.Deinit.
            MessengerInstance.Unregister(this);
        }
        #region commands

        #region AskForPinCommand
        public RelayCommand AskForPinCommand
        {
            get
            {
                // Created on first access and cached; CanAskForPin enables it only while the
                // connector has a client.
                return _askForPinCommand
                    ?? (_askForPinCommand = new RelayCommand(AskForPin, CanAskForPin));
            }
        }
        private void AskForPin()
        {
            Connector?.LoginToWebService();
        }
        private bool CanAskForPin()
        {
            return Connector?.Client != null;
        }
        #endregion AskForPinCommand

        #region InitializeHealthProInfoCommand
        public RelayCommand InitializeHealthProInfoCommand
        {
            get
            {
                return _initializeHealthProInfoCommand
                    ?? (_initializeHealthProInfoCommand = new RelayCommand(InitializeHealthProInfo, CanInitializeHealthProInfo));
            }
        }
        private void InitializeHealthProInfo()
        {
            // Profile and user come from the shell's current session and are null when any link in
            // that chain is null.
            Connector?.InitializeHealthProInfo(Connector?.Shell?.CurrentSession?.ActiveWorkingProfile, Connector?.Shell?.CurrentSession?.User);
        }
        private bool CanInitializeHealthProInfo()
        {
            // Enabled only when a client exists and an authentication error is recorded.
            // CommandWpf's RelayCommand hooks CanExecuteChanged to
            // CommandManager.RequerySuggested, so WPF re-checks this on its requery passes.
            return Connector?.Client != null
                && AuthenticationError != null;
        }
        #endregion InitializeHealthProInfoCommand
        #endregion commands

        #region PropertyHelper and static Converters
        private static EHealthClientAuthenticationStateToMessageConverter _ehAuthStateMessageConverter;

        /// <summary>
        /// Looked up by key in the current application's resources and cached in a static field
        /// shared by all instances. A missing application, a missing key or a wrong type gives
        /// null, which is not cached, so the lookup repeats on the next call.
        /// </summary>
        private static EHealthClientAuthenticationStateToMessageConverter EhAuthStateMessageConverter
            => _ehAuthStateMessageConverter ?? (_ehAuthStateMessageConverter = LibClassBase.CurrentApplication?.Resources["EhClientAuthenticationStateToMessageConverter"] as EHealthClientAuthenticationStateToMessageConverter);

        /// <summary>
        /// PropertyHelper pre implementaciu propertyChanged eventov a zabalenie properties do PropertyHelper.Get a PropertyHelper.Set
        /// </summary>
        private Nito.Mvvm.CalculatedProperties.PropertyHelper PropertyHelper { get; set; }

        private void RaisePropertyChanged(PropertyChangedEventArgs args)
        {
            PropertyChangedHandler?.Invoke(this, args);
        }
        #endregion PropertyHelper and static Converters

        #region Log Helpers
        /// <summary>
        /// Static and shared by all instances. Each constructor reassigns it, a failed creation
        /// leaves it unchanged, and ?. skips logging while it is null.
        /// </summary>
        private static Logger Logger { get; set; }

        private void CreateLogger()
        {
            try
            {
                Logger = LogManager.GetCurrentClassLogger();
            }
            catch(Exception) { Debug.WriteLine($"{nameof(UserInfoViewModel)}.CreateLogger(): Chyba pri vytvarani loggera."); }
        }
        #endregion Log Helpers
    }
}
