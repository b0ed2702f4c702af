/*
 * A WPF dialog view model for a COVID-19 test request, built from ten section view models and one
 * result view model that all work on the same CovidForm model. LoadDataAsync must receive a
 * CovidFormParams. It calls Init, which sets or loads the model through the parameter's
 * DataProvider, then fills the country lists and loads the results. Saving writes the form to the
 * database through the same DataProvider. AfterSuccessfulSaveAsync then sends a create or update
 * to the eHealth service and saves again, so the returned pass is stored. Covid19Pass and
 * IsCanceled together give IsRegistered, which decides which commands are enabled and whether a
 * send creates or updates.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Configuration;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using ServiceStack;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Ui.Data;
using SelroLor.EHealth.Ui.Model;
using SelroLor.Utils;
using SelroLor.Wpf.Dialogs;
using SelroLor.Wpf.ViewModels;


namespace SelroLor.EHealth.Ui.ViewModel
{
    public class CovidFormViewModel : NavigableDialogDetailViewModel<CovidForm>
    {
        #region セクションのタブのインデックス
        /// <summary>
        /// Values for SelectedIndex: 0 selects the form tab and 1 the results tab.
        /// </summary>
        private const int FormTabItemIndex = 0;
        private const int ResultsTabItemIndex = 1;
        #endregion
        
        #region 定数とデリゲートRelayCommandのフィールド

        /// <summary>
        /// Each command property builds its RelayCommand on first access and keeps it here, so
        /// RaiseCanExecuteChanged later reaches the same instance the view bound to.
        /// </summary>
        private RelayCommand _saveAlwaysCommand;
        private RelayCommand _saveOnlyCommand;
        private RelayCommand _cancelFormCommand;
        private RelayCommand _showHelpCommand;

        #endregion

        #region セクションVMの基底のフィールド

        /// <summary>
        /// Holds the same ten section view models that the named properties expose, so model,
        /// editable state and PropertyChanged subscriptions can be applied in one loop.
        /// </summary>
        private readonly IList<CovidFormSectionViewModelBase> _sections = new List<CovidFormSectionViewModelBase>();

        #endregion

        /// <summary>
        /// Sections and ResultVm are built with whatever Model holds at construction; SetModel
        /// later hands each of them the real form, so it must run before the sections are used with
        /// data.
        /// </summary>
        public CovidFormViewModel() : base()
        {
            Title = "Vyšetrenie na COVID-19";

            InitSettings();

            CreateSections();
            // ResultVm is not added to _sections, so it is skipped by HasErrors and the section
            // PropertyChanged subscription.
            ResultVm = new CovidFormResultViewModel(Model, this);
            
            SelectedIndex = FormTabItemIndex;

            ShallAskToSaveNotModifiedNew = false;
        }

        #region 画面の設定

        private void InitSettings()
        {
            InitShallShowPreprodIndication();
        }
        /// <summary>
        /// A missing key makes AppSettings.Get return null, and bool.Parse then throws, as it does
        /// for any text other than true or false; both cases fall back to true, so the indication
        /// shows unless the setting explicitly says false.
        /// </summary>
        private void InitShallShowPreprodIndication()
        {
            try
            {
                ShallShowPreprodIndication =
                    bool.Parse(ConfigurationManager.AppSettings.Get("SelroLor.EHealth.Ui.ShallShowPreprodIndication"));
            }
            catch (Exception)
            {
                ShallShowPreprodIndication = true;
            }
        }
        #endregion
        #region ビューMVVMCBinding

        public bool IsPreprod =>
            EHealthClient.EnvironmentConfiguration.Environment == EHealthClient.EnvironmentConfiguration.EnvironmentType.Preprod;

        /// <summary>
        /// Also serves as the CanExecute of ShowHelpCommand, so help is available only when this
        /// indication is visible.
        /// </summary>
        public bool IsPreprodIndicationVisible => IsPreprod && ShallShowPreprodIndication;

        public bool ShallShowPreprodIndication { get; private set; }
        
        
        public string Covid19Pass
        {
            get { return Model?.Covid19Pass; }
            // With no model the value is dropped; otherwise a changed pass refreshes all state,
            // because IsRegistered and the command states depend on it.
            set
            {
                if (!EnsureModel())
                    return;

                if (Model.Covid19Pass != value)
                {
                    Model.Covid19Pass = value;

                    RaisePropertyChanged("Covid19Pass");

                    RaiseAllStatePropertiesChanged();
                }
            }
        }

        /// <summary>
        /// Holds the last create, update or cancel response; each service call resets it to null
        /// first, so a stale response never decides a later result.
        /// </summary>
        public CovidResponseParamsBase CovidResponse
        {
            get { return PropertyHelper.Get<CovidResponseParamsBase>(null); }
            set { PropertyHelper.Set(value); }
        }

        public int SelectedIndex
        {
            // Returns FormTabItemIndex until a value has been set.
            get { return PropertyHelper.Get(FormTabItemIndex); }
            set { PropertyHelper.Set(value); }
        }

        public string TabHeader => PropertyHelper.Calculated(() => IsNew ? "Nová žiadosť" : "Žiadosť");

        public GeneralMessage DbError
        {
            get { return PropertyHelper.Get<GeneralMessage>(null); }
            set { PropertyHelper.Set(value); }
        }
        
        public bool HasReceivedResults
        {
            get => Model?.HasReceivedResults ?? false;
            // SetEditableNow(true) runs even when the value is unchanged; because it ANDs with
            // !HasReceivedResults, setting this to true locks every section against editing.
            set
            {
                if (!EnsureModel())
                    return;

                if (Model.HasReceivedResults != value)
                {
                    Model.HasReceivedResults = value;

                    RaiseAllStatePropertiesChanged();
                }

                SetEditableNow(true);
            }
        }

        public bool IsCanceled
        {
            get => Model?.IsCanceled ?? false;
            // SetEditableNow(true) re-enables editing after a change, unless results have already
            // been received.
            set
            {
                if (!EnsureModel())
                    return;

                if (Model.IsCanceled != value)
                {
                    Model.IsCanceled = value;

                    RaiseAllStatePropertiesChanged();
                }

                SetEditableNow(true);
            }
        }

        /// <summary>
        /// Example: pass "A1" with IsCanceled false gives true; after a successful cancel it
        /// becomes false, so the next send through SendToEHealthAsync takes the create branch
        /// again.
        /// </summary>
        public bool IsRegistered => !string.IsNullOrWhiteSpace(Covid19Pass) && !IsCanceled;

        public bool ShallShowForm => true;

        public bool ShallShowResults => true; 

        #region 定数コマンド

        /// <summary>
        /// Runs the same handler as SaveOnlyCommand but has no CanExecute predicate, so the view
        /// can invoke it in any state.
        /// </summary>
        public RelayCommand SaveAlwaysCommand =>
            _saveAlwaysCommand ?? (_saveAlwaysCommand =
                new RelayCommand(ExecuteSaveOnlyCommand, false));

        public RelayCommand SaveOnlyCommand =>
            _saveOnlyCommand ?? (_saveOnlyCommand =
                new RelayCommand(ExecuteSaveOnlyCommand, CanExecuteSaveOnlyCommand, false));

        /// <summary>
        /// async void because it is a command handler; SaveOnlyAsync catches and logs its own
        /// exceptions, so none escape here.
        /// </summary>
        private async void ExecuteSaveOnlyCommand()
        {
            await SaveOnlyAsync();
        }

        private bool CanExecuteSaveOnlyCommand()
        {
            // A local save is offered only for a request not yet registered that is new or
            // changed; a registered request is saved through SaveCommand, whose CanExecute accepts
            // it when modified.
            return !IsBusy && !IsRegistered && (IsNew || IsModified);
        }

        /// <summary>
        /// Saves to the database only, with no eHealth send, and leaves the dialog open; on success
        /// it syncs OriginalModel so IsModified becomes false.
        /// </summary>
        public async Task SaveOnlyAsync()
        {
            Logger?.Trace($"{nameof(SaveOnlyAsync)} BEGIN");
            try
            {
                // Uložím definiciu.
                if (await OnSaveAsync())
                {
                    // After this property copy the JSON of Model and OriginalModel match, which is
                    // what the IsModified comparison checks.
                    Copy(Model, OriginalModel);
                    RaisePropertyChanged(nameof(IsModified));
                }
            }
            catch (Exception e)
            {
                Logger?.Error(e, nameof(SaveOnlyAsync));
            }
            Logger?.Trace($"{nameof(SaveOnlyAsync)} END");
            // DO NOT CLOSE THE DIALOG
        }

        public RelayCommand CancelFormCommand =>
            _cancelFormCommand ?? (_cancelFormCommand =
                new RelayCommand(async () => await ExecuteCancelFormCommand(), CanExecuteCancelFormCommand, false));

        private bool CanExecuteCancelFormCommand()
        {
            // Cancellation is allowed only for a registered request that has no results yet, and
            // not while another operation runs.
            return !IsBusy && IsRegistered && !HasReceivedResults;
        }

        private async Task ExecuteCancelFormCommand()
        {
            Logger?.Trace($"{nameof(ExecuteCancelFormCommand)} BEGIN");
            try
            {
                // InputDialog returns null when the user dismisses it; otherwise the entered value
                // is read by the field name used below.
                var input = InputDialog.Show(DialogService.ActiveWindowHandle, 
                    "Dôvod;len:250;req",
                    "Zadajte dôvod stornovania žiadosti.", 
                    "Stornovanie žiadosti o vyšetrenie");
                if (input == null)
                {
                    Logger?.Trace($"{nameof(ExecuteCancelFormCommand)} END Cancel");
                    return;
                }

                // CancelFormAsync sets IsCanceled itself; the SaveOnlyAsync call then writes that
                // flag to the database. It is called directly, so CanExecuteSaveOnlyCommand does
                // not block it for a registered form.
                bool isOk = await CancelFormAsync(input["Dôvod"] as string);
                if (isOk)
                {
                    await SaveOnlyAsync();
                }
            }
            catch (Exception e)
            {
                Logger?.Error(e, $"{nameof(ExecuteCancelFormCommand)}");
            }
            Logger?.Trace($"{nameof(ExecuteCancelFormCommand)} END");
        }

        public RelayCommand ShowHelpCommand =>
            _showHelpCommand ?? (_showHelpCommand = new RelayCommand(ExecuteShowHelpCommand,()=>IsPreprodIndicationVisible,false));

        private void ExecuteShowHelpCommand()
        {
            Logger?.Trace($"{nameof(ExecuteShowHelpCommand)} BEGIN");
            try
            {
                CovidFormParams.DataProvider.ShowHelp();
            }
            catch (Exception e)
            {
                Logger?.Error(e, $"{nameof(ExecuteShowHelpCommand)}");
            }
            Logger?.Trace($"{nameof(ExecuteShowHelpCommand)} END");
        }
        #endregion
        #endregion
        
        #region ビューとデータバインディング(つ･◇･)つ･◇･)つ･◇･)つ･◇･)　overrideされる可能性のある変更の通知

        
        /// <summary>
        /// The requested value is ANDed with !HasReceivedResults, so a form with results stays
        /// read-only. Sections copy the resulting IsEditableNow, while the results section is
        /// always set to read-only.
        /// </summary>
        protected override void SetEditableNow(bool value)
        {
            base.SetEditableNow(value && !HasReceivedResults);
            foreach (var s in _sections)
            {
                if (s != null)
                    s.IsEditableNow = IsEditableNow;
            }
            if (ResultVm != null)
                ResultVm.IsEditableNow = false;
            RaiseAllStatePropertiesChanged();
        }

        public override void SetModel(CovidForm model)
        {
            // A null model gives IsNew false; a model with Id 0 is treated as not yet stored.
            IsNew = model != null && model.Id == 0;
            // Sections and ResultVm get the model before base.SetModel runs, so they already point
            // at the new form when the base class raises its notifications.
            foreach (var s in _sections)
            {
                if (s != null)
                    s.Model = model;
            }
            if (ResultVm != null)
                ResultVm.Model = model;
            base.SetModel(model);
        }

        #endregion

        #region セクションVMの基底のメソッド　(つ･◇･)つ･◇･)つ･◇･)つ･◇･)　不変部分　

        /// <summary>
        /// Each section is both stored in its named property, which HasErrors and the cancel
        /// request use, and added to _sections for the loops.
        /// </summary>
        private void CreateSections()
        {
            _sections.Add(PatientVm = new CovidFormPatientViewModel(Model));
            _sections.Add(QuarantineVm = new CovidFormQuarantineViewModel(Model));
            _sections.Add(DiseasesVm = new CovidFormDiseasesViewModel(Model));
            _sections.Add(OrdererVm = new CovidFormOrdererViewModel(Model));
            _sections.Add(OrderVm = new CovidFormOrderViewModel(Model));
            _sections.Add(OthersVm = new CovidFormOthersViewModel(Model));
            _sections.Add(PermanentAddressVm = new CovidFormPermanentAddressViewModel(Model));
            _sections.Add(SignsVm = new CovidFormSignsViewModel(Model));
            _sections.Add(TemporaryAddressVm = new CovidFormTemporaryAddressViewModel(Model));
            _sections.Add(TravelAnamnesisVm = new CovidFormTravelAnamnesisViewModel(Model));
            
            RegisterSectionsPropertyChangedEvent();
        }

        private void RegisterSectionsPropertyChangedEvent()
        {
            // Unsubscribing first means a repeated call does not attach the handler twice;
            // removing a handler that was never added has no effect in C# events.
            UnregisterSectionsPropertyChangedEvent();
            foreach (var section in _sections)
            {
                section.PropertyChanged += SectionVm_PropertyChanged;
            }
        }

        private void UnregisterSectionsPropertyChangedEvent()
        {
            foreach (var section in _sections)
            {
                section.PropertyChanged -= SectionVm_PropertyChanged;
            }
        }

        /// <summary>
        /// Any change in any section re-raises the aggregated properties that read section or model
        /// state, so bindings such as HasErrors update without each section knowing this view
        /// model.
        /// </summary>
        private void SectionVm_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RaisePropertyChanged("HasErrors");
            RaisePropertyChanged("HasReceivedResults");
            RaisePropertyChanged("IsModified");
            RaisePropertyChanged("IsRegistered");
            RaisePropertyChanged("ShallShowForm");
            RaisePropertyChanged("ShallShowResults");
        }

        #endregion

        #region ビジネスロジック

        #region Covid

        /// <summary>
        /// Set by Init; its Form, Id and DataProvider drive loading, saving, results, countries and
        /// help.
        /// </summary>
        internal CovidFormParams  CovidFormParams{ get; private set; }

        #endregion

        #region 他のビジネスロジックを仲介するサービス

        
        /// <summary>
        /// Resolved from the SimpleIoc container on every access, not cached.
        /// </summary>
        private EHealthService Services => SimpleIoc.Default.GetInstance<EHealthService>();

        #endregion
        
        #endregion
        
        #region VM

        #region VM　プロパティデータのメッセージ状態(つ･◇･)つ･◇･)つ･◇･)つ･◇･)つ･◇･)つ･◇･)つ･◇･)つ･◇･)

        /// <summary>
        /// Outcome of the last eHealth call; a message of type Error makes SendToEHealthAsync and
        /// CancelFormAsync return false.
        /// </summary>
        public IMessage EhMessage
        {
            get { return PropertyHelper.Get<IMessage>(null); }
            set { PropertyHelper.Set(value); }
        }

        #endregion

        #region VM　プロパティデータ (つ･◇･)つ･◇･)つ･◇･)つ･◇･)つ･◇･)つ･◇･)つ･◇･)

        /// <summary>
        /// PersonalNumer alebo PersonalId mám zaručené, že je práve jedno naplnené.
        /// </summary>
        private string PersonalNumberOrPersonalId => Model?.PersonalNumerOrPersonalId;

        /// <summary>
        /// Postihnutia na COVID-19
        /// </summary>
        public CovidFormDiseasesViewModel DiseasesVm { get; private set; }

        /// <summary>
        /// Osoba odosielajúca žiadosť
        /// </summary>
        public CovidFormOrdererViewModel OrdererVm { get; private set; }

        /// <summary>
        /// Identifikácia žiadosti
        /// </summary>
        public CovidFormOrderViewModel OrderVm { get; private set; }

        /// <summary>
        /// Ostatné informácie k žiadosti o vyšetrenie
        /// </summary>
        public CovidFormOthersViewModel OthersVm { get; private set; }

        /// <summary>
        /// Údaje o pacientovi
        /// </summary>
        public CovidFormPatientViewModel PatientVm { get; private set; }
        
        /// <summary>
        /// Trvalá adresa pacienta
        /// </summary>
        public CovidFormPermanentAddressViewModel PermanentAddressVm { get; private set; }
        
        /// <summary>
        /// Dĺžka karantény
        /// </summary>
        public CovidFormQuarantineViewModel QuarantineVm { get; private set; }

        /// <summary>
        /// Príznaky, ktoré mal pacient v čase žiadosti o vyšetrenie
        /// </summary>
        public CovidFormSignsViewModel SignsVm { get; private set; }
        
        /// <summary>
        /// Aktuálny (prechodný) pobyt v SR
        /// </summary>
        public CovidFormTemporaryAddressViewModel TemporaryAddressVm { get; private set; }

        /// <summary>
        /// Anamnéza cestovania pacienta
        /// </summary>
        public CovidFormTravelAnamnesisViewModel TravelAnamnesisVm { get; private set; }

        /// <summary>
        /// Výsledky covid19
        /// </summary>
        public CovidFormResultViewModel ResultVm { get; set; }
        #endregion

        #region VM メソッド(つ･◇･)つ･◇･)つ･◇･)つ･◇･)つ･◇･)つ･◇･)つ･◇･)つ･◇･)つ･◇･)つ･◇･)つ･◇･)
        
        /// <summary>
        /// ResultVm must already exist, which the constructor guarantees. A given Form is used as
        /// is; otherwise the form is loaded by Id through the DataProvider.
        /// </summary>
        public void Init(CovidFormParams covidFormParams)
        {
            CovidFormParams = covidFormParams;
            ResultVm.DataProvider = CovidFormParams.DataProvider;
            if (CovidFormParams.Form != null)
            {
                SetModel(CovidFormParams.Form);
            }
            else
            {
                var loadedModel = CovidFormParams.DataProvider.Load(CovidFormParams.Id);
                SetModel(loadedModel);
            }
            
            // Example: a new form or a registered one opens on the results tab (1); an existing
            // unregistered form opens on the form tab (0). LoadDataAsync may switch back to the
            // form tab after results load.
            SelectedIndex = IsNew || IsRegistered ? ResultsTabItemIndex : FormTabItemIndex;
        }
        #endregion

        #region ビジネス ロジック テンプレートで　override される傾向にあるメソッド　

        #region　ウィンドウ関数

        protected override bool IsDialogMinimizeUnavailable => true;

        #endregion
        
        #region 定義の取得

        /// <summary>
        /// Compares the JSON serialization of OriginalModel and Model, so any difference in a
        /// serialized property counts as a change; any exception during the comparison reports not
        /// modified.
        /// </summary>
        public override bool IsModified
        {
            get
            {
                try
                {
                    var jsonFromDbModel = OriginalModel.ToJson();
                    var jsonFromCurrentModel = Model.ToJson();
                    var result = jsonFromCurrentModel != jsonFromDbModel;
                    return result;
                }
                catch
                {
                    return false;
                }
            }
        }

        #endregion

        #region デフォルトのビヘイビア

        protected override bool ShallLeaveAfterSuccessfulSave => false;

        #endregion
        #region 私のTAG(つ･◇･)つ･◇･)つ･◇･)つ･◇･)つ･◇･)つ･◇･)つ･◇･)つ･◇･)つ･◇･)つ･◇･)つ･◇･)つ･◇･)つ･◇･)つ･◇･)つ･◇･)つ･◇･)つ･◇･)つ･◇･)

        /// <summary>
        /// Includes the patient's personal number or ID, so dialogs for different patients get
        /// different identifiers; with no model the suffix is empty.
        /// </summary>
        protected override string ViewModelId => $"{nameof(CovidFormViewModel)}_{PersonalNumberOrPersonalId}";
        
        #endregion

        #region コントロールのクロージャー

        /// <summary>
        /// Tracing the result: busy gives false. An unmodified form leaves choice None, which leads
        /// to the HasErrors branch, where choice == None yields true. A modified form returns false
        /// on Cancel and true on OK.
        /// </summary>
        public override Task<bool> CanCloseAsync()
        {
            if (IsBusy)
                return Task.FromResult<bool>(false);
            var choice = MessageBoxResult.None;
            if (IsModified)
            {
                // A registered form with changes warns that the changes were not sent to eZdravie;
                // an unregistered one only warns about unsaved data.
                if (IsRegistered)
                {
                    choice = DialogService.ShowQuestion("Zmenené údaje neboli odoslané do systému eZdravie.\n\nChcete napriek tomu odísť?",
                        "Neodoslané zmeny",
                        MessageBoxButton.OKCancel, MessageBoxResult.Cancel);
                }
                else
                {
                    choice = DialogService.ShowQuestion("Údaje boli zmenené. Chcete napriek tomu odísť?",
                        "Neuložené zmeny",
                        MessageBoxButton.OKCancel, MessageBoxResult.Cancel);
                }
            }
            var result = choice == MessageBoxResult.Cancel ? false : choice != MessageBoxResult.OK && HasErrors ?
                choice == MessageBoxResult.None :
                true;
            return Task.FromResult<bool>(result);
        }
            
        #endregion
        
        #region ナビゲーションとウィザードのメソッド

        /// <summary>
        /// Sends to eHealth and, on success, saves to the database again so the pass and IsCanceled
        /// set from the response are stored; the base step runs only if both succeed.
        /// </summary>
        protected override async Task<bool> AfterSuccessfulSaveAsync(bool wasNew)
        {
            Logger?.Trace($"{nameof(AfterSuccessfulSaveAsync)} BEGIN");
            if (Model == null)
                return false;

            // IsBusy is saved and restored rather than set to false, so nested calls such as
            // OnSaveAsync, which save and restore it too, leave it as the outer caller had it.
            bool wasBusy = IsBusy; IsBusy = true;
            bool result = await SendToEHealthAsync(wasNew);
            if (result)
                result = await OnSaveAsync();
            IsBusy = wasBusy;
            
            Message = string.Empty;
            if (result)
            {
                result = await base.AfterSuccessfulSaveAsync(wasNew);
            }
            
            // Assigning Model to itself runs the Model setter again after the send and save.
            Model = Model;
            return result;
        }
        #endregion
        
        #region ベースセクションのメソッド

        protected override bool CanExecuteSaveCommand()
        {
            // Example: a registered, unmodified form cannot be saved; an unregistered form with no
            // section errors and no results can, if the base check also allows it.
            return base.CanExecuteSaveCommand() && !HasErrors && !HasReceivedResults &&
                   (!IsRegistered || IsModified);
        }

        /// <summary>
        /// Runs synchronously and returns a completed task. A false result from the provider or an
        /// exception sets DbError and yields false.
        /// </summary>
        protected override Task<bool> OnSaveAsync()
        {
            Logger?.Trace($"{nameof(OnSaveAsync)} BEGIN");
            if (Model == null)
            {
                Logger?.Trace($"{nameof(OnSaveAsync)} END Model == null");
                return Task.FromResult<bool>(false);
            }
            
            bool wasBusy = IsBusy; IsBusy = true;
            Message = "Ukladá sa do databázy...";
            bool result = false;
            
            try
            {
                DbError = null;
                result = CovidFormParams.DataProvider.Save(Model);
                // Recomputed after saving, so a provider that assigns an Id turns IsNew false for
                // later sends and headers.
                IsNew = Model?.Id == 0;
                if (!result)
                {
                    DbError = new ErrorMessage("Nepodarilo sa uložiť záznam do databázy.", "Chyba pri ukladaní do databázy.");
                }
            }
            catch (Exception e)
            {
                DbError = new ErrorMessage(e.Message, "Chyba pri ukladaní do databázy.");
                Logger?.Error(e, nameof(OnSaveAsync));
            }

            Message = string.Empty;
            IsBusy = wasBusy;
            Logger?.Trace($"{nameof(OnSaveAsync)} END");
            return Task.FromResult<bool>(result);
        }
        #endregion

        #region Modelの管理

        /// <summary>
        /// Copies every public writable property by reflection; reference-type values are shared
        /// between source and target, not duplicated. A null target is ignored.
        /// </summary>
        protected override void Copy(CovidForm source, CovidForm target)
        {
            if (target == null)
                return;

            var properties = source.GetType().GetProperties();
            foreach (var property in properties)
            {
                if (property.CanWrite)
                {
                    property.SetValue(target, property.GetValue(source));
                }
            }
        }

        /// <summary>
        /// A JSON round trip gives an independent copy, limited to what ServiceStack serializes.
        /// </summary>
        protected override CovidForm GetClone(CovidForm source)
        {
            var jsonFromSource = source.ToJson();
            var result = jsonFromSource.FromJson<CovidForm>();

            return result;
        }
        #endregion

        #region ローディング(つ･◇･)つ･◇･)つ･◇･)つ･◇･)

        /// <summary>
        /// A wrong parameter type throws before any state changes. Other failures are shown as
        /// DbError and not rethrown. Editing is disabled during the load and re-enabled in finally,
        /// still subject to HasReceivedResults.
        /// </summary>
        public override async Task LoadDataAsync(object parameter)
        {
            if (!(parameter is CovidFormParams covidFormParams))
            {
                throw new ArgumentException($"Parameter musí byť typu {nameof(CovidFormParams)}", nameof(parameter));
            }

            bool wasBusy = IsBusy; IsBusy = true;
            SetEditableNow(false);
            try
            {
                Message = "Načítavam údaje...";
                Init(covidFormParams);
                await ReadCountriesAsync();
                // For an unregistered form the message says previous results are being loaded.
                Message = $"Načítavam {(!IsRegistered ? "predchádzajúce " : string.Empty)}výsledky...";
                await ResultVm.GetResultsAndSaveFlag();
                // Example: no results gives the form tab; an existing unregistered form also goes
                // to the form tab; a new or registered form with at least one result keeps the tab
                // Init chose.
                if(ResultVm.Results.Count < 1 ||(!IsNew && !IsRegistered))
                {
                    SelectedIndex=FormTabItemIndex;
                }
                await base.LoadDataAsync(parameter);
            }
            catch (Exception e)
            {
                DbError =new ErrorMessage(e.Message, "Chyba pri načítaní údajov");
            }
            finally
            {
                IsBusy = wasBusy;
                Message = string.Empty;
                SetEditableNow(true);
            }
        }

        /// <summary>
        /// Runs synchronously. It is skipped when PatientVm already has countries. Each of the four
        /// address-related sections gets its own ObservableCollection built from the same sorted
        /// list.
        /// </summary>
        private Task ReadCountriesAsync()
        {
            Logger?.Trace($"{nameof(ReadCountriesAsync)} BEGIN");
            if (PatientVm.Countries != null)
            {
                
                Logger?.Trace($"{nameof(ReadCountriesAsync)} END Already filled.");
                return Task.CompletedTask;
            }

            try
            {
                var jsonFromFile = CovidFormParams.DataProvider.LoadCountriesJson();
                var countries = jsonFromFile.FromJson<List<Country>>();
                // Entries with a null ShortName sort first; the others compare with
                // string.CompareTo, which is culture-sensitive.
                countries?.Sort((x, y) =>
                {
                    if (x.ShortName == null && y.ShortName == null)
                        return 0;
                    if (x.ShortName == null)
                        return -1;
                    if (y.ShortName == null)
                        return 1;
                    return x.ShortName.CompareTo(y.ShortName);
                });
                // A null list from the JSON makes the ObservableCollection constructor throw; the
                // catch below logs it and leaves the Countries lists unset.
                PatientVm.Countries = new ObservableCollection<Country>(countries);
                PermanentAddressVm.Countries = new ObservableCollection<Country>(countries);
                TemporaryAddressVm.Countries = new ObservableCollection<Country>(countries);
                QuarantineVm.Countries = new ObservableCollection<Country>(countries);
            }
            catch (Exception e)
            {
                Logger?.Error(e, nameof(ReadCountriesAsync));
            }
            
            Logger?.Trace($"{nameof(ReadCountriesAsync)} END");
            return Task.CompletedTask;
        }
        #endregion
        
        #region Webサービ(つ･◇･)つ･◇･)つ･◇･)つ･◇･)
            
        /// <summary>
        /// Creates the request in eHealth when the form is not registered and updates it otherwise.
        /// The result is true only if no error message was recorded and the response reports no
        /// error.
        /// </summary>
        private async Task<bool> SendToEHealthAsync(bool wasNew)
        {
            Logger?.Trace($"{nameof(SendToEHealthAsync)} BEGIN");
            
            EhMessage = null;
            CovidResponse = null;
            
            bool wasBusy = IsBusy;
            IsBusy = true;

            try
            {
                this.Message = $"Odosiela sa do NZIS...";
                if (!IsRegistered)
                {
                    Logger?.Trace($"{nameof(SendToEHealthAsync)} Novy formular sa odosiela do NZIS.");
                    CovidResponse = await Services.CreateCovidFormAsync(GetCreateCovidFormApi());
                    if (CovidResponse == null)
                    {
                        // Turned into an EhException so the catch below records the empty response
                        // as EhMessage, making the result false.
                        throw new EhException(new EhError("", "Prázdna odpoveď."), false);
                    }

                    if (!CovidResponseParamsBaseEx.HasError(CovidResponse))
                    {
                        var response = CovidResponse as ZapisZiadostNaVysetrenieCovid19Vystup;
                        // If the response is not of the expected type or carries no pass, the
                        // current pass is kept; IsCanceled is cleared so the request counts as
                        // registered again.
                        Covid19Pass = response?.Covid19Pass ?? Covid19Pass;
                        IsCanceled = false;
                        EhMessage = new InfoMessage("Žiadosť bola odoslaná do NZIS.");
                    }
                }
                else
                {
                    Logger?.Trace($"{nameof(SendToEHealthAsync)} Aktualizacia formularu sa odosiela do NZIS.");
                    CovidResponse = await Services.UpdateCovidFormAsync(GetUpdateCovidFormApi());
                    if (CovidResponse == null)
                    {
                        throw new EhException(new EhError("", "Prázdna odpoveď."), false);
                    }

                    if (!CovidResponseParamsBaseEx.HasError(CovidResponse))
                    {
                        // As in the create branch, a missing pass in the update response keeps the
                        // current one.
                        var response = CovidResponse as AktualizujZiadostNaVysetrenieCovid19Vystup;
                        Covid19Pass = response?.Covid19Pass ?? Covid19Pass;
                        IsCanceled = false;
                        EhMessage = new InfoMessage("Žiadosť bola upravená v NZIS.");
                    }
                }
            }
            catch (EhException e)
            {
                EhMessage = e.EhError;
                Logger?.Error(e, nameof(SendToEHealthAsync));
            }
            catch (Exception e)
            {
                EhMessage = new ErrorMessage(e.Message, "Chyba pri odosielaní do NZIS");
                Logger?.Error(e, nameof(SendToEHealthAsync));
            }
            finally
            {
                IsBusy = wasBusy;
            }

            bool result = EhMessage?.Type != MessageType.Error && !CovidResponseParamsBaseEx.HasError(CovidResponse);
            Logger?.Trace($"{nameof(SendToEHealthAsync)} END (result='{result}')");
            return result;
        }

        /// <summary>
        /// Unlike SendToEHealthAsync, a null response counts as a successful cancel.
        /// </summary>
        private async Task<bool> CancelFormAsync(string closureReason)
        {
            Logger?.Trace($"{nameof(CancelFormAsync)} BEGIN");
            
            EhMessage = null;
            CovidResponse = null;
            
            bool wasBusy = IsBusy;
            IsBusy = true;

            try
            {
                this.Message = $"Požiadavka na stornovanie žiadosti sa odosiela do NZIS...";
                Logger?.Trace($"{nameof(CancelFormAsync)} Poziadavka na stornovanie ziadosti sa odosiela do NZIS...");
                CovidResponse = await Services.CancelCovidFormAsync(GetCancelCovidFormApi(closureReason));
                if (CovidResponse == null)
                {
                    EhMessage = new InfoMessage("Žiadosť bola stornovaná v NZIS.");
                }
                else if (!CovidResponseParamsBaseEx.HasError(CovidResponse))
                {
                    EhMessage = new InfoMessage("Žiadosť bola stornovaná v NZIS.");
                }
            }
            catch (EhException e)
            {
                EhMessage = e.EhError;
                Logger?.Error(e, nameof(CancelFormAsync));
            }
            catch (Exception e)
            {
                EhMessage = new ErrorMessage(e.Message, "Chyba pri odosielaní do NZIS");
                Logger?.Error(e, nameof(CancelFormAsync));
            }
            finally
            {
                IsBusy = wasBusy;
            }

            bool result = EhMessage?.Type != MessageType.Error && !CovidResponseParamsBaseEx.HasError(CovidResponse);

            // Written on failure too: a failed cancel sets IsCanceled to false, and through its
            // setter refreshes all state and editing.
            IsCanceled = result;
            Logger?.Trace($"{nameof(CancelFormAsync)} END (result='{result}')");
            return result;
        }

        /// <summary>
        /// The request carries the form's fields under the same names; only the insurer is named
        /// HealtInsuranceCompany by the service.
        /// </summary>
        private ZapisZiadostNaVysetrenieCovid19Vstup GetCreateCovidFormApi()
        {
            var api = new ZapisZiadostNaVysetrenieCovid19Vstup().PopulateWith(Model);
            api.HealtInsuranceCompany = Model.HealthInsuranceCompany;
            return api;
        }

        /// <summary>
        /// As GetCreateCovidFormApi, with the pass of the registered request (Covid19Pass).
        /// </summary>
        private AktualizujZiadostNaVysetrenieCovid19Vstup GetUpdateCovidFormApi()
        {
            var api = new AktualizujZiadostNaVysetrenieCovid19Vstup().PopulateWith(Model);
            api.HealtInsuranceCompany = Model.HealthInsuranceCompany;
            api.Covid19Pass = Covid19Pass;
            return api;
        }

        private StornujZiadostNaVysetrenieCovid19Vstup GetCancelCovidFormApi(string closureReason)
        {
            // Built from the patient and orderer sections rather than from Model directly,
            // together with the current pass and the user's reason.
            var api = new StornujZiadostNaVysetrenieCovid19Vstup
            {
                ClosureReason = closureReason,
                Covid19Pass = Covid19Pass,
                DateOfBirth = PatientVm.DateOfBirth,
                OrderingCareProviderCode = OrdererVm.OrderingCareProviderCode,
                OrderingHealthProfessionalCode = OrdererVm.OrderingHealthProfessionalCode,
                PersonalId = PatientVm.PersonalId,
                PersonalNumber = PatientVm.PersonalNumber
            };
            return api;
        }
        #endregion
        
        /// <summary>
        /// True if any of the ten sections reports errors; ResultVm is not checked.
        /// </summary>
        public bool HasErrors => DiseasesVm.HasErrors ||
                                 OrdererVm.HasErrors ||
                                 OrderVm.HasErrors ||
                                 OthersVm.HasErrors ||
                                 PatientVm.HasErrors ||
                                 PermanentAddressVm.HasErrors ||
                                 QuarantineVm.HasErrors ||
                                 SignsVm.HasErrors ||
                                 TemporaryAddressVm.HasErrors ||
                                 TravelAnamnesisVm.HasErrors;
        
        #region 無料サブルーチン　overrideされる可能性が低いもの。 

        /// <summary>
        /// Raises every state property and refreshes the command states, including the two
        /// quarantine address commands, because they all depend on model state; the lazy command
        /// properties are created here if not yet used.
        /// </summary>
        private void RaiseAllStatePropertiesChanged()
        {
            RaisePropertyChanged("IsBusy");
            RaisePropertyChanged("IsEditableNow");
            RaisePropertyChanged("IsModified");
            RaisePropertyChanged("IsCanceled");
            RaisePropertyChanged("IsRegistered");
            RaisePropertyChanged("HasReceivedResults");
            RaisePropertyChanged("ShallShowForm");
            RaisePropertyChanged("ShallShowResults");
            
            CancelCommand.RaiseCanExecuteChanged();
            CancelFormCommand.RaiseCanExecuteChanged();
            SaveCommand.RaiseCanExecuteChanged();
            SaveOnlyCommand.RaiseCanExecuteChanged();

            QuarantineVm.SetPermanentAddressCommand.RaiseCanExecuteChanged();
            QuarantineVm.SetTemporaryAddressCommand.RaiseCanExecuteChanged();
            
        }
        /// <summary>
        /// Returns false when no model is set; the property setters then skip the change and its
        /// notifications.
        /// </summary>
        private bool EnsureModel()
        {
            return Model != null;
        }

        #endregion
        
        #endregion
        
        #endregion
    }
}
