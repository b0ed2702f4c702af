/*
 * Shows a patient-consent form as a dialog, sends the chosen consent types to the eHealth service,
 * and lets callers retry a query that failed for lack of consent. AskForConsentAsync and
 * QueryWithConsentAsync put the requested flags on this view model and show it through
 * ShowAndSendPatientConsentCriteriaAsync. On arrival, OnArriveAsync subscribes to smart-card
 * changes and executes SaveCommand, which CanSave gates; OnSaveAsync then builds a fresh consent
 * input from the bound properties and sends it through SendPatientConsentAsync. The answer is kept
 * in ConsentResult and handed out as Result when the dialog closes. The consent flags and
 * ShallAskForPin read and write straight into Model, so a retry after an EHC-30305 error resends
 * with the PIN flag set.
 */
using Nito.Mvvm;
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Threading;
using NLog;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Bl;
using SelroLor.EHealth.Modules.SmartCard;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Ui.Data;
using SelroLor.EHealth.Ui.Model;
using SelroLor.Utils;
using SelroLor.Wpf.Dialogs;
using SelroLor.Wpf.Navigation;
using SelroLor.Wpf.ViewModels;

#pragma warning disable 0169

namespace SelroLor.EHealth.Ui.ViewModel
{
    /// <summary>
    /// Edits a ZapisSuhlasOsobyPrePzsVstup and implements IDataErrorInfo so the view can flag a
    /// form where no consent type is chosen.
    /// </summary>
    public class PatientConsentCriteriaViewModel : NavigableDialogDetailViewModel<ZapisSuhlasOsobyPrePzsVstup>,
        IDataErrorInfo
    {
        /// <summary>
        /// Error code for the EhException thrown when the dialog ends without consent; it is
        /// internal, so other code in this assembly can compare against it.
        /// </summary>
        internal const string ConsentWarningCode = "W900001";
        /// <summary>
        /// Backing field for PatientJruz, which OnSaveAsync sends as IdPrZs.
        /// </summary>
        private JruzEntity _patientJruz;

        public PatientConsentCriteriaViewModel(ZapisSuhlasOsobyPrePzsVstup model, bool isNew = false) : base(model,
            isNew)
        {
            HasCustomNavigationUi = true;
        }


        /// <summary>
        /// Copies the requested consent types from input, then shows the dialog until consent is
        /// assigned. Only an EhException with code EHC-30305 repeats the loop, and there is no
        /// retry limit. A refusal or any other exception is logged through the logger parameter and
        /// rethrown, which ends the loop. Input must not be null, because SetInput reads it
        /// directly.
        /// </summary>
        public async Task AskForConsentAsync(AskForPatientConsentInput input, IHasProgress progressTarget = null, Logger logger = null)
        {
            logger?.Trace($"{nameof(AskForConsentAsync)} BEGIN");
            SetInput(input);
            var consentAssigned = false;
            // The first round goes out without the PIN flag, even if an earlier call left
            // Model.AskForPin set.
            ShallAskForPin = false;
            do
            {
                try
                {
                    consentAssigned = await ShowAndSendPatientConsentCriteriaAsync(progressTarget);
                    if (!consentAssigned)
                    {
                        // A refusal becomes an EhException with ConsentWarningCode, not EHC-30305.
                        // The general catch below therefore logs and rethrows it, so a refused
                        // dialog ends the method instead of being shown again.
                        throw new EhException(new EhError(ConsentWarningCode, "Súhlas pacienta nebol udelený."), false);
                    }
                }
                // Pri chybe 30305 je nutné znova zaslať žiadosť o súhlas, ale nastaviť ShallAskForPin na true
                catch (EhException ex) when (ex.EhError.Code == "EHC-30305")
                {
                    ShallAskForPin = true;
                    Logger?.Error(ex, nameof(AskForConsentAsync));
                }
                catch (Exception ex)
                {
                    logger?.Error(ex, $"{nameof(AskForConsentAsync)} END THROW");
                    throw;
                }
            } while (!consentAssigned);

            logger?.Trace($"{nameof(AskForConsentAsync)} END");
        }

        /// <summary>
        /// Assigns through the property setters, so the six flags land in Model,
        /// PrideleneTypySuhlasu is created if it is missing, and change notifications are raised.
        /// </summary>
        private void SetInput(AskForPatientConsentInput input)
        {
            ConsentForContacts = input.ConsentForContacts;
            ConsentForExamReports = input.ConsentForExamReports;
            ConsentForLabs = input.ConsentForLabs;
            ConsentForPatientSummary = input.ConsentForPatientSummary;
            ConsentForVaccinations = input.ConsentForVaccinations;
            ShallReturnSensitiveInfo = input.ShallReturnSensitiveInfo;
        }

        /// <summary>
        /// Runs asyncWorker and returns its result. Only an EhException with code SP30304 brings up
        /// the consent dialog, after which the worker runs once more. Example: the worker throws
        /// SP30304, consent is granted, and the second worker call returns the value. Exceptions
        /// thrown inside that catch block never reach the sibling catch (Exception), so a
        /// first-round refusal propagates to the caller unlogged.
        /// </summary>
        public async Task<T> QueryWithConsentAsync<T>(Func<Task<T>> asyncWorker, IHasProgress progressTarget = null,
            Logger logger = null)
        {
            // Starts as true, so the log lines report true when the worker failed before any
            // dialog was shown.
            var consentAssigned = true;

            try
            {
                return await asyncWorker();
            }
            catch (EhException ex) when (ex.EhError.Code == EhErrorCodes.SP30304)
            {
                // The first round is sent without the PIN request. Only an EHC-30305 error turns
                // it on, and the PIN branch below then shows the dialog once more.
                ShallAskForPin = false;
                if (ShallAskForPin == false)
                {
                    try
                    {
                        consentAssigned = await ShowAndSendPatientConsentCriteriaAsync(progressTarget);
                        if (!consentAssigned)
                        {
                            throw new EhException(new EhError(ConsentWarningCode, "Súhlas pacienta nebol udelený."),
                                false);
                        }

                        // Second worker call after consent was written. A further SP30304 here is
                        // not caught again and propagates to the caller.
                        return await asyncWorker();
                    }
                    catch (EhException exception) when (exception.EhError.Code == "EHC-30305")
                    {
                        ShallAskForPin = true;
                    }
                }
                // Reached with the flag set only after the first round failed with EHC-30305. The
                // dialog is then shown a second time, and any failure in that round is logged with
                // ConsentResult and rethrown.
                if (ShallAskForPin)
                {
                    try
                    {
                        consentAssigned = await ShowAndSendPatientConsentCriteriaAsync(progressTarget);
                        if (!consentAssigned)
                        {
                            throw new EhException(new EhError(ConsentWarningCode, "Súhlas pacienta nebol udelený."), false);
                        }

                        return await asyncWorker();
                    }
                    catch (Exception exception)
                    {
                        logger?.Error(exception, "ConsentResult:" + ConsentResult);
                        throw;
                    }
                }
                else
                {
                    logger?.Error(ex, nameof(consentAssigned) + ":" + consentAssigned);
                    throw;
                }
            }
            catch (Exception ex)
            {
                logger?.Error(ex, nameof(ShallAskForPin) + ":" + ShallAskForPin + ", " + nameof(consentAssigned) + ":" + consentAssigned);
                throw;
            }
        }

        /// <summary>
        /// Puts a prompt on the optional progress target, clears leftover error text, and shows
        /// this view model through DialogService.ShowDismissable, centred. Returns the dialog
        /// result when it is a bool; any other result, including null for a dismissed dialog,
        /// counts as not granted.
        /// </summary>
        private async Task<bool> ShowAndSendPatientConsentCriteriaAsync(IHasProgress progressVm)
        {
            bool result;
            if (progressVm != null)
            {
                progressVm.Message = @"Vyplňte zobrazenú žiadosť o súhlas...";
            }

            // Clears the error and message from a previous round so a repeated dialog does not
            // open with stale text.
            EhError = null;
            Message = string.Empty;

            // Odoslanie žiadosti o súhlas až po vyplnení alebo zodpovedaní otázok
            var ds = new DialogService();

            var dialogResult = ds.ShowDismissable(this, null, System.Windows.HorizontalAlignment.Center,
                System.Windows.VerticalAlignment.Center, double.NaN, double.NaN, double.NaN, double.NaN, true, false);

            if (dialogResult is bool res)
            {
                result = res;
                return await Task.FromResult(result);
            }

            return false;
        }


        /// <summary>
        /// Set by OnSaveAsync from the service's answer, and copied into Result by LeaveAsync when
        /// the dialog closes with true.
        /// </summary>
        public bool ConsentResult { get; private set; }


        /// <summary>
        /// Resolved from SimpleIoc on every access. EHealthService must be registered before the
        /// card checks, event registration or sending run.
        /// </summary>
        private static EHealthService Service =>
            GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.GetInstance<EHealthService>();

        public JruzEntity PatientJruz
        {
            get => _patientJruz;
            set => Set(ref _patientJruz, value);
        }

        /// <summary>
        /// True only while a patient card is present and nothing is busy; CanExecuteSaveCommand
        /// returns it, so it gates SaveCommand.
        /// </summary>
        public bool CanSave
        {
            get
            {
                return PropertyHelper.Calculated(() => IsPatientCardInserted && !IsBusy,
                    nameof(CanSave));
            }
        }

        public IMessage EhError
        {
            get => PropertyHelper.Get<IMessage>();
            set => PropertyHelper.Set(value);
        }

        /// <summary>
        /// True when at least one of the five consent flags is set; the IDataErrorInfo indexer
        /// validates against it.
        /// </summary>
        public bool IsAnyConsentSelected
        {
            get
            {
                return PropertyHelper.Calculated(() => ConsentForContacts || ConsentForExamReports ||
                                                       ConsentForLabs || ConsentForPatientSummary ||
                                                       ConsentForVaccinations, nameof(IsAnyConsentSelected));
            }
        }

        /// <summary>
        /// Maps to Model.Citlivost: true writes VelmiCitliveUdaje and false writes StandardneUdaje.
        /// With no Model, only the helper value changes.
        /// </summary>
        public bool ShallReturnSensitiveInfo
        {
            get => PropertyHelper.Get(Model?.Citlivost == Citlivost.VelmiCitliveUdaje);
            set
            {
                if (Model != null)
                {
                    Model.Citlivost = value ? Citlivost.VelmiCitliveUdaje : Citlivost.StandardneUdaje;
                }

                PropertyHelper.Set(value);
            }
        }

        /// <summary>
        /// The getter reads the matching flag from Model and falls back to false when Model or its
        /// consent types are null. The setter does nothing without Model and creates the
        /// consent-types holder first; the four flags below work the same way.
        /// </summary>
        public bool ConsentForContacts
        {
            get => PropertyHelper.Get(Model?.PrideleneTypySuhlasu?.KontaktneIceUdaje ?? false);
            set
            {
                if (!EnsureRequestedConsentTypesExist())
                    return;
                Model.PrideleneTypySuhlasu.KontaktneIceUdaje = value;
                PropertyHelper.Set(value);
            }
        }

        public bool ConsentForPatientSummary
        {
            get => PropertyHelper.Get(Model?.PrideleneTypySuhlasu?.PacientskySumar ?? false);
            set
            {
                if (!EnsureRequestedConsentTypesExist())
                    return;
                Model.PrideleneTypySuhlasu.PacientskySumar = value;
                PropertyHelper.Set(value);
            }
        }

        public bool ConsentForVaccinations
        {
            get => PropertyHelper.Get(Model?.PrideleneTypySuhlasu?.Ockovania ?? false);
            set
            {
                if (!EnsureRequestedConsentTypesExist())
                    return;
                Model.PrideleneTypySuhlasu.Ockovania = value;
                PropertyHelper.Set(value);
            }
        }

        public bool ConsentForLabs
        {
            get => PropertyHelper.Get(Model?.PrideleneTypySuhlasu?.LaboratorneZiadankyVysledky ?? false);
            set
            {
                if (!EnsureRequestedConsentTypesExist())
                    return;
                Model.PrideleneTypySuhlasu.LaboratorneZiadankyVysledky = value;
                PropertyHelper.Set(value);
            }
        }

        public bool ConsentForExamReports
        {
            get => PropertyHelper.Get(Model?.PrideleneTypySuhlasu?.VysetreniaLekarskeSpravy ?? false);
            set
            {
                if (!EnsureRequestedConsentTypesExist())
                    return;
                Model.PrideleneTypySuhlasu.VysetreniaLekarskeSpravy = value;
                PropertyHelper.Set(value);
            }
        }

        /// <summary>
        /// The default comes from whether the smart-card manager currently holds patient card data.
        /// The card-change handler then sets the value as cards come and go.
        /// </summary>
        public bool IsPatientCardInserted
        {
            get => PropertyHelper.Get(Service.Client.EHealthSmartCardManager.ActivePatientCardInformations != null);
            set => PropertyHelper.Set(value);
        }

        /// <summary>
        /// Writes Model.Poznamka and raises a change only when the text really differs; ignored
        /// while Model is null.
        /// </summary>
        public string Note
        {
            get => Model?.Poznamka;
            set
            {
                if (!EnsureModelExists())
                    return;
                if (Model.Poznamka != value)
                {
                    Model.Poznamka = value;
                    RaisePropertyChanged(nameof(Note));
                }
            }
        }

        /// <summary>
        /// Stored in Model.AskForPin, so the flag travels with the model and is copied into the
        /// criteria that OnSaveAsync sends. Reads false without a Model.
        /// </summary>
        public bool ShallAskForPin
        {
            get => Model?.AskForPin ?? false;
            set
            {
                if (!EnsureModelExists())
                    return;
                if (Model.AskForPin != value)
                {
                    Model.AskForPin = value;
                    RaisePropertyChanged(nameof(ShallAskForPin));
                }
            }
        }

        private bool EnsureModelExists()
        {
            return Model != null;
        }

        /// <summary>
        /// Returns false only when Model is null. Otherwise it creates an empty TypySuhlasuOsoby on
        /// first use so the flag setters have somewhere to write.
        /// </summary>
        private bool EnsureRequestedConsentTypesExist()
        {
            if (!EnsureModelExists())
                return false;
            if (Model.PrideleneTypySuhlasu == null)
            {
                Model.PrideleneTypySuhlasu = new TypySuhlasuOsoby();
            }

            return true;
        }

        /// <summary>
        /// Replaces the base reaction to a failed save with an already completed task, so nothing
        /// extra happens.
        /// </summary>
        protected override Task AfterFailedSaveAsync()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// The base arrival runs first, then the card handler is hooked, then SaveCommand is
        /// executed at once so the consent request is tried as soon as the dialog opens.
        /// RaiseCanExecuteChanged refreshes the button state afterwards.
        /// </summary>
        public override async Task OnArriveAsync(object parameter)
        {
            await base.OnArriveAsync(parameter);
            RegisterEventHandlers();
            SaveCommand.Execute(null);
            SaveCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Always reports the dialog as unmodified.
        /// </summary>
        public override bool IsModified => false;

        /// <inheritdoc />
        protected override bool CanExecuteSaveCommand()
        {
            return CanSave;
        }

        /// <summary>
        /// Sends a new input built from the bound properties instead of Model itself: the PIN flag,
        /// sensitivity, PatientJruz, the note and the five consent flags. The service's boolean
        /// answer becomes ConsentResult and the save result.
        /// </summary>
        protected override async Task<bool> OnSaveAsync()
        {
            // Create consent criteria:
            var criteria = new ZapisSuhlasOsobyPrePzsVstup
            {
                AskForPin = ShallAskForPin,
                Citlivost = Model.Citlivost,
                IdPrZs = PatientJruz,
                Poznamka = Note,
                PrideleneTypySuhlasu = new TypySuhlasuOsoby
                {
                    KontaktneIceUdaje = ConsentForContacts,
                    LaboratorneZiadankyVysledky = ConsentForLabs,
                    Ockovania = ConsentForVaccinations,
                    PacientskySumar = ConsentForPatientSummary,
                    VysetreniaLekarskeSpravy = ConsentForExamReports
                }
            };

            // IdPrZs.Value is read here, so PatientJruz must be set before a save.
            if (string.IsNullOrWhiteSpace(criteria.IdPrZs.Value))
            {
                criteria.IdPrZs = PatientJruz;
            }

            ConsentResult = await SendPatientConsentAsync(criteria);

            return ConsentResult;
        }


        /// <summary>
        /// A true close exposes ConsentResult as Result; any other close yields null. The card
        /// handler is removed before the base leave runs.
        /// </summary>
        protected override Task LeaveAsync(bool dialogResult)
        {
            if (dialogResult)
            {
                Result = ConsentResult;
            }
            else
            {
                Result = null;
            }

            UnregisterEventHandlers();
            return base.LeaveAsync(dialogResult);
        }

        protected override string ViewModelId => nameof(PatientConsentCriteriaViewModel);

        /// <summary>
        /// Assigns references, so a clone from GetClone shares IdPrZs and PrideleneTypySuhlasu with
        /// its source, and flag changes show in both. Nothing is copied when either side is null.
        /// </summary>
        protected override void Copy(ZapisSuhlasOsobyPrePzsVstup source, ZapisSuhlasOsobyPrePzsVstup target)
        {
            if (source == null || target == null)
                return;
            target.AskForPin = source.AskForPin;
            target.Challenge = source.Challenge;
            target.Citlivost = source.Citlivost;
            target.IdPrZs = source.IdPrZs;
            target.Poznamka = source.Poznamka;
            target.PrideleneTypySuhlasu = source.PrideleneTypySuhlasu;
        }

        protected override ZapisSuhlasOsobyPrePzsVstup GetClone(ZapisSuhlasOsobyPrePzsVstup source)
        {
            var result = new ZapisSuhlasOsobyPrePzsVstup();
            Copy(source, result);
            return result;
        }

        /// <summary>
        /// Returns the service's answer. EHC-30305 sets the PIN flag, is logged and rethrown so the
        /// dialog callers can retry; any other exception is logged and reported as false.
        /// </summary>
        private async Task<bool> SendPatientConsentAsync(ZapisSuhlasOsobyPrePzsVstup consentCriteria)
        {
            bool consentCreated = true;
            try
            {
                return await Service.ZapisSuhlasOsobyPrePzsAsync(consentCriteria);
            }
            catch (EhException ex) when (ex.EhError.Code == "EHC-30305")
            {
                ShallAskForPin = true;
                Logger?.Error(ex);
                throw;
            }
            catch (Exception ex)
            {
                Logger?.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Card events may arrive off the UI thread, so the work is marshalled through
        /// DispatcherHelper. Inserting a card updates CanSave and triggers the send again.
        /// </summary>
        private void Client_PatientInformationsOnCardChanged(IEHealthSmartCardManager sender,
            ValueChangedEventArgs<PatientInformations> e)
        {
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                IsPatientCardInserted = e.NewValue != null;
                SaveCommand?.Execute(null);
                SaveCommand?.RaiseCanExecuteChanged();
            });
        }

        private void RegisterEventHandlers()
        {
            // Removing the handler first keeps repeated arrivals from subscribing it twice.
            UnregisterEventHandlers();
            Service.Client.EHealthSmartCardManager.PatientInformationsOnCardChanged +=
                Client_PatientInformationsOnCardChanged;
        }

        private void UnregisterEventHandlers()
        {
            Service.Client.EHealthSmartCardManager.PatientInformationsOnCardChanged -=
                Client_PatientInformationsOnCardChanged;
        }

        #region IDataErrorInfo support

        #region IDataErrorInfo Members

        /// <summary>
        /// No object-level error is ever reported.
        /// </summary>
        string IDataErrorInfo.Error => string.Empty;

        /// <summary>
        /// Only IsAnyConsentSelected is validated; it gets a message when none of the five consent
        /// types is chosen. Every other column name returns an empty string, meaning no error.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                string result = string.Empty;

                switch (columnName)
                {
                    case nameof(IsAnyConsentSelected):
                        if (!IsAnyConsentSelected)
                        {
                            result = "Musí byť vybratý aspoň jeden typ súhlasu.";
                        }

                        break;
                }

                return result;
            }
        }

        #endregion IDataErrorInfo Members

        #endregion IDataErrorInfo support
    }
}
