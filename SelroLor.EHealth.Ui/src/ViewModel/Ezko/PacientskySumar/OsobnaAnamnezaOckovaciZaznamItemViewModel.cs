/*
 * Backs one vaccination record: it wraps an OckovaciZaznamEx, exposes its Vaccination and Original
 * fields as bindable properties and validates them through IDataErrorInfo. Picking a vaccine
 * starts a cascade: the vaccine's row in the static defaults table, if any, replaces kinds,
 * amount, unit and doses count, and then remembered LastEntries values fill batch, application and
 * Wa fields. Dose order and previous doses count drive the doses count, the last-dose flag, the
 * type and, for COVID records, the Mez string fields. SetDefaultsAsync fills a new record this way
 * but only resolves the defaults row of a loaded one.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.CommandWpf;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Database;
using SelroLor.EHealth.Ui.Data;
using SelroLor.EHealth.Ui.Model;
using SelroLor.Wpf.Dialogs;
using SelroLor.Wpf.ViewModels;
using static SelroLor.EHealth.Ui.Model.EnumsExtensions;
using static SelroLor.Wpf.ViewModels.ViewModelHelper;


namespace SelroLor.EHealth.Ui.ViewModel.Ezko.PacientskySumar
    {
        /// <summary>
        /// Model.Vaccination holds the performed vaccination and Model.Original the source record
        /// with its cancellation part. The Model-backed setters write straight into one of them and
        /// do nothing when the part they need is missing, so the view model's own state is limited
        /// to the flags, commands, lazily built child collections and PropertyHelper values below.
        /// </summary>
        public class OsobnaAnamnezaOckovaciZaznamItemViewModel : ItemViewModelBase<OckovaciZaznamEx>, System.ComponentModel.IDataErrorInfo
        {
            /// <summary>
            /// Kept here and also pushed into the reactions editor view model, once that exists,
            /// whenever PatientJruz is assigned.
            /// </summary>
            private JruzEntity _patientJruz;
            /// <summary>
            /// True only for a CovidVaccination whose MezVaccinationPlaceId is not blank; it is set
            /// once in the constructor.
            /// </summary>
            private bool _isCentralVaccination;
            /// <summary>
            /// Switches UpdateDosesCount and UpdateType to their COVID rules, which work from
            /// PreviousDosesCount instead of the defaults table's DosesCount and TypesJcseValues
            /// arrays.
            /// </summary>
            private bool _isCovidVaccination;
            /// <summary>
            /// Each command field is created on the first read of its property and cached by the ??
            /// assignment, so bindings get the same RelayCommand instance on every later read.
            /// </summary>
            private RelayCommand _chooseDrugCommand;
            private RelayCommand _copyExecutedVaccinationVaccineToClipboardCommand;
            private RelayCommand _clearVaccineCommand;
            private RelayCommand _addVaccinationKindCommand;
            private RelayCommand _cancelVaccinationKindEditorCommand;
            private RelayCommand<OsobnaAnamnezaOckovaciZaznamDruhOckovaniaViewModel> _deleteVaccinationKindCommand;
            private RelayCommand _showExecutedVaccinationCommand;
            private RelayCommand _showVaccinationKindEditorCommand;
            private RelayCommand _showCanceledVaccinationCommand;
            private RelayCommand _showCarriedOutVaccinationCommand;
            private bool _doseOrderLoweredProgrammatically;
            /// <summary>
            /// Dose order as it stood after InitializeNewItem applied any imported values, or 1
            /// when the record had none or had no vaccination; it is written to the debug log.
            /// </summary>
            private readonly int _doseOrderInitialized;
            /// <summary>
            /// Row of _vaccineDefaults matching the chosen vaccine's JruzId, or null. Only
            /// SetCurrentVaccineDefaultWithoutDependencies writes this field directly; every other
            /// change goes through the CurrentVaccineDefault setter and its cascade.
            /// </summary>
            private VaccineDefaults _currentVaccineDefault;
            /// <summary>
            /// Created lazily by OwnReactionsEditorVm; while it is still null, PatientJruz changes
            /// are not forwarded anywhere.
            /// </summary>
            private OsobnaAnamnezaOckovaciZaznamReakcieViewModel _ownReactionsEditorVm;
            /// <summary>
            /// Kind picked in the kind editor and appended by AddVaccinationKindCommand, which is
            /// enabled only while this holds a value.
            /// </summary>
            private JruzCodingSchemeEntry? _currentVaccinationKind;
            /// <summary>
            /// Row view models shown for Model.Vaccination.VaccinationKinds; AddVaccinationKind and
            /// DeleteVaccinationKind change the rows and the model list in one step so the two keep
            /// the same entries.
            /// </summary>
            private ObservableCollection<OsobnaAnamnezaOckovaciZaznamDruhOckovaniaViewModel> _ownVaccinationKindVms;
            private bool _isVaccinationKindEditorShown;
            /// <summary>
            /// Which panel the record view shows; a real change also notifies IsCanceledVaccination
            /// and ShallShowDecision, both of which depend on it.
            /// </summary>
            private VaccinationDisplay _currentDisplay;

            /// <summary>
            /// The order of steps matters here. IsCovidVaccination and IsNew are set before
            /// InitializeNewItem, because that method reads IsNew and its PreviousDosesCount
            /// assignment runs UpdateDosesCount, which branches on IsCovidVaccination.
            /// CurrentDisplay starts at ExecutedVaccination, so the decision panel stays hidden
            /// until a command switches to Decision.
            /// </summary>
            public OsobnaAnamnezaOckovaciZaznamItemViewModel(OckovaciZaznamEx model, JruzEntity patientJruzId)
                : base(model)
            {
                PatientJruz      = patientJruzId;
                CurrentDisplay   = VaccinationDisplay.ExecutedVaccination;
                IsCentralVaccination = model.Vaccination is CovidVaccination covidVaccination && !string.IsNullOrWhiteSpace(covidVaccination.MezVaccinationPlaceId);

                // The code test wins when a code is present: a WaVaccinationCode containing
                // 'VSE_COV' gives true, and any other non-null code gives false without looking at
                // the kinds. Only a null code falls back to whether VaccinationKinds holds the
                // COVID kind, and null kinds give false. Without a Vaccination the flag stays
                // false.
                if (model.Vaccination != null)
                    IsCovidVaccination = model.Vaccination.WaVaccinationCode?.Contains("VSE_COV") ?? model.Vaccination.VaccinationKinds?.Any(x => x.Value == VaccinationKindJcseValue.Covid) ?? false;

                // A record counts as new only when it has a Vaccination with Id 0 and no Original;
                // this decides below whether imported planned values are written and later whether
                // kinds, type and vaccine are filled in.
                IsNew = model.Original == null && model.Vaccination != null && model.Vaccination.Id == 0;
                InitializeNewItem(model);
                _doseOrderInitialized = model.Vaccination?.DoseOrder == null ? 1 : model.Vaccination.DoseOrder.Value;

                SectionViewModelBase.Logger?.Debug($"{nameof(_doseOrderInitialized)}: {_doseOrderInitialized}");

                // Editing is allowed when there is no vaccination yet, or when
                // HasFailedOrNotSentYet returns true for its send state.
                IsEditable = model.Vaccination == null || model.Vaccination.EHealthSendState.HasFailedOrNotSentYet();
            }

            /// <summary>
            /// Applies the dose numbers derived from a COVID record's Mez fields. Dose order and
            /// count are written straight to the model, which bypasses the DoseOrder and DosesCount
            /// setters and their cascades, and only for new records. PreviousDosesCount is set for
            /// loaded records too, and its setter then recomputes doses count, Mez fields and type.
            /// Non-COVID records yield no values, so nothing changes.
            /// </summary>
            private void InitializeNewItem(OckovaciZaznamEx model)
            {
                var covidVax = model.Vaccination as CovidVaccination;
                EvaluateImportValues(covidVax, IsNew, out var doseOrderToSet, out var dosesCountToSet, out var previousDosesCountToSet);
                if (IsNew)
                {
                    if (doseOrderToSet    is { } doseOrder)  model.Vaccination.DoseOrder = doseOrder;
                    if (dosesCountToSet is { } dosesCount) model.Vaccination.DosesCount  = dosesCount;
                }
                if (previousDosesCountToSet is { } previousDosesCount) PreviousDosesCount = previousDosesCount;
            }

            /// <summary>
            /// Maps the revaccination info and dose order strings to numbers; new records read the
            /// Planned variants, loaded ones the recorded ones. Info 2 gives order 2, count 1,
            /// previous 1 whatever the dose order. Info 3 with dose order 3 gives 3, 3, 2, and with
            /// 4 gives 3, 1, 1. Info 4 with 4 gives 4, 4, 2, and with 5 gives 4, 1, 1. Any other
            /// dose order under info 3 or 4 sets only the order; any other or unparsable info
            /// leaves all three null.
            /// </summary>
            private static void EvaluateImportValues(CovidVaccination covidVax, bool isNew, out int? doseOrderToSet, out int? dosesCountToSet, out int? previousDosesCountToSet)
            {
                doseOrderToSet         = null;
                dosesCountToSet        = null;
                previousDosesCountToSet = null;
                if (covidVax == null) return;
                if (int.TryParse(isNew ? covidVax.MezRevaccinationInfoPlanned : covidVax.MezRevaccinationInfo, out var revaccinationInfo))
                {
                    // A failed parse leaves doseOrder at 0, which falls into the inner default
                    // branches, so the dose order becomes the revaccination info and both counts
                    // stay null.
                    int.TryParse(isNew ? covidVax.MezDoseOrderPlanned : covidVax.MezDoseOrder, out var doseOrder);
                    // These cases undo UpdateMezFields: one previous dose at order 3 is written as
                    // dose order '4' with info '3', which reads back here as order 3, count 1,
                    // previous 1.
                    switch (revaccinationInfo)
                    {
                        case 2:
                            doseOrderToSet         = 2;
                            dosesCountToSet        = 1;
                            previousDosesCountToSet = 1;
                            break;
                        case 3:
                            switch (doseOrder)
                            {
                                case 3:
                                    doseOrderToSet         = 3;
                                    dosesCountToSet        = 3;
                                    previousDosesCountToSet = 2;
                                    break;
                                case 4:
                                    doseOrderToSet         = 3;
                                    dosesCountToSet        = 1;
                                    previousDosesCountToSet = 1;
                                    break;
                                default:
                                    doseOrderToSet = revaccinationInfo;
                                    break;
                            }
                            break;
                        case 4:
                            switch (doseOrder)
                            {
                                case 4:
                                    doseOrderToSet         = 4;
                                    dosesCountToSet        = 4;
                                    previousDosesCountToSet = 2;
                                    break;
                                case 5:
                                    doseOrderToSet         = 4;
                                    dosesCountToSet        = 1;
                                    previousDosesCountToSet = 1;
                                    break;
                                default:
                                    doseOrderToSet = revaccinationInfo;
                                    break;
                            }
                            break;
                    }
                }
            }

            public JruzExtId ExtId    => Model?.Vaccination?.ExtId ?? default;

            /// <summary>
            /// Reads Draft when there is no vaccination, and a write is dropped in that case;
            /// notification is raised only for a real change.
            /// </summary>
            public StavZaznamu RecordState
            {
                get => Model?.Vaccination?.StavZaznamu ?? StavZaznamu.Draft;
                set
                {
                    if (!EnsureModelExists())
                        return;
                    if (Model.Vaccination.StavZaznamu != value)
                    {
                        Model.Vaccination.StavZaznamu = value;
                        RaisePropertyChanged();
                    }
                }
            }

            /// <summary>
            /// Reads the default send state without a vaccination; like RecordState, a write
            /// without one is dropped.
            /// </summary>
            public EHealthSendState SendState
            {
                get => Model?.Vaccination?.EHealthSendState ?? default;
                set
                {
                    if (!EnsureModelExists())
                        return;
                    if (Model.Vaccination.EHealthSendState != value)
                    {
                        Model.Vaccination.EHealthSendState = value;
                        RaisePropertyChanged();
                    }
                }
            }

            /// <summary>
            /// Comes from the original record, so it is null whenever Original is null, which
            /// includes every record that counts as new.
            /// </summary>
            public ZmenaStavuZaznamu RecordStateChange => Model?.Original?.ZmenaStavuZaznamu;

            /// <summary>
            /// Called once the lookup lists and LastEntries are in place. The picker list is given
            /// its ATC filter before it is stored, so ChooseDrug's dialog opens already filtered:
            /// atc 'ABC' shows only drugs whose Atc starts with 'ABC'. New records then get kinds,
            /// type and vaccine filled in; loaded ones only resolve their defaults row.
            /// </summary>
            internal async Task SetDefaultsAsync(string atc, LiekDbPocoListSectionViewModel vaccinesListVm)
            {
                vaccinesListVm.InitialPredicate = x => x.Atc.StartsWith(atc);
                VaccinesListVm = vaccinesListVm;
                if (IsNew) await SetDefaultsIfNewAsync(atc);
                else       await SetDefaultsIfExistingAsync();
            }

            /// <summary>
            /// Uses the field-only setter, because the CurrentVaccineDefault setter would delete
            /// the stored kinds and overwrite amount, unit and doses count of a record that already
            /// has them; later dose edits still find the right defaults row.
            /// </summary>
            private async Task SetDefaultsIfExistingAsync()
            {
                SetCurrentVaccineDefaultWithoutDependencies(ExecutedVaccinationVaccine);
                await Task.CompletedTask;
            }

            /// <summary>
            /// Kinds and type come first because picking the vaccine afterwards runs the
            /// CurrentVaccineDefault cascade, which replaces those kinds with the vaccine's own
            /// when it has a defaults row; for a vaccine without one, the code-based kinds remain.
            /// </summary>
            private async Task SetDefaultsIfNewAsync(string atc)
            {
                SetDefaultsIfNewKindsAndType();
                await SetDefaultsIfNewVaccineAsync(atc);
            }

            #region SetDefaults

            /// <summary>
            /// Runs only while no kind rows exist and the record has a non-blank WaVaccinationCode,
            /// then adds each kind from the matching row and sets its type.
            /// </summary>
            private void SetDefaultsIfNewKindsAndType()
            {
                if (OwnVaccinationKindVms.Count == 0 && !string.IsNullOrWhiteSpace(Model?.Vaccination?.WaVaccinationCode))
                {
                    // A row matches when its Code equals the record's code and its DoseOrder
                    // equals the record's dose order or is 0; the 'dtp1' row carries DoseOrder 1
                    // and so fills nothing for a record at dose order 2. SingleOrDefault relies on
                    // at most one row matching.
                    var vaccinationCodeDefaults = _vaccinationCodeDefaults.SingleOrDefault(x => x.Code == Model.Vaccination.WaVaccinationCode && (x.DoseOrder == DoseOrder || x.DoseOrder == 0));
                    if (vaccinationCodeDefaults != null)
                    {
                        foreach (var kindJcseValue in vaccinationCodeDefaults.KindsJcseValues)
                        {
                            var jcseVaccinationKind = VaccinationKinds.SingleOrDefault(x => x.Value == kindJcseValue);
                            AddVaccinationKind(jcseVaccinationKind);
                        }
                        VaccinationType = VaccinationTypes.SingleOrDefault(x => x.Value == vaccinationCodeDefaults.TypeJcseValue);
                    }
                }
            }

            /// <summary>
            /// A VaccineCode in VaccinationInput wins and is looked up by WinAmbId; otherwise the
            /// vaccine last remembered for the same WaVaccinationCode is reloaded by JruzId.
            /// Assigning ExecutedVaccinationVaccine runs the full dependent-field cascade, while a
            /// lookup that finds nothing assigns null, which changes nothing while no vaccine is
            /// set.
            /// </summary>
            private async Task SetDefaultsIfNewVaccineAsync(string atc)
            {
                if (!string.IsNullOrWhiteSpace(VaccinationInput?.VaccineCode))
                {
                    // FirstOrDefault takes the first of several drugs sharing the code and yields
                    // null when there is none.
                    ExecutedVaccinationVaccine = (await Database.DajLiekyAsync(x => x.WinAmbId == VaccinationInput.VaccineCode)).FirstOrDefault();
                }
                else
                {
                    // Codes.SingleOrDefault relies on at most one remembered entry per code; the
                    // ATC-based fallback is awaited only when no code entry exists.
                    var lastEntry = LastEntries.Codes.SingleOrDefault(x => x.Code == Model.Vaccination.WaVaccinationCode) ?? await GetLastVaccineEntryFromLastAtcEntryIfNullAsync(atc);
                    if (lastEntry != null)
                        ExecutedVaccinationVaccine = (await Database.DajLiekyAsync(x => x.JruzId == lastEntry.Vaccine.JruzId)).FirstOrDefault();
                }
            }

            [Obsolete("Použité iba dokiaľ sa to lekárom neprehodí na WaVaccinationCode.\nOdstrániť spolu s LastEntries.Atc.")]
            private async Task<LastVaccinationCodeEntry> GetLastVaccineEntryFromLastAtcEntryIfNullAsync(string atc)
            {
                LastVaccinationCodeEntry result = null;
                if (!string.IsNullOrWhiteSpace(atc) && LastEntries.Atc != null)
                {
                    if (LastEntries.Atc.ContainsKey(atc))
                    {
                        var lastAtcEntry = LastEntries.Atc[atc];
                        // The vaccine entry may be missing, in which case the migrated entry's
                        // batch stays null.
                        var vaccine      = LastEntries.Vaccines.SingleOrDefault(x => x.JruzId == lastAtcEntry.JruzId);
                        result = new LastVaccinationCodeEntry
                        {
                            Code = Model.Vaccination.WaVaccinationCode,
                            Vaccine = new LastVaccineEntry
                            {
                                Batch       = vaccine?.Batch,
                                DisplayName = lastAtcEntry.DisplayName,
                                JruzId      = lastAtcEntry.JruzId,
                            },
                        };
                        LastEntries.Atc.Remove(atc);
                        LastEntries.Codes.Add(result);
                        LastEntries.Vaccines.Remove(vaccine);
                        // With no VaccinationInput or no data provider this awaits an already
                        // completed task, so the edited LastEntries is then not saved here.
                        await (VaccinationInput?.VaccinationDataProvider?.SaveAsync(LastEntries) ?? Task.CompletedTask);
                    }
                }
                return result;
            }

            #endregion

            public JruzEntity PatientJruz
            {
                get => _patientJruz;
                set
                {
                    Set(ref _patientJruz, value);
                    if (_ownReactionsEditorVm != null) _ownReactionsEditorVm.PatientJruz = value;
                }
            }

            public VaccinationDisplay CurrentDisplay
            {
                get => _currentDisplay;
                set
                {
                    // Dependent flags are notified only when Set reports an actual change of
                    // display.
                    if (Set(ref _currentDisplay, value))
                    {
                        RaisePropertyChanged(nameof(IsCanceledVaccination));
                        RaisePropertyChanged(nameof(ShallShowDecision));
                    }
                }
            }

            /// <summary>
            /// True while the canceled panel is shown, and also in any display whenever the
            /// original record carries a cancellation part.
            /// </summary>
            public bool IsCanceledVaccination    => CurrentDisplay == VaccinationDisplay.CanceledVaccination || Model?.Original?.ZruseneOckovanie != null;
            public bool IsCentralVaccination { get => _isCentralVaccination; set => Set(ref _isCentralVaccination, value); }
            public bool IsCovidVaccination   { get => _isCovidVaccination;   set => Set(ref _isCovidVaccination,   value); }
            /// <summary>
            /// The decision panel is offered only for new records; a loaded record switched to
            /// Decision still reads false.
            /// </summary>
            public bool ShallShowDecision        => CurrentDisplay == VaccinationDisplay.Decision && IsNew;
            public override bool IsEditable      { get => base.IsEditable; set => base.IsEditable = value; }
            public override string Title         => "Očkovací záznam";

            public RelayCommand ChooseDrugCommand                             => _chooseDrugCommand                              ?? (_chooseDrugCommand                              = new RelayCommand(ChooseDrug, CanChooseDrug));
            /// <summary>
            /// Copying needs only a vaccine and an idle item, so it stays enabled on read-only
            /// records, whereas clearing below needs the same edit rights as choosing a drug.
            /// </summary>
            public RelayCommand CopyExecutedVaccinationVaccineToClipboardCommand => _copyExecutedVaccinationVaccineToClipboardCommand ?? (_copyExecutedVaccinationVaccineToClipboardCommand = new RelayCommand(() => CopyExecutedVaccinationVaccineToClipboard(), () => ExecutedVaccinationVaccine != null && !IsBusy));
            /// <summary>
            /// Clearing assigns null, which runs the clearing branch of UpdateDependentFields and
            /// also resets the defaults-derived amount, kinds and doses count.
            /// </summary>
            public RelayCommand ClearVaccineCommand                           => _clearVaccineCommand                            ?? (_clearVaccineCommand                            = new RelayCommand(() => ExecutedVaccinationVaccine = null, () => ExecutedVaccinationVaccine != null && IsEditable && !IsReadOnly && !IsBusy));

            /// <summary>
            /// Copies code, name and addition of the vaccine joined by ', '. Trim runs before the
            /// replacement, so a missing addition leaves no trailing separator: code '1234567',
            /// name 'X' and a null addition give '1234567\nX\n', trimmed to '1234567\nX', then
            /// '1234567, X'. A missing name in the middle still leaves an empty slot, as in
            /// '1234567, , Y'.
            /// </summary>
            private void CopyExecutedVaccinationVaccineToClipboard()
            {
                if (ExecutedVaccinationVaccine == null)
                {
                    DialogService.ShowWarning("Nie je nastavená žiadna očkovacia látka.", "Schránka");
                    return;
                }
                var vaccine = ExecutedVaccinationVaccine;
                var text    = (vaccine.WinAmbId + "\n" + vaccine.JruzNazov + "\n" + vaccine.JruzDoplnokNazvu).Trim().Replace("\n", ", ");
                if (!SetTextToClipboardSafe(text))
                {
                    DialogService.ShowError("Nepodarilo sa skopírovať do schránky.", "Chyba schránky");
                }
            }

            /// <summary>
            /// Wraps Clipboard.SetDataObject, whose second argument keeps the text on the clipboard
            /// after the application exits. Any exception, such as the clipboard being held by
            /// another process, is logged with the class and method name and turned into false, so
            /// the caller shows an error dialog instead of the exception escaping.
            /// </summary>
            private static bool SetTextToClipboardSafe(string text)
            {
                try
                {
                    System.Windows.Clipboard.SetDataObject(text, true);
                    return true;
                }
                catch (Exception e)
                {
                    SectionViewModelBase.Logger?.Error($"{nameof(OsobnaAnamnezaOckovaciZaznamItemViewModel)}.{nameof(SetTextToClipboardSafe)}(): {e.Message}");
                    return false;
                }
            }

            private bool CanChooseDrug()
            {
                return IsEditable && !IsReadOnly && !IsBusy;
            }

            /// <summary>
            /// A VaccineLookup delegate in VaccinationInput replaces the built-in picker; otherwise
            /// VaccinesListVm is shown as a 1024 by 768 dialog and its result is used only if it is
            /// a LiekDbPoco. A cancelled or empty pick gives null and keeps the current vaccine,
            /// while a real pick runs the whole ExecutedVaccinationVaccine cascade.
            /// </summary>
            private async void ChooseDrug()
            {
                LiekDbPoco result;
                if (VaccinationInput.VaccineLookup != null)
                    result = await VaccinationInput.VaccineLookup();
                else
                    result = DialogService.ShowDialog(VaccinesListVm, null, 1024d, 768d) as LiekDbPoco;

                if (result != null)
                {
                    ExecutedVaccinationVaccine = result;
                }
            }

            /// <summary>
            /// Adding is enabled only while a kind is selected; deleting receives the row view
            /// model to remove as its command parameter.
            /// </summary>
            public RelayCommand AddVaccinationKindCommand                                              => _addVaccinationKindCommand                               ?? (_addVaccinationKindCommand                               = new RelayCommand(AddCurrentVaccinationKind, CanAddCurrentVaccinationKind));
            public RelayCommand CancelVaccinationKindEditorCommand                                     => _cancelVaccinationKindEditorCommand                      ?? (_cancelVaccinationKindEditorCommand                      = new RelayCommand(() => IsVaccinationKindEditorShown = false));
            public RelayCommand<OsobnaAnamnezaOckovaciZaznamDruhOckovaniaViewModel> DeleteVaccinationKindCommand => _deleteVaccinationKindCommand                              ?? (_deleteVaccinationKindCommand                              = new RelayCommand<OsobnaAnamnezaOckovaciZaznamDruhOckovaniaViewModel>(DeleteVaccinationKind));
            public RelayCommand ShowExecutedVaccinationCommand                                         => _showExecutedVaccinationCommand                          ?? (_showExecutedVaccinationCommand                          = new RelayCommand(() => CurrentDisplay = VaccinationDisplay.ExecutedVaccination));
            public RelayCommand ShowVaccinationKindEditorCommand                                       => _showVaccinationKindEditorCommand                        ?? (_showVaccinationKindEditorCommand                        = new RelayCommand(() => IsVaccinationKindEditorShown = true));

            public RelayCommand ShowCanceledVaccinationCommand => _showCanceledVaccinationCommand ?? (_showCanceledVaccinationCommand = new RelayCommand(() => CurrentDisplay = VaccinationDisplay.CanceledVaccination));
            /// <summary>
            /// ShowExecutedVaccinationCommand and this command both switch the view to
            /// ExecutedVaccination.
            /// </summary>
            public RelayCommand ShowCarriedOutVaccinationCommand => _showCarriedOutVaccinationCommand ?? (_showCarriedOutVaccinationCommand = new RelayCommand(() => CurrentDisplay = VaccinationDisplay.ExecutedVaccination));

            /// <summary>
            /// Reads DateTime.MinValue when the original record or its cancellation part is
            /// missing. A write needs an Original and creates the cancellation part on first use;
            /// without Original the date is dropped.
            /// </summary>
            public DateTime PlannedVaccinationDate
            {
                get => Model?.Original?.ZruseneOckovanie?.DatumACasPlanovanehoOckovania ?? DateTime.MinValue;
                set
                {
                    if (!EnsureCanceledVaccinationExists())
                        return;
                    if (Model.Original.ZruseneOckovanie.DatumACasPlanovanehoOckovania != value)
                        Model.Original.ZruseneOckovanie.DatumACasPlanovanehoOckovania = value;
                    RaisePropertyChanged();
                }
            }

            /// <summary>
            /// Stored in the same cancellation part, which is created on demand; a null selection
            /// is written as the default JruzCodingSchemeEntry through GetValueOrDefault.
            /// </summary>
            public JruzCodingSchemeEntry? CancelationReason
            {
                get => RequiredJruzCodingSchemeEntryGetter(Model?.Original?.ZruseneOckovanie?.DovodZruseniaOckovania);
                set
                {
                    if (!EnsureCanceledVaccinationExists())
                        return;
                    if (Model.Original.ZruseneOckovanie.DovodZruseniaOckovania != value)
                    {
                        Model.Original.ZruseneOckovanie.DovodZruseniaOckovania = value.GetValueOrDefault();
                        RaisePropertyChanged();
                    }
                }
            }

            /// <summary>
            /// Reads 0 without a vaccination, unlike DoseOrder, which reads 1. A change also
            /// notifies DoseOrder, recomputes IsLastDose from the new count and rewrites the COVID
            /// Mez fields from the current PreviousDosesCount and DoseOrder.
            /// </summary>
            public int DosesCount
            {
                get => Model?.Vaccination?.DosesCount ?? default;
                set
                {
                    if (!EnsureOckovaciaDavkaExists())
                        return;
                    SectionViewModelBase.Logger?.Debug($"{nameof(DosesCount)}_set {value}");
                    if (Model.Vaccination.DosesCount != value)
                    {
                        Model.Vaccination.DosesCount = value;
                        RaisePropertyChanged();
                        RaisePropertyChanged(nameof(DoseOrder));
                        UpdateIsLastDoseValue();
                        UpdateMezFields(PreviousDosesCount, DoseOrder);
                    }
                }
            }

            /// <summary>
            /// A change runs the main cascade in order: doses count first, so IsLastDose compares
            /// against the updated count, then the type, which also resets WaDoseNumber, and last
            /// the Mez fields. For a COVID record with two previous doses and a defaults row,
            /// setting 3 makes DosesCount 3, sets IsLastDose from a row such as {null, null, false,
            /// false} to false, and makes the type revaccination because 3 exceeds 2.
            /// </summary>
            public int DoseOrder
            {
                get => Model?.Vaccination?.DoseOrder ?? 1;
                set
                {
                    if (!EnsureOckovaciaDavkaExists())
                        return;
                    SectionViewModelBase.Logger?.Debug($"{nameof(DoseOrder)}_set {value}");
                    if (Model.Vaccination.DoseOrder != value)
                    {
                        Model.Vaccination.DoseOrder = value;
                        _doseOrderLoweredProgrammatically = false;
                        RaisePropertyChanged();
                        RaisePropertyChanged(nameof(DosesCount));
                        UpdateDosesCount();
                        UpdateIsLastDoseValue();
                        UpdateType();
                        UpdateMezFields(PreviousDosesCount, DoseOrder);
                    }
                }
            }

            public bool IsLastDose
            {
                get => Model?.Vaccination?.IsLastDose ?? default;
                set
                {
                    if (!EnsureOckovaciaDavkaExists())
                        return;
                    if (Model.Vaccination.IsLastDose != value)
                    {
                        Model.Vaccination.IsLastDose = value;
                        RaisePropertyChanged();
                    }
                }
            }

            /// <summary>
            /// Prefers the defaults row's entry for this dose order; no row, a null entry or an
            /// order past the row falls back to 'count equals order and count above 1'. With {null,
            /// null, false, false}, order 3 gives false from the row, order 2 of 2 doses hits null
            /// and falls back to true, and a single dose, 1 of 1, is never flagged by the fallback.
            /// </summary>
            private void UpdateIsLastDoseValue()
            {
                if (CurrentVaccineDefault?.IsLastDose != null && DoseOrder >= 1 && CurrentVaccineDefault.IsLastDose.Length >= DoseOrder && CurrentVaccineDefault.IsLastDose[DoseOrder - 1] is { } isLastDose)
                    IsLastDose = isLastDose;
                else
                    IsLastDose = DosesCount == DoseOrder && DosesCount > 1;
            }

            /// <summary>
            /// Does nothing until a defaults row is known. COVID records whose dose order exceeds
            /// either the doses count or PreviousDosesCount become revaccination, as order 3 after
            /// two previous doses does. Otherwise TypesJcseValues[order − 1] is applied: order 2
            /// against {BasicDose1, BasicDose2, Revaccination} gives BasicDose2, and an order past
            /// the array leaves the type as it was.
            /// </summary>
            private void UpdateType()
            {
                if (CurrentVaccineDefault == null)
                    return;
                if (IsCovidVaccination)
                {
                    // Either bound is enough: with one previous dose, order 2 already counts as
                    // revaccination even when DosesCount is 2.
                    if (DoseOrder > DosesCount || DoseOrder > PreviousDosesCount)
                    {
                        VaccinationType = VaccinationTypes.SingleOrDefault(x => x.Value == TypeJcseValue.Revaccination);
                        return;
                    }
                }
                var i = DoseOrder - 1;
                if (CurrentVaccineDefault?.TypesJcseValues != null && i >= 0 && i < CurrentVaccineDefault.TypesJcseValues.Length)
                {
                    var typeJcseValue = CurrentVaccineDefault.TypesJcseValues[i];
                    VaccinationType = VaccinationTypes.SingleOrDefault(x => x.Value == typeJcseValue);
                }
            }

            public string VaccinationNote
            {
                get => Model?.Vaccination?.VaccinationNote;
                set
                {
                    if (!EnsureModelExists())
                        return;
                    if (Model.Vaccination.VaccinationNote != value)
                    {
                        Model.Vaccination.VaccinationNote = value;
                        RaisePropertyChanged();
                    }
                }
            }

            /// <summary>
            /// Every stored change re-derives WaDoseNumber, so UpdateType setting a type also
            /// updates the Wa dose number.
            /// </summary>
            public JruzCodingSchemeEntry? VaccinationType
            {
                get => RequiredJruzCodingSchemeEntryGetter(Model?.Vaccination?.VaccinationType);
                set
                {
                    if (!EnsureModelExists())
                        return;
                    if (Model.Vaccination.VaccinationType != value)
                    {
                        Model.Vaccination.VaccinationType = value.GetValueOrDefault();
                        RaisePropertyChanged();
                        UpdateWaDoseNumber();
                    }
                }
            }

            /// <summary>
            /// Reads DateTime.MinValue without a vaccination, and that value is what CheckDate
            /// receives in validation then.
            /// </summary>
            public DateTime ExecutedVaccinationDate
            {
                get => Model?.Vaccination?.ExecutedDateTime ?? DateTime.MinValue;
                set
                {
                    if (!EnsureExecutedVaccinationExists())
                        return;
                    if (Model.Vaccination.ExecutedDateTime != value)
                    {
                        Model.Vaccination.ExecutedDateTime = value;
                        RaisePropertyChanged();
                    }
                }
            }

            /// <summary>
            /// Only a real change calls UpdateDependentFields, so reassigning an equal vaccine
            /// leaves an edited batch, amount and kinds alone.
            /// </summary>
            public LiekDbPoco ExecutedVaccinationVaccine
            {
                get => Model?.Vaccination?.Vaccine;
                set
                {
                    if (!EnsureExecutedVaccinationVaccineExists())
                        return;
                    if (Model.Vaccination.Vaccine != value)
                    {
                        Model.Vaccination.Vaccine = value;
                        RaisePropertyChanged();
                        UpdateDependentFields(value);
                    }
                }
            }

            /// <summary>
            /// For a vaccine, Wa name, code and addition come from the drug, then its defaults row
            /// replaces kinds, amount, unit and doses count, and remembered entries, applied last,
            /// may overwrite the Wa name and set batch and application. For null, every derived Wa
            /// field and the batch are cleared and CurrentVaccineDefault is reset, which drops the
            /// kinds and sets DosesCount to 1.
            /// </summary>
            private void UpdateDependentFields(LiekDbPoco vaccine)
            {
                if (vaccine != null)
                {
                    WaVaccineAddition = vaccine.JruzDoplnokNazvu;
                    WaVaccineCode     = vaccine.WinAmbId;
                    WaVaccineName     = vaccine.JruzNazov;
                    SetCurrentVaccineDefaultWithDependencies(vaccine);
                    SetValuesFromLastVaccineEntry(vaccine);
                }
                else
                {
                    WaAmountValue     = null;
                    WaApplication     = null;
                    WaBatch           = null;
                    WaKind            = null;
                    WaVaccineAddition = null;
                    WaVaccineCode     = null;
                    WaVaccineName     = null;
                    WaVaccineCountry  = null;
                    WaVaccineProducer = null;
                    CurrentVaccineDefault = null;
                    // Clearing the batch also clears WaBatch through the batch setter when the
                    // batch had a value.
                    ExecutedVaccinationVaccineSarza  = null;
                }
            }

            /// <summary>
            /// Chooses which remembered entry to apply. Without a WaVaccinationCode, the
            /// per-vaccine entry goes through the full overload. With a code, an entry for that
            /// code and this vaccine goes through the full overload; failing that, a per-vaccine
            /// entry is copied only in part, leaving amount and kinds to the defaults; with
            /// neither, the defaults' amount is applied and batch and application are cleared.
            /// </summary>
            private void SetValuesFromLastVaccineEntry(LiekDbPoco vaccine)
            {
                if (string.IsNullOrWhiteSpace(Model.Vaccination.WaVaccinationCode))
                {
                    // SingleOrDefault relies on at most one remembered entry per JruzId.
                    var lastVaccineEntry = LastEntries.Vaccines.SingleOrDefault(x => x.JruzId == vaccine.JruzId);
                    SetValuesFromLastVaccineEntry(lastVaccineEntry);
                }
                else
                {
                    // The code entry must also name this vaccine, so a code remembered together
                    // with a different vaccine is not used here.
                    var lastEntry = LastEntries.Codes.SingleOrDefault(x => x.Code == Model.Vaccination.WaVaccinationCode && x.Vaccine?.JruzId == vaccine.JruzId);
                    if (lastEntry == null)
                    {
                        var lastVaccineEntry = LastEntries.Vaccines.SingleOrDefault(x => x.JruzId == vaccine.JruzId);
                        if (lastVaccineEntry != null)
                        {
                            ExecutedVaccinationVaccineSarza = lastVaccineEntry.Batch;
                            WaApplication                   = lastVaccineEntry.WaApplication;
                            // A blank remembered Wa value keeps what the drug or defaults already
                            // set instead of blanking the field.
                            WaKind                          = string.IsNullOrWhiteSpace(lastVaccineEntry.WaKind) ? WaKind : lastVaccineEntry.WaKind;
                            WaBatch                         = string.IsNullOrWhiteSpace(lastVaccineEntry.WaBatch) ? WaBatch : lastVaccineEntry.WaBatch;
                            WaVaccineName                   = string.IsNullOrWhiteSpace(lastVaccineEntry.WaVaccineName) ? WaVaccineName : lastVaccineEntry.WaVaccineName;
                            WaVaccineCountry                = null;
                            WaVaccineProducer               = null;
                        }
                        else
                        {
                            SetAmountValueByVaccineDefault(CurrentVaccineDefault);
                            ExecutedVaccinationVaccineSarza = null;
                            WaApplication                   = null;
                        }
                    }
                    else
                    {
                        SetValuesFromLastVaccineEntry(lastEntry.Vaccine);
                    }
                }
            }

            /// <summary>
            /// Applies one remembered entry. Amount, unit and the literal WaAmount are taken only
            /// when there is no defaults row; the stored WaAmount is written after the amount and
            /// unit setters, which each rebuild WaAmountValue, so the remembered text is what
            /// remains. A null entry applies the defaults' amount and clears batch and application.
            /// </summary>
            private void SetValuesFromLastVaccineEntry(LastVaccineEntry lastVaccineEntry)
            {
                if (lastVaccineEntry == null)
                {
                    SetAmountValueByVaccineDefault(CurrentVaccineDefault);
                    ExecutedVaccinationVaccineSarza = null;
                    WaApplication                   = null;
                }
                else
                {
                    if (CurrentVaccineDefault == null)
                    {
                        ExecutedVaccinationVaccineAmount = lastVaccineEntry.AmountValue;
                        if (!string.IsNullOrWhiteSpace(lastVaccineEntry.AmountUnitJcseValue))
                        {
                            // A blank remembered unit keeps the unit already selected.
                            ExecutedVaccinationVaccineAmountUnit = VaccineAmountUnits.SingleOrDefault(x => x.Value == lastVaccineEntry.AmountUnitJcseValue);
                        }
                        WaAmountValue = lastVaccineEntry.WaAmount;
                    }

                    var isWaVaccinationCodeNullOrWhiteSpace = string.IsNullOrWhiteSpace(Model.Vaccination.WaVaccinationCode);
                    if (isWaVaccinationCodeNullOrWhiteSpace)
                    {
                        // The vaccination name is taken over only for records without a code and
                        // only when the entry holds one.
                        WaVaccinationName = string.IsNullOrWhiteSpace(lastVaccineEntry.WaVaccinationName) ? WaVaccinationName : lastVaccineEntry.WaVaccinationName;
                    }

                    // Kinds are replaced wholesale, current rows first, only when neither a
                    // defaults row nor a code supplies them and the entry holds a kinds list; an
                    // empty list then leaves no kinds at all.
                    if (CurrentVaccineDefault == null && isWaVaccinationCodeNullOrWhiteSpace && lastVaccineEntry.KindsJcseValues != null)
                    {
                        // ToList takes a snapshot because DeleteVaccinationKind removes from the
                        // very collection being looped over, which would otherwise throw during
                        // enumeration.
                        foreach (var ownVaccinationKindVm in OwnVaccinationKindVms.ToList()) DeleteVaccinationKind(ownVaccinationKindVm);
                        foreach (var kindJcseValue in lastVaccineEntry.KindsJcseValues)
                        {
                            var jcseVaccinationKind = VaccinationKinds.SingleOrDefault(x => x.Value == kindJcseValue);
                            AddVaccinationKind(jcseVaccinationKind);
                        }
                    }

                    // The batch is set before WaBatch: the batch setter copies a changed batch
                    // into WaBatch, and a non-blank remembered WaBatch then overwrites that copy.
                    // Batch 'AB1' with a blank remembered WaBatch thus leaves WaBatch at 'AB1'.
                    ExecutedVaccinationVaccineSarza = lastVaccineEntry.Batch;
                    WaKind                          = string.IsNullOrWhiteSpace(lastVaccineEntry.WaKind) ? WaKind : lastVaccineEntry.WaKind;
                    WaApplication                   = lastVaccineEntry.WaApplication;
                    WaBatch                         = string.IsNullOrWhiteSpace(lastVaccineEntry.WaBatch) ? WaBatch : lastVaccineEntry.WaBatch;
                    WaVaccineName                   = string.IsNullOrWhiteSpace(lastVaccineEntry.WaVaccineName) ? WaVaccineName : lastVaccineEntry.WaVaccineName;
                    // Country and producer are cleared whenever a remembered entry is applied.
                    WaVaccineCountry                = null;
                    WaVaccineProducer               = null;
                }
            }

            /// <summary>
            /// Resolves the defaults row by JruzId into the field only, so none of the setter's
            /// resets run; a null vaccine keeps whatever row was there. Each JruzId appears once in
            /// _vaccineDefaults, so SingleOrDefault finds one row or null.
            /// </summary>
            private void SetCurrentVaccineDefaultWithoutDependencies(LiekDbPoco vaccine)
            {
                if (vaccine == null)
                    return;
                var vaccineDefaults = _vaccineDefaults.SingleOrDefault(x => x.JruzId == vaccine.JruzId);
                _currentVaccineDefault = vaccineDefaults;
            }

            /// <summary>
            /// Same lookup through CurrentVaccineDefault so its cascade runs; a vaccine missing
            /// from the table yields null, which resets amount, help note and doses count if a row
            /// had been set before.
            /// </summary>
            private void SetCurrentVaccineDefaultWithDependencies(LiekDbPoco vaccine)
            {
                if (vaccine == null)
                    return;
                var vaccineDefaults = _vaccineDefaults.SingleOrDefault(x => x.JruzId == vaccine.JruzId);
                CurrentVaccineDefault = vaccineDefaults;
            }

            /// <summary>
            /// Acts only when the row changes. It removes all kinds, then either resets the amount
            /// to 0, the batch help note and DosesCount to 1, or applies the row: unit before
            /// amount, so the WaAmountValue rebuilt by the amount setter includes the new unit,
            /// then help note, doses count and the row's kinds. UpdateType runs last so the type
            /// reflects the new row and the count just set.
            /// </summary>
            private VaccineDefaults CurrentVaccineDefault
            {
                get => _currentVaccineDefault;
                set
                {
                    if (_currentVaccineDefault != value)
                    {
                        _currentVaccineDefault = value;
                        // Kinds are dropped even when the new row is null, so clearing the vaccine
                        // leaves no kinds.
                        foreach (var ownVaccinationKindVm in OwnVaccinationKindVms.ToList()) DeleteVaccinationKind(ownVaccinationKindVm);
                        if (value == null)
                        {
                            ExecutedVaccinationVaccineAmount    = default;
                            ExecutedVaccinationVaccineSarzaHelpNote = null;
                            // Assigning 1 runs the DosesCount cascade when the count was
                            // different.
                            DosesCount                          = 1;
                        }
                        else
                        {
                            ExecutedVaccinationVaccineAmountUnit = VaccineAmountUnits.SingleOrDefault(x => x.Value == value.AmountUnitJcseValue);
                            SetAmountValueByVaccineDefault(value);
                            ExecutedVaccinationVaccineSarzaHelpNote = value.BatchHelpNote;
                            // UpdateDosesCount reads CurrentVaccineDefault, so it must run after
                            // the field was assigned above.
                            UpdateDosesCount();
                            foreach (var item in value.KindsJcseValues)
                            {
                                var jcseVaccinationKind = VaccinationKinds.SingleOrDefault(x => x.Value == item);
                                AddVaccinationKind(jcseVaccinationKind);
                            }
                        }
                        UpdateType();
                    }
                }
            }

            /// <summary>
            /// COVID records derive the count from PreviousDosesCount: 1 gives 1; 2 gives 2 up to
            /// dose order 2 and the order itself beyond, so order 4 gives 4; any other previous
            /// count changes nothing. Other records read DosesCount[order − 1] from the defaults
            /// row, a null slot meaning 1: row {3, 3} gives 3 for orders 1 and 2 and leaves the
            /// count unchanged at order 3.
            /// </summary>
            private void UpdateDosesCount()
            {
                var dosesCount = (int?)null;
                if (IsCovidVaccination)
                {
                    if (PreviousDosesCount == 1) dosesCount = 1;
                    else if (PreviousDosesCount == 2) dosesCount = DoseOrder <= 2 ? 2 : DoseOrder;
                }
                else
                {
                    var currentVaccineDefault = CurrentVaccineDefault;
                    if (currentVaccineDefault?.DosesCount != null && currentVaccineDefault.DosesCount.Length > 0 && DoseOrder > 0 && DoseOrder <= currentVaccineDefault.DosesCount.Length) dosesCount = currentVaccineDefault.DosesCount[DoseOrder - 1] ?? (int?)1;
                }
                // A null result writes the current count back, so the property sees no change; a
                // real change also updates IsLastDose and the Mez fields through the DosesCount
                // setter.
                DosesCount = dosesCount ?? DosesCount;
            }

            /// <summary>
            /// No defaults, an empty AmountValue or a dose order below 1 give 0. Row {0.30} gives
            /// 0.30 for every dose order, since orders past the end reuse the last value.
            /// </summary>
            private void SetAmountValueByVaccineDefault(VaccineDefaults vaccineDefaults)
            {
                var amountValue = (double?)null;
                if (vaccineDefaults != null && vaccineDefaults.AmountValue != null && vaccineDefaults.AmountValue.Length > 0 && DoseOrder > 0)
                {
                    if (DoseOrder <= vaccineDefaults.AmountValue.Length)
                    {
                        amountValue = vaccineDefaults.AmountValue[DoseOrder - 1];
                    }
                    else
                    {
                        // NOTE: Táto podmienka ošetruje ostatné dávky preočkovania, lebo v "VaccineDefaults" sa uvádza
                        // napr. pre "00021377858" Moderna `AmountValue = new[] { 0.5, 0.5, 0.25 };`, ale pri dávke väčšej
                        // ako 3 chceme 0.25, nie 0.0.
                        amountValue = vaccineDefaults.AmountValue[vaccineDefaults.AmountValue.Length - 1];
                    }
                }
                ExecutedVaccinationVaccineAmount = amountValue ?? default;
            }

            /// <summary>
            /// A change rewrites WaAmountValue as the number followed directly by the unit's
            /// DisplayName, formatted with the current culture; 0.5 with a unit displayed as 'ml'
            /// gives '0.5ml' where the culture uses a point. The unit is notified too because its
            /// validation depends on the amount being above 0.
            /// </summary>
            public double ExecutedVaccinationVaccineAmount
            {
                get => Model?.Vaccination?.AmountValue ?? default;
                set
                {
                    if (!EnsureExecutedVaccinationVaccineAmountExists())
                        return;
                    if (Model.Vaccination.AmountValue != value)
                    {
                        Model.Vaccination.AmountValue = value;
                        WaAmountValue = $"{value}{ExecutedVaccinationVaccineAmountUnit?.DisplayName}";
                        RaisePropertyChanged();
                        RaisePropertyChanged(nameof(ExecutedVaccinationVaccineAmountUnit));
                    }
                }
            }

            /// <summary>
            /// Rebuilds WaAmountValue from the current amount in the same way; a null unit leaves
            /// just the number.
            /// </summary>
            public JruzCodingSchemeEntry? ExecutedVaccinationVaccineAmountUnit
            {
                get => RequiredJruzCodingSchemeEntryGetter(Model?.Vaccination?.AmountUnit);
                set
                {
                    if (!EnsureExecutedVaccinationVaccineAmountExists())
                        return;
                    if (Model.Vaccination.AmountUnit != value)
                    {
                        Model.Vaccination.AmountUnit = value.GetValueOrDefault();
                        WaAmountValue                = $"{ExecutedVaccinationVaccineAmount}{value?.DisplayName}";
                        RaisePropertyChanged();
                    }
                }
            }

            public string ExecutedVaccinationVaccineNote
            {
                get => Model?.Vaccination?.VaccineNote;
                set
                {
                    if (!EnsureExecutedVaccinationVaccineExists())
                        return;
                    if (Model.Vaccination.VaccineNote != value)
                    {
                        Model.Vaccination.VaccineNote = value;
                        RaisePropertyChanged();
                    }
                }
            }

            /// <summary>
            /// A changed batch is mirrored into WaBatch, which validation limits to 15 characters
            /// while the batch itself may hold 2000.
            /// </summary>
            public string ExecutedVaccinationVaccineSarza
            {
                get => Model?.Vaccination?.Batch;
                set
                {
                    if (!EnsureExecutedVaccinationVaccineExists())
                        return;
                    if (Model.Vaccination.Batch != value)
                    {
                        Model.Vaccination.Batch = value;
                        RaisePropertyChanged();
                        WaBatch = value;
                    }
                }
            }
            /// <summary>
            /// Hint text for the batch field, taken from the defaults row; it is held through
            /// PropertyHelper, not written to Model.Vaccination, and starts as null.
            /// </summary>
            public string ExecutedVaccinationVaccineSarzaHelpNote
            {
                get => PropertyHelper.Get<string>(null);
                set => PropertyHelper.Set(value);
            }

            /// <summary>
            /// For new records the value passed to PropertyHelper.Get comes from the last central
            /// vaccination entry, for loaded ones from the COVID record's MezNextDosePlannedByHcp,
            /// and false for non-COVID records. Setting an equal value does nothing; otherwise a
            /// COVID record is updated and the value stored.
            /// </summary>
            public bool NextDosePlannedByHcp
            {
                get    => IsNew ? PropertyHelper.Get(LastEntries?.CentralVaccination?.NextDosePlannedByHcp ?? false) : PropertyHelper.Get(Model?.Vaccination is CovidVaccination covidVaccination ? covidVaccination.MezNextDosePlannedByHcp : false);
                set
                {
                    if (value == NextDosePlannedByHcp) return;
                    if (Model.Vaccination is CovidVaccination covidVaccination)
                        covidVaccination.MezNextDosePlannedByHcp = value;
                    PropertyHelper.Set(value);
                }
            }

            /// <summary>
            /// PropertyHelper.Get receives 2 here. The setter has no equality check, so every
            /// assignment, including the one in InitializeNewItem, recomputes the doses count, the
            /// Mez fields for the given value and the type.
            /// </summary>
            public int PreviousDosesCount
            {
                get    => PropertyHelper.Get(2);
                set
                {
                    PropertyHelper.Set(value);
                    UpdateDosesCount();
                    UpdateMezFields(value, DoseOrder);
                    UpdateType();
                }
            }

            /// <summary>
            /// Writes the dose order and revaccination info strings of a COVID record. With one
            /// previous dose, order 1 becomes '1' and '0', and an order n above 1 becomes dose n +
            /// 1 with info n, so order 2 gives '3' and '2'. With two previous doses, orders 1 and 2
            /// keep their number with info '0', and an order n above 2 gives n and n, so 3 gives
            /// '3' and '3'. Order 0 gives empty strings; other previous counts write nothing.
            /// </summary>
            private void UpdateMezFields(int previousDosesCount, int doseOrder)
            {
                if (!(Model?.Vaccination is CovidVaccination covidVaccination)) return;
                switch (previousDosesCount)
                {
                    case 1:
                        covidVaccination.MezDoseOrder = doseOrder switch
                        {
                            0 => string.Empty,
                            1 => 1.ToString(),
                            _ => (doseOrder + 1).ToString(),
                        };
                        covidVaccination.MezRevaccinationInfo = doseOrder switch
                        {
                            0 => string.Empty,
                            1 => 0.ToString(),
                            _ => doseOrder.ToString(),
                        };
                        break;
                    case 2:
                        covidVaccination.MezDoseOrder = doseOrder switch
                        {
                            0 => string.Empty,
                            1 => 1.ToString(),
                            2 => 2.ToString(),
                            _ => doseOrder.ToString(),
                        };
                        covidVaccination.MezRevaccinationInfo = doseOrder switch
                        {
                            0 => string.Empty,
                            1 => 0.ToString(),
                            2 => 0.ToString(),
                            _ => doseOrder.ToString(),
                        };
                        break;
                }
                SectionViewModelBase.Logger?.Debug($"MezDoseOrder={covidVaccination.MezDoseOrder} | MezRevaccinationInfo={covidVaccination.MezRevaccinationInfo}");
            }

            /// <summary>
            /// Free text kept next to the structured amount; the amount and unit setters overwrite
            /// it, and validation limits it to 6 characters.
            /// </summary>
            public string WaAmountValue
            {
                get => Model?.Vaccination?.WaAmountValue;
                set
                {
                    if (!EnsureModelExists())
                        return;
                    if (Model.Vaccination.WaAmountValue != value)
                    {
                        Model.Vaccination.WaAmountValue = value;
                        RaisePropertyChanged();
                    }
                }
            }
            /// <summary>
            /// Filled or cleared from remembered entries and limited to 4 characters by validation.
            /// </summary>
            public string WaApplication
            {
                get => Model?.Vaccination?.WaApplication;
                set
                {
                    if (!EnsureModelExists())
                        return;
                    if (Model.Vaccination.WaApplication != value)
                    {
                        Model.Vaccination.WaApplication = value;
                        RaisePropertyChanged();
                    }
                }
            }
            /// <summary>
            /// Stored as a nullable int. The getter turns it into text and parses it back with
            /// Enum.TryParse, giving null when it is unset or does not parse; the setter stores the
            /// enum's integer value.
            /// </summary>
            public BatchNumber? WaDoseNumber
            {
                get
                {
                    if (Model?.Vaccination?.WaDoseNumber == null) return null;
                    string wadose = Model.Vaccination.WaDoseNumber.ToString();
                    if (!Enum.TryParse<BatchNumber>(wadose, out var result))
                        return null;
                    else
                        return result;
                }
                set
                {
                    if (!EnsureModelExists())
                        return;
                    var bn = (int?)value;
                    if (Model.Vaccination.WaDoseNumber != bn)
                    {
                        Model.Vaccination.WaDoseNumber = bn;
                        RaisePropertyChanged();
                    }
                }
            }
            /// <summary>
            /// Written by the batch setter and by remembered entries as well as through binding;
            /// limited to 15 characters.
            /// </summary>
            public string WaBatch
            {
                get => Model?.Vaccination?.WaBatch;
                set
                {
                    if (!EnsureModelExists())
                        return;
                    if (Model.Vaccination.WaBatch != value)
                    {
                        Model.Vaccination.WaBatch = value;
                        RaisePropertyChanged();
                    }
                }
            }

            /// <summary>
            /// Stored as text holding the enum's integer value, so a member whose value is 2 is
            /// stored as '2'. The getter parses that back with Enum.TryParse and reads blank or
            /// unparsable text as null.
            /// </summary>
            public Contraindication? WaContraindication
            {
                get
                {
                    if (string.IsNullOrWhiteSpace(Model?.Vaccination?.WaContraindication))
                        return null;
                    string wacontra = Model?.Vaccination?.WaContraindication;
                    if (!Enum.TryParse<Contraindication>(wacontra, out var result))
                        return null;
                    else
                        return result;
                }
                set
                {
                    if (!EnsureModelExists())
                        return;
                    // The cast to Contraindication unwraps the nullable first, then the int cast
                    // takes the underlying number for ToString.
                    var mr = value == null ? null : ((int)(Contraindication)value).ToString();
                    if (Model.Vaccination.WaContraindication != mr)
                    {
                        Model.Vaccination.WaContraindication = mr;
                        RaisePropertyChanged();
                    }
                }
            }

            public string WaContraindicationNote
            {
                get => Model?.Vaccination?.WaContraindicationNote;
                set
                {
                    if (!EnsureModelExists())
                        return;
                    if (Model.Vaccination.WaContraindicationNote != value)
                    {
                        Model.Vaccination.WaContraindicationNote = value;
                        RaisePropertyChanged();
                    }
                }
            }

            public string WaKind
            {
                get => Model?.Vaccination?.WaKind;
                set
                {
                    if (!EnsureModelExists())
                        return;
                    if (Model.Vaccination.WaKind != value)
                    {
                        Model.Vaccination.WaKind = value;
                        RaisePropertyChanged();
                    }
                }
            }

            public DateTime? WaScheduledDateTime
            {
                get => Model?.Vaccination?.WaScheduledDateTime;
                set
                {
                    if (!EnsureModelExists())
                        return;
                    if (Model.Vaccination.WaScheduledDateTime != value)
                    {
                        Model.Vaccination.WaScheduledDateTime = value;
                    }
                    RaisePropertyChanged();
                }
            }

            public bool WaSideEffects
            {
                get => Model?.Vaccination?.WaSideEffects ?? default;
                set
                {
                    if (!EnsureModelExists())
                        return;
                    if (Model.Vaccination.WaSideEffects != value)
                    {
                        Model.Vaccination.WaSideEffects = value;
                        RaisePropertyChanged();
                    }
                }
            }
            /// <summary>
            /// Filled from remembered entries only for records without a WaVaccinationCode;
            /// validation allows 50 characters.
            /// </summary>
            public string WaVaccinationName
            {
                get => Model?.Vaccination?.WaVaccinationName;
                set
                {
                    if (!EnsureModelExists())
                        return;
                    if (Model.Vaccination.WaVaccinationName != value)
                    {
                        Model.Vaccination.WaVaccinationName = value;
                        RaisePropertyChanged();
                    }
                }
            }

            public string WaVaccineAddition
            {
                get => Model?.Vaccination?.WaVaccineAddition;
                set
                {
                    if (!EnsureModelExists())
                        return;
                    if (Model.Vaccination.WaVaccineAddition != value)
                    {
                        Model.Vaccination.WaVaccineAddition = value;
                        RaisePropertyChanged();
                    }
                }
            }

            /// <summary>
            /// Copied from the drug's WinAmbId when a vaccine is picked and cleared with it;
            /// validation allows 7 characters.
            /// </summary>
            public string WaVaccineCode
            {
                get => Model?.Vaccination?.WaVaccineCode;
                set
                {
                    if (!EnsureModelExists())
                        return;
                    if (Model.Vaccination.WaVaccineCode != value)
                    {
                        Model.Vaccination.WaVaccineCode = value;
                        RaisePropertyChanged();
                    }
                }
            }

            /// <summary>
            /// The vaccine-selection methods of this class only ever set it to null; validation
            /// allows 3 characters.
            /// </summary>
            public string WaVaccineCountry
            {
                get => Model?.Vaccination?.WaVaccineCountry;
                set
                {
                    if (!EnsureModelExists())
                        return;
                    if (Model.Vaccination.WaVaccineCountry != value)
                    {
                        Model.Vaccination.WaVaccineCountry = value;
                        RaisePropertyChanged();
                    }
                }
            }

            public string WaVaccineName
            {
                get => Model?.Vaccination?.WaVaccineName;
                set
                {
                    if (!EnsureModelExists())
                        return;
                    if (Model.Vaccination.WaVaccineName != value)
                    {
                        Model.Vaccination.WaVaccineName = value;
                        RaisePropertyChanged();
                    }
                }
            }

            public string WaVaccineProducer
            {
                get => Model?.Vaccination?.WaVaccineProducer;
                set
                {
                    if (!EnsureModelExists())
                        return;
                    if (Model.Vaccination.WaVaccineProducer != value)
                    {
                        Model.Vaccination.WaVaccineProducer = value;
                        RaisePropertyChanged();
                    }
                }
            }

            #region Ensure model properties

            /// <summary>
            /// The only Ensure method that creates anything: a missing cancellation part is added
            /// to an existing Original. Without Original it returns false and the calling setter
            /// drops the write.
            /// </summary>
            private bool EnsureCanceledVaccinationExists()
            {
                if (Model?.Original == null) return false;
                if (Model.Original.ZruseneOckovanie == null) Model.Original.ZruseneOckovanie = new ZruseneOckovanie();
                return true;
            }

            /// <summary>
            /// The amount, vaccine, executed-vaccination and dose checks each reduce to
            /// EnsureModelExists, so all of them only ask whether Model.Vaccination is set.
            /// </summary>
            private bool EnsureExecutedVaccinationVaccineAmountExists()
            {
                if (!EnsureExecutedVaccinationVaccineExists()) return false;
                return true;
            }

            private bool EnsureExecutedVaccinationVaccineExists()
            {
                if (!EnsureExecutedVaccinationExists()) return false;
                return true;
            }

            private bool EnsureExecutedVaccinationExists()
            {
                if (!EnsureModelExists()) return false;
                return true;
            }

            private bool EnsureOckovaciaDavkaExists()
            {
                if (!EnsureModelExists()) return false;
                return true;
            }



            private bool EnsureModelExists()
            {
                return Model?.Vaccination != null;
            }

            #endregion

            /// <summary>
            /// Created on first read with this item as its owner, and its loading is started
            /// without being awaited, so the getter returns before the data arrives. A later
            /// PatientJruz assignment is forwarded to it.
            /// </summary>
            public OsobnaAnamnezaOckovaciZaznamReakcieViewModel OwnReactionsEditorVm
            {
                get
                {
                    if (_ownReactionsEditorVm == null)
                    {
                        _ownReactionsEditorVm = new OsobnaAnamnezaOckovaciZaznamReakcieViewModel(this);
                        _ownReactionsEditorVm.LoadDataAsync(null);
                    }
                    return _ownReactionsEditorVm;
                }
                set => Set(ref _ownReactionsEditorVm, value);
            }

            public JruzCodingSchemeEntry? CurrentVaccinationKind
            {
                get    => _currentVaccinationKind;
                set    => Set(ref _currentVaccinationKind, value);
            }
            /// <summary>
            /// Built on first read from the kinds already stored in the model; from then on
            /// AddVaccinationKind and DeleteVaccinationKind keep the rows and the model list in
            /// step.
            /// </summary>
            public ObservableCollection<OsobnaAnamnezaOckovaciZaznamDruhOckovaniaViewModel> OwnVaccinationKindVms
            {
                get
                {
                    if (_ownVaccinationKindVms == null)
                    {
                        _ownVaccinationKindVms = new ObservableCollection<OsobnaAnamnezaOckovaciZaznamDruhOckovaniaViewModel>();
                        // A missing or empty model list leaves the new collection empty.
                        if (Model?.Vaccination?.VaccinationKinds != null && Model.Vaccination.VaccinationKinds.Count > 0)
                        {
                            FillRowVaccinationKindsVm();
                        }
                    }
                    return _ownVaccinationKindVms;
                }
                set => Set(ref _ownVaccinationKindVms, value);
            }
            public bool IsVaccinationKindEditorShown
            {
                get    => _isVaccinationKindEditorShown;
                set    => Set(ref _isVaccinationKindEditorShown, value);
            }

            /// <summary>
            /// Closes the editor, then appends the selected kind; the selection itself is kept.
            /// </summary>
            private void AddCurrentVaccinationKind()
            {
                if (!CurrentVaccinationKind.HasValue)
                    return;
                IsVaccinationKindEditorShown = false;
                AddVaccinationKind(CurrentVaccinationKind.Value);
            }

            /// <summary>
            /// Creates the model list on first use, appends to the model and to the rows, then
            /// rebuilds WaKind. No check for an existing equal kind is made, so the same kind can
            /// be appended twice.
            /// </summary>
            private void AddVaccinationKind(JruzCodingSchemeEntry? jcseVaccinationKind)
            {
                if (!jcseVaccinationKind.HasValue)
                    return;
                if (Model.Vaccination.VaccinationKinds == null)
                {
                    Model.Vaccination.VaccinationKinds = new List<JruzCodingSchemeEntry>();
                }
                Model.Vaccination.VaccinationKinds.Add(jcseVaccinationKind.Value);
                OwnVaccinationKindVms.Add(new OsobnaAnamnezaOckovaciZaznamDruhOckovaniaViewModel(jcseVaccinationKind.Value));
                UpdateWaKind();
            }

            private bool CanAddCurrentVaccinationKind()
            {
                return CurrentVaccinationKind != null;
            }

            /// <summary>
            /// Removes the row and the first model entry equal to its JruzCodingSchemeEntry, then
            /// rebuilds WaKind from the remaining rows.
            /// </summary>
            private void DeleteVaccinationKind(OsobnaAnamnezaOckovaciZaznamDruhOckovaniaViewModel vm)
            {
                OwnVaccinationKindVms.Remove(vm);
                Model.Vaccination.VaccinationKinds.Remove(vm.Model);
                UpdateWaKind();
            }

            /// <summary>
            /// Concatenates each row's Abbreviation in row order without separators, starting from
            /// null, so no rows leave WaKind null; rows abbreviated 'A' and 'B' would give 'AB'.
            /// Validation limits the result to 3 characters.
            /// </summary>
            private void UpdateWaKind()
            {
                WaKind = null;
                foreach (var ownVaccinationKindVm in OwnVaccinationKindVms)
                {
                    WaKind += ownVaccinationKindVm.Model.Abbreviation;
                }
            }

            /// <summary>
            /// Starts from null so a type without a mapping clears the number. BasicDose1 and Dose1
            /// map to First, BasicDose2 and Dose2 to Second, BasicDose3 to Third, and the three
            /// revaccination types to Revaccination; Basic, BasicDose4, Unknown and any other value
            /// leave null.
            /// </summary>
            private void UpdateWaDoseNumber()
            {
                WaDoseNumber = null;
                switch (VaccinationType?.Value)
                {
                    case TypeJcseValue.Basic:
                    default:
                        break;
                    case TypeJcseValue.BasicDose1:
                        WaDoseNumber = BatchNumber.First;
                        break;
                    case TypeJcseValue.BasicDose2:
                        WaDoseNumber = BatchNumber.Second;
                        break;
                    case TypeJcseValue.BasicDose3:
                        WaDoseNumber = BatchNumber.Third;
                        break;
                    case TypeJcseValue.BasicDose4:
                        break;
                    case TypeJcseValue.Dose1:
                        WaDoseNumber = BatchNumber.First;
                        break;
                    case TypeJcseValue.Dose2:
                        WaDoseNumber = BatchNumber.Second;
                        break;
                    case TypeJcseValue.Revaccination:
                        WaDoseNumber = BatchNumber.Revaccination;
                        break;
                    case TypeJcseValue.Revaccination1:
                        WaDoseNumber = BatchNumber.Revaccination;
                        break;
                    case TypeJcseValue.Revaccination2:
                        WaDoseNumber = BatchNumber.Revaccination;
                        break;
                    case TypeJcseValue.Unknown:
                        WaDoseNumber = null;
                        break;
                }
            }

            /// <summary>
            /// Called only from the OwnVaccinationKindVms getter right after the field is assigned,
            /// so it adds to the field directly.
            /// </summary>
            private void FillRowVaccinationKindsVm()
            {
                foreach (var vm in Model.Vaccination.VaccinationKinds)
                {
                    _ownVaccinationKindVms.Add(new OsobnaAnamnezaOckovaciZaznamDruhOckovaniaViewModel(vm));
                }
            }

            /// <summary>
            /// Lookup lists for the combo boxes. The setters above search VaccinationKinds,
            /// VaccinationTypes and VaccineAmountUnits by Value with SingleOrDefault, so those
            /// three must be set before a vaccine, dose or default change runs.
            /// </summary>
            public ObservableCollection<JruzCodingSchemeEntry> CancelationReasons { get; set; }
            public LiekDbPocoListSectionViewModel VaccinesListVm { get; set; }
            public ObservableCollection<JruzCodingSchemeEntry> VaccineAmountUnits { get; set; }
            public ObservableCollection<JruzCodingSchemeEntry> VaccinationKinds { get; set; }
            public ObservableCollection<JruzCodingSchemeEntry> VaccinationTypes { get; set; }
            /// <summary>
            /// Remembered per-code, per-vaccine and per-ATC entries; the new-record defaults read
            /// them and the ATC conversion edits and saves them.
            /// </summary>
            internal LastVaccinationEntries LastEntries { get; set; }
            public PatientSummaryInput Input { get; internal set; }
            public VaccinationInput VaccinationInput { get; internal set; }

            /// <summary>
            /// Per-property check for IDataErrorInfo: read-only items report no errors, unlisted
            /// property names give null, and every message is trimmed. The range strings and length
            /// limits are passed to the ViewModelHelper checks exactly as written.
            /// </summary>
            public string this[string name]
            {
                get
                {
                    string result = null;
                    if (IsReadOnly) return result;
                    switch (name)
                    {
                        case nameof(PlannedVaccinationDate):
                            result = CheckDate(PlannedVaccinationDate, "Plánovaný dátum očkovania");
                            break;
                        case nameof(CancelationReason):
                            result = CheckComboBoxSelectedItemIsNull(CancelationReason, "Dôvod zrušenia");
                            break;
                        case nameof(ExecutedVaccinationDate):
                            result = CheckDate(ExecutedVaccinationDate, "Dátum očkovania");
                            break;
                        case nameof(ExecutedVaccinationVaccineNote):
                            result = CheckTextBoxLength(ExecutedVaccinationVaccineNote, "Poznámka pre vakcínu", 2000);
                            break;
                        case nameof(ExecutedVaccinationVaccineSarza):
                            // Both checks are joined with a newline; the final Trim removes it
                            // when one or both checks return nothing.
                            result = CheckTextBoxIsEmpty(ExecutedVaccinationVaccineSarza, "Šarža") + "\n" + CheckTextBoxLength(ExecutedVaccinationVaccineSarza, "Šarža", 2000);
                            break;
                        case nameof(ExecutedVaccinationVaccine):
                            result = CheckComboBoxSelectedItemIsNull(ExecutedVaccinationVaccine, "Očkovacia látka");
                            break;
                        case nameof(ExecutedVaccinationVaccineAmount):
                            result = CheckNumberInRange(ExecutedVaccinationVaccineAmount, "Množstvo: hodnota", "(0,");
                            break;
                        case nameof(ExecutedVaccinationVaccineAmountUnit):
                            // The unit is required only once an amount above 0 is entered.
                            if (ExecutedVaccinationVaccineAmount > 0)
                            {
                                result = CheckComboBoxSelectedItemIsNull(ExecutedVaccinationVaccineAmountUnit, "Množstvo: jednotky");
                            }
                            break;
                        case nameof(DoseOrder):
                            // Dose order and doses count use the same range and the same custom
                            // message.
                            result = CheckNumberInRange(DoseOrder, "Poradie dávky", "<1,", "Hodnota musí byť väčšia ako '0'.");
                            break;
                        case nameof(DosesCount):
                            result = CheckNumberInRange(DosesCount, "Počet dávok", "<1,", "Hodnota musí byť väčšia ako '0'.");
                            break;
                        case nameof(VaccinationNote):
                            result = CheckTextBoxLength(VaccinationNote, "Poznámka pre očkovanie", 2000);
                            break;
                        case nameof(VaccinationType):
                            result = CheckComboBoxSelectedItemIsNull(VaccinationType, "Typ očkovania");
                            break;
                        case nameof(WaAmountValue):
                            result = CheckTextBoxLength(WaAmountValue, "Pôvodné položky: Množstvo", 6);
                            break;
                        case nameof(WaApplication):
                            result = CheckTextBoxLength(WaApplication, "Pôvodné položky: Spôsob aplikácie", 4);
                            break;
                        case nameof(WaBatch):
                            result = CheckTextBoxLength(WaBatch, "Pôvodné položky: Šarža", 15);
                            break;
                        case nameof(WaContraindicationNote):
                            result = CheckTextBoxLength(WaContraindicationNote, "Pôvodné položky: Poznámka pre kontraindikácie", 50);
                            break;
                        case nameof(WaKind):
                            result = CheckTextBoxLength(WaKind, "Pôvodné položky: Druh", 3);
                            break;
                        case nameof(WaVaccinationName):
                            result = CheckTextBoxLength(WaVaccinationName, "Pôvodné položky: Názov", 50);
                            break;
                        case nameof(WaVaccineAddition):
                            result = CheckTextBoxLength(WaVaccineAddition, "Pôvodné položky: Očkovacia látka - Doplnok", 50);
                            break;
                        case nameof(WaVaccineCode):
                            result = CheckTextBoxLength(WaVaccineCode, "Pôvodné položky: Očkovacia látka - Kód", 7);
                            break;
                        case nameof(WaVaccineCountry):
                            result = CheckTextBoxLength(WaVaccineCountry, "Pôvodné položky: Očkovacia látka - Krajina", 3);
                            break;
                        case nameof(WaVaccineName):
                            result = CheckTextBoxLength(WaVaccineName, "Pôvodné položky: Očkovacia látka - Názov", 50);
                            break;
                        case nameof(WaVaccineProducer):
                            result = CheckTextBoxLength(WaVaccineProducer, "Pôvodné položky: Očkovacia látka - Výrobca", 3);
                            break;
                    }
                    return result?.Trim();
                }
            }

            /// <summary>
            /// No object-level error is reported; every check runs per property through the
            /// indexer.
            /// </summary>
            public string Error => string.Empty;

            /// <summary>
            /// Panels of the record view; CurrentDisplay selects one, and ShallShowDecision limits
            /// Decision to new records.
            /// </summary>
            public enum VaccinationDisplay
            {
                Decision,
                ExecutedVaccination,
                CanceledVaccination,
                // The list of the patient's vaccinations shown instead of one record; saving is
                // not offered there.
                ListOckovani,
            }

            /// <summary>
            /// Type codes compared with JruzCodingSchemeEntry.Value by UpdateType,
            /// UpdateWaDoseNumber and both defaults tables.
            /// </summary>
            private static class TypeJcseValue
            {
                public const string Basic      = "00000115931";
                public const string BasicDose1 = "00000400622";
                public const string BasicDose2 = "00000400630";
                public const string BasicDose3 = "00000400648";
                public const string BasicDose4 = "00020885604";
                public const string Dose1      = "02089891234";
                public const string Dose2      = "02089891259";
                public const string Revaccination = "00000115949";
                public const string Revaccination1 = "00020883815";
                public const string Revaccination2 = "00020883823";
                public const string Unknown    = "00208874636";
            }

            /// <summary>
            /// Unit code that each _vaccineDefaults row uses to pick
            /// ExecutedVaccinationVaccineAmountUnit.
            /// </summary>
            private static class AmountUnitJcseValue
            {
                public const string Milliliter = "00020097051";
            }

            /// <summary>
            /// Kinds and type suggested for a new record by its WaVaccinationCode, read only by
            /// SetDefaultsIfNewKindsAndType. Each code appears in one row, which the
            /// SingleOrDefault lookup needs, and the rows with DoseOrder 1 apply only at dose order
            /// 1.
            /// </summary>
            private static readonly IEnumerable<VaccinationCodeDefaults> _vaccinationCodeDefaults = new Collection<VaccinationCodeDefaults>
            {
                new VaccinationCodeDefaults { Code = VaccinationCode.Dtp1      , DoseOrder = 1, DosesCount = 1, KindsJcseValues = new[] { VaccinationKindJcseValue.Diphtheria, VaccinationKindJcseValue.Tetanus, VaccinationKindJcseValue.Pertussis, VaccinationKindJcseValue.Vhb, VaccinationKindJcseValue.Hib, VaccinationKindJcseValue.Ipv }, TypeJcseValue = TypeJcseValue.BasicDose1 },
                new VaccinationCodeDefaults { Code = VaccinationCode.Dtp2      ,                                KindsJcseValues = new[] { VaccinationKindJcseValue.Diphtheria, VaccinationKindJcseValue.Tetanus, VaccinationKindJcseValue.Pertussis, VaccinationKindJcseValue.Vhb, VaccinationKindJcseValue.Hib, VaccinationKindJcseValue.Ipv }, TypeJcseValue = TypeJcseValue.BasicDose2 },
                new VaccinationCodeDefaults { Code = VaccinationCode.Dtp3      ,                                KindsJcseValues = new[] { VaccinationKindJcseValue.Diphtheria, VaccinationKindJcseValue.Tetanus, VaccinationKindJcseValue.Pertussis, VaccinationKindJcseValue.Vhb, VaccinationKindJcseValue.Hib, VaccinationKindJcseValue.Ipv }, TypeJcseValue = TypeJcseValue.BasicDose3 },
                new VaccinationCodeDefaults { Code = VaccinationCode.Dtp4      ,                                KindsJcseValues = new[] { VaccinationKindJcseValue.Diphtheria, VaccinationKindJcseValue.Tetanus, VaccinationKindJcseValue.Pertussis                                                                                          }, TypeJcseValue = TypeJcseValue.Revaccination },
                new VaccinationCodeDefaults { Code = VaccinationCode.Dtp5      ,                                KindsJcseValues = new[] { VaccinationKindJcseValue.Diphtheria, VaccinationKindJcseValue.Tetanus, VaccinationKindJcseValue.Pertussis, VaccinationKindJcseValue.Ipv                                                            }, TypeJcseValue = TypeJcseValue.Revaccination },
                new VaccinationCodeDefaults { Code = VaccinationCode.Dtp6      ,                                KindsJcseValues = new[] { VaccinationKindJcseValue.Diphtheria, VaccinationKindJcseValue.Tetanus, VaccinationKindJcseValue.Pertussis, VaccinationKindJcseValue.Ipv                                                            }, TypeJcseValue = TypeJcseValue.Revaccination },
                new VaccinationCodeDefaults { Code = VaccinationCode.Pcv1      , DoseOrder = 1, DosesCount = 1, KindsJcseValues = new[] { VaccinationKindJcseValue.Pneumokok                   }, TypeJcseValue = TypeJcseValue.BasicDose1    },
                new VaccinationCodeDefaults { Code = VaccinationCode.Pcv2      ,                                KindsJcseValues = new[] { VaccinationKindJcseValue.Pneumokok                   }, TypeJcseValue = TypeJcseValue.BasicDose2    },
                new VaccinationCodeDefaults { Code = VaccinationCode.Pcv3      ,                                KindsJcseValues = new[] { VaccinationKindJcseValue.Pneumokok                   }, TypeJcseValue = TypeJcseValue.BasicDose3    },
                new VaccinationCodeDefaults { Code = VaccinationCode.Tbc       ,                                KindsJcseValues = new[] { VaccinationKindJcseValue.Tbc                         }, TypeJcseValue = TypeJcseValue.Unknown       },
                new VaccinationCodeDefaults { Code = VaccinationCode.Tbc1      ,                                KindsJcseValues = new[] { VaccinationKindJcseValue.Tbc                         }, TypeJcseValue = TypeJcseValue.Unknown       },
                new VaccinationCodeDefaults { Code = VaccinationCode.Tri1      ,                                KindsJcseValues = new[] { VaccinationKindJcseValue.Morbilli, VaccinationKindJcseValue.Mumps, VaccinationKindJcseValue.Rubeola }, TypeJcseValue = TypeJcseValue.Dose1 },
                new VaccinationCodeDefaults { Code = VaccinationCode.Tri2      ,                                KindsJcseValues = new[] { VaccinationKindJcseValue.Morbilli, VaccinationKindJcseValue.Mumps, VaccinationKindJcseValue.Rubeola }, TypeJcseValue = TypeJcseValue.Dose2 },
                new VaccinationCodeDefaults { Code = VaccinationCode.Vhb1      ,                                KindsJcseValues = new[] { VaccinationKindJcseValue.Vhb                         }, TypeJcseValue = TypeJcseValue.BasicDose1    },
                new VaccinationCodeDefaults { Code = VaccinationCode.Vhb2      ,                                KindsJcseValues = new[] { VaccinationKindJcseValue.Vhb                         }, TypeJcseValue = TypeJcseValue.BasicDose2    },
                new VaccinationCodeDefaults { Code = VaccinationCode.Vhb3      ,                                KindsJcseValues = new[] { VaccinationKindJcseValue.Vhb                         }, TypeJcseValue = TypeJcseValue.BasicDose3    },
                new VaccinationCodeDefaults { Code = VaccinationCode.VseBes    ,                                KindsJcseValues = new[] { VaccinationKindJcseValue.Rabies                      }, TypeJcseValue = TypeJcseValue.Unknown       },
                new VaccinationCodeDefaults { Code = VaccinationCode.VseCov    ,                                KindsJcseValues = new[] { VaccinationKindJcseValue.Covid                       }, TypeJcseValue = TypeJcseValue.BasicDose1    },
                new VaccinationCodeDefaults { Code = VaccinationCode.VseDt     ,                                KindsJcseValues = new[] { VaccinationKindJcseValue.Diphtheria, VaccinationKindJcseValue.Tetanus }, TypeJcseValue = TypeJcseValue.Revaccination },
                new VaccinationCodeDefaults { Code = VaccinationCode.VseDtp    ,                                KindsJcseValues = new[] { VaccinationKindJcseValue.Diphtheria, VaccinationKindJcseValue.Tetanus, VaccinationKindJcseValue.Pertussis }, TypeJcseValue = TypeJcseValue.Unknown },
                new VaccinationCodeDefaults { Code = VaccinationCode.VseEnc    ,                                KindsJcseValues = new[] { VaccinationKindJcseValue.KliestovaEncefalitida       }, TypeJcseValue = TypeJcseValue.Unknown       },
                new VaccinationCodeDefaults { Code = VaccinationCode.VseChr    ,                                KindsJcseValues = new[] { VaccinationKindJcseValue.Influentia                  }, TypeJcseValue = TypeJcseValue.Unknown       },
                new VaccinationCodeDefaults { Code = VaccinationCode.VseMen    ,                                KindsJcseValues = new[] { VaccinationKindJcseValue.Meningokok                  }, TypeJcseValue = TypeJcseValue.Unknown       },
                new VaccinationCodeDefaults { Code = VaccinationCode.VsePneu   ,                                KindsJcseValues = new[] { VaccinationKindJcseValue.Pneumokok                   }, TypeJcseValue = TypeJcseValue.Unknown       },
                new VaccinationCodeDefaults { Code = VaccinationCode.VseTat    ,                                KindsJcseValues = new[] { VaccinationKindJcseValue.Tetanus                     }, TypeJcseValue = TypeJcseValue.Revaccination },
                new VaccinationCodeDefaults { Code = VaccinationCode.VseTbc    ,                                KindsJcseValues = new[] { VaccinationKindJcseValue.Tbc                         }, TypeJcseValue = TypeJcseValue.Unknown       },
                new VaccinationCodeDefaults { Code = VaccinationCode.VseVhb    ,                                KindsJcseValues = new[] { VaccinationKindJcseValue.Vhb                         }, TypeJcseValue = TypeJcseValue.Unknown       },
            };

            /// <summary>
            /// Compared with WaVaccinationCode by ordinal string equality, so case matters; the
            /// constructor's COVID test instead looks for 'VSE_COV' as a substring.
            /// </summary>
            private static class VaccinationCode
            {
                public const string Dtp1     = "dtp1";
                public const string Dtp2     = "dtp2";
                public const string Dtp3     = "dtp3";
                public const string Dtp4     = "dtp4";
                public const string Dtp5     = "dtp5";
                public const string Dtp6     = "dtp6";
                public const string Pcv1     = "pcv1";
                public const string Pcv2     = "pcv2";
                public const string Pcv3     = "pcv3";
                public const string Tbc      = "tbc";
                public const string Tbc1     = "tbc1";
                public const string Tri1     = "tri1";
                public const string Tri2     = "tri2";
                public const string Vhb1     = "vhb1";
                public const string Vhb2     = "vhb2";
                public const string Vhb3     = "vhb3";
                public const string VseBes   = "VSE_BES";
                public const string VseCov   = "VSE_COV";
                public const string VseDt    = "VSE_DT";
                public const string VseDtp   = "VSE_DTP";
                public const string VseEnc   = "VSE_ENC";
                public const string VseChr   = "VSE_CHR";
                public const string VseMen   = "VSE_MEN";
                public const string VsePneu  = "VSE_PNEU";
                public const string VseTat   = "VSE_TAT";
                public const string VseTbc   = "VSE_TBC";
                public const string VseVhb   = "VSE_VHB";
            }

            /// <summary>
            /// Kind codes looked up in VaccinationKinds by Value; the Covid value also marks a
            /// record as COVID in the constructor when it has no WaVaccinationCode.
            /// </summary>
            private static class VaccinationKindJcseValue
            {
                public const string Diphtheria             = "00000115915";
                public const string Tetanus                = "00000115923";
                public const string Pertussis              = "00000346304";
                public const string Vhb                    = "00000346411";
                public const string Hib                    = "00000346437";
                public const string Ipv                    = "00000346395";
                public const string Morbilli               = "00000346320";
                public const string Mumps                  = "00000346346";
                public const string Rubeola                = "00000346379";
                public const string Tbc                    = "00000777003";
                public const string Rabies                 = "00000776914";
                public const string Covid                  = "02089905018";
                public const string KliestovaEncefalitida  = "00000776955";
                public const string Influentia             = "00000776815";
                public const string Meningokok             = "00000777029";
                public const string Pneumokok              = "00000346452";
            }

            /// <summary>
            /// Keys matched against LiekDbPoco.JruzId when a vaccine's defaults row is resolved.
            /// </summary>
            private static class VaccineJruzId
            {
                public const string AstraZeneca10x4        = "00021375613";
                public const string AstraZeneca10x5        = "00021367883";
                public const string Comirnaty6235D         = "00021369749";
                public const string Comirnaty9116D         = "00021381579";
                public const string Comirnaty9117D         = "00021409354";
                public const string Comirnaty2202E         = "00021433784";
                public const string ComirnatyOmicronB11945E = "00021429147";
                public const string ComirnatyOmicronB11946E = "00021432976";
                public const string ComirnatyOmicronB452010E= "00021419510";
                public const string ComirnatyOmicronB452011E= "00021429436";
                public const string ComirnatyOmicronB452332E= "00021426747";
                public const string Janssen10Amp           = "00021364716";
                public const string Janssen20Amp           = "00021388095";
                public const string Moderna                = "00021377858";
                public const string SpikevaxBivalentOmicronB1  = "00021414784";
                public const string SpikevaxBivalentOmicronB45 = "00021421581";
                public const string SputnikV               = "00021390307";
                public const string Nuvaxovid              = "00021410683";
                public const string VidprevtynBeta2326E    = "00021429691";
            }

            /// <summary>
            /// Per-vaccine defaults keyed by JruzId; each array is indexed by dose order minus 1
            /// and arrays differ in length. AmountValue past its end reuses its last value,
            /// IsLastDose past its end falls back to the count formula, and DosesCount and
            /// TypesJcseValues past their end leave the current value. DosesCount is read only for
            /// non-COVID records, since COVID records take the count from PreviousDosesCount.
            /// </summary>
            private static readonly IEnumerable<VaccineDefaults> _vaccineDefaults = new Collection<VaccineDefaults>
            {
                new VaccineDefaults
                {
                    // In this first row IsLastDose has four slots and TypesJcseValues three, so
                    // dose order 4 takes its last-dose flag, false, from the table but keeps its
                    // current type unless the COVID revaccination rule in UpdateType applies.
                    JruzId            = VaccineJruzId.Comirnaty6235D,
                    AmountUnitJcseValue = AmountUnitJcseValue.Milliliter,
                    AmountValue       = new[] { 0.30 },
                    BatchHelpNote     = "Šarža, EAN na 'pizza boxe', GTIN kód na 'pizza boxe', Dátum exspirácie:\nNapr. EJ6796 NDC 59267-1000-2 GTIN:00359267100023 04/2021",
                    DosesCount        = new int?[] { 2 },
                    IsLastDose        = new bool?[] { null, null, false, false },
                    KindsJcseValues   = new[] { VaccinationKindJcseValue.Covid },
                    TypesJcseValues   = new[] { TypeJcseValue.BasicDose1, TypeJcseValue.BasicDose2, TypeJcseValue.Revaccination },
                },
                new VaccineDefaults
                {
                    JruzId            = VaccineJruzId.Comirnaty9116D,
                    AmountUnitJcseValue = AmountUnitJcseValue.Milliliter,
                    AmountValue       = new[] { 0.20 },
                    BatchHelpNote     = "Šarža, EAN na 'pizza boxe', GTIN kód na 'pizza boxe', Dátum exspirácie:\nNapr. EJ6796 NDC 59267-1000-2 GTIN:00359267100023 04/2021",
                    DosesCount        = new int?[] { 2 },
                    IsLastDose        = new bool?[] { null, null, false, false },
                    KindsJcseValues   = new[] { VaccinationKindJcseValue.Covid },
                    TypesJcseValues   = new[] { TypeJcseValue.BasicDose1, TypeJcseValue.BasicDose2, TypeJcseValue.Revaccination, TypeJcseValue.Revaccination },
                },
                new VaccineDefaults
                {
                    JruzId            = VaccineJruzId.Comirnaty9117D,
                    AmountUnitJcseValue = AmountUnitJcseValue.Milliliter,
                    AmountValue       = new[] { 0.20 },
                    BatchHelpNote     = "Šarža, EAN na 'pizza boxe', GTIN kód na 'pizza boxe', Dátum exspirácie:\nNapr. EJ6796 NDC 59267-1000-2 GTIN:00359267100023 04/2021",
                    DosesCount        = new int?[] { 2 },
                    IsLastDose        = new bool?[] { null, null, false, false },
                    KindsJcseValues   = new[] { VaccinationKindJcseValue.Covid },
                    TypesJcseValues   = new[] { TypeJcseValue.BasicDose1, TypeJcseValue.BasicDose2, TypeJcseValue.Revaccination, TypeJcseValue.Revaccination },
                },
                new VaccineDefaults
                {
                    JruzId            = VaccineJruzId.Comirnaty2202E,
                    AmountUnitJcseValue = AmountUnitJcseValue.Milliliter,
                    AmountValue       = new[] { 0.20 },
                    BatchHelpNote     = "Šarža, EAN na 'pizza boxe', GTIN kód na 'pizza boxe', Dátum exspirácie:\nNapr. EJ6796 NDC 59267-1000-2 GTIN:00359267100023 04/2021",
                    DosesCount        = new int?[] { 3, 3 },
                    IsLastDose        = new bool?[] { null, null, null, false, false },
                    KindsJcseValues   = new[] { VaccinationKindJcseValue.Covid },
                    TypesJcseValues   = new[] { TypeJcseValue.BasicDose1, TypeJcseValue.BasicDose2, TypeJcseValue.BasicDose3, TypeJcseValue.Revaccination, TypeJcseValue.Revaccination },
                },
                new VaccineDefaults
                {
                    JruzId             = VaccineJruzId.ComirnatyOmicronB11945E,
                    AmountUnitJcseValue  = AmountUnitJcseValue.Milliliter,
                    AmountValue        = new[] { 0.30 },
                    BatchHelpNote      = "Šarža, EAN na 'pizza boxe', GTIN kód na 'pizza boxe', Dátum exspirácie:\nNapr. EJ6796 NDC 59267-1000-2 GTIN:00359267100023 04/2021",
                    DosesCount         = new int?[] { 2 },
                    IsLastDose         = new bool?[] { null, null, false, false },
                    KindsJcseValues    = new[] { VaccinationKindJcseValue.Covid },
                    TypesJcseValues    = new[] { TypeJcseValue.Revaccination, TypeJcseValue.Revaccination, TypeJcseValue.Revaccination, TypeJcseValue.Revaccination },
                },
                new VaccineDefaults
                {
                    JruzId             = VaccineJruzId.ComirnatyOmicronB11946E,
                    AmountUnitJcseValue  = AmountUnitJcseValue.Milliliter,
                    AmountValue        = new[] { 0.30 },
                    BatchHelpNote      = "Šarža, EAN na 'pizza boxe', GTIN kód na 'pizza boxe', Dátum exspirácie:\nNapr. EJ6796 NDC 59267-1000-2 GTIN:00359267100023 04/2021",
                    DosesCount         = new int?[] { 2 },
                    IsLastDose         = new bool?[] { null, null, false, false },
                    KindsJcseValues    = new[] { VaccinationKindJcseValue.Covid },
                    TypesJcseValues    = new[] { TypeJcseValue.Revaccination, TypeJcseValue.Revaccination, TypeJcseValue.Revaccination, TypeJcseValue.Revaccination },
                },
                new VaccineDefaults
                {
                    JruzId             = VaccineJruzId.ComirnatyOmicronB452010E,
                    AmountUnitJcseValue  = AmountUnitJcseValue.Milliliter,
                    AmountValue        = new[] { 0.30 },
                    BatchHelpNote      = "Šarža, EAN na 'pizza boxe', GTIN kód na 'pizza boxe', Dátum exspirácie:\nNapr. EJ6796 NDC 59267-1000-2 GTIN:00359267100023 04/2021",
                    DosesCount         = new int?[] { 2 },
                    IsLastDose         = new bool?[] { null, null, false, false },
                    KindsJcseValues    = new[] { VaccinationKindJcseValue.Covid },
                    TypesJcseValues    = new[] { TypeJcseValue.Revaccination, TypeJcseValue.Revaccination, TypeJcseValue.Revaccination, TypeJcseValue.Revaccination },
                },
                new VaccineDefaults
                {
                    JruzId             = VaccineJruzId.ComirnatyOmicronB452011E,
                    AmountUnitJcseValue  = AmountUnitJcseValue.Milliliter,
                    AmountValue        = new[] { 0.30 },
                    BatchHelpNote      = "Šarža, EAN na 'pizza boxe', GTIN kód na 'pizza boxe', Dátum exspirácie:\nNapr. EJ6796 NDC 59267-1000-2 GTIN:00359267100023 04/2021",
                    DosesCount         = new int?[] { 2 },
                    IsLastDose         = new bool?[] { null, null, false, false },
                    KindsJcseValues    = new[] { VaccinationKindJcseValue.Covid },
                    TypesJcseValues    = new[] { TypeJcseValue.Revaccination, TypeJcseValue.Revaccination, TypeJcseValue.Revaccination, TypeJcseValue.Revaccination },
                },
                new VaccineDefaults
                {
                    JruzId             = VaccineJruzId.ComirnatyOmicronB452332E,
                    AmountUnitJcseValue  = AmountUnitJcseValue.Milliliter,
                    AmountValue        = new[] { 0.20 },
                    BatchHelpNote      = "Šarža, EAN na 'pizza boxe', GTIN kód na 'pizza boxe', Dátum exspirácie:\nNapr. EJ6796 NDC 59267-1000-2 GTIN:00359267100023 04/2021",
                    DosesCount         = new int?[] { 2 },
                    IsLastDose         = new bool?[] { null, null, false, false },
                    KindsJcseValues    = new[] { VaccinationKindJcseValue.Covid },
                    TypesJcseValues    = new[] { TypeJcseValue.Revaccination, TypeJcseValue.Revaccination, TypeJcseValue.Revaccination, TypeJcseValue.Revaccination },
                },
                new VaccineDefaults
                {
                    JruzId             = VaccineJruzId.SpikevaxBivalentOmicronB1,
                    AmountUnitJcseValue  = AmountUnitJcseValue.Milliliter,
                    AmountValue        = new[] { 0.50 },
                    BatchHelpNote      = "Šarža, EAN na 'pizza boxe', GTIN kód na 'pizza boxe', Dátum exspirácie:\nNapr. EJ6796 NDC 59267-1000-2 GTIN:00359267100023 04/2021",
                    DosesCount         = new int?[] { 2 },
                    IsLastDose         = new bool?[] { null, null, false, false },
                    KindsJcseValues    = new[] { VaccinationKindJcseValue.Covid },
                    TypesJcseValues    = new[] { TypeJcseValue.Revaccination, TypeJcseValue.Revaccination, TypeJcseValue.Revaccination, TypeJcseValue.Revaccination },
                },
                new VaccineDefaults
                {
                    JruzId             = VaccineJruzId.SpikevaxBivalentOmicronB45,
                    AmountUnitJcseValue  = AmountUnitJcseValue.Milliliter,
                    AmountValue        = new[] { 0.50 },
                    BatchHelpNote      = "Šarža, EAN na 'pizza boxe', GTIN kód na 'pizza boxe', Dátum exspirácie:\nNapr. EJ6796 NDC 59267-1000-2 GTIN:00359267100023 04/2021",
                    DosesCount         = new int?[] { 2 },
                    IsLastDose         = new bool?[] { null, null, false, false },
                    KindsJcseValues    = new[] { VaccinationKindJcseValue.Covid },
                    TypesJcseValues    = new[] { TypeJcseValue.Revaccination, TypeJcseValue.Revaccination, TypeJcseValue.Revaccination, TypeJcseValue.Revaccination },
                },
                new VaccineDefaults
                {
                    JruzId            = VaccineJruzId.Moderna,
                    AmountUnitJcseValue = AmountUnitJcseValue.Milliliter,
                    AmountValue       = new[] { 0.50, 0.50, 0.25 },
                    BatchHelpNote     = "Šarža, EAN na balení, GTIN kód na balení, Dátum exspirácie:\nNapr. 300042698 NDC 59267-1000-2 GTIN:00359267100023 04/2021",
                    DosesCount        = new int?[] { 2 },
                    IsLastDose        = new bool?[] { null, null, false, false },
                    KindsJcseValues   = new[] { VaccinationKindJcseValue.Covid },
                    TypesJcseValues   = new[] { TypeJcseValue.BasicDose1, TypeJcseValue.BasicDose2, TypeJcseValue.Revaccination },
                },
                new VaccineDefaults
                {
                    JruzId            = VaccineJruzId.AstraZeneca10x4,
                    AmountUnitJcseValue = AmountUnitJcseValue.Milliliter,
                    AmountValue       = new[] { 0.50 },
                    BatchHelpNote     = "Šarža, EAN na balení, GTIN kód na balení, Dátum exspirácie:\nNapr. 0000XX00 NDC 0000-000-0 GTIN:0000000000 00/2021",
                    DosesCount        = new int?[] { 2 },
                    KindsJcseValues   = new[] { VaccinationKindJcseValue.Covid },
                    TypesJcseValues   = new[] { TypeJcseValue.BasicDose1, TypeJcseValue.BasicDose2 },
                },
                new VaccineDefaults
                {
                    JruzId            = VaccineJruzId.AstraZeneca10x5,
                    AmountUnitJcseValue = AmountUnitJcseValue.Milliliter,
                    AmountValue       = new[] { 0.50 },
                    BatchHelpNote     = "Šarža, EAN na balení, GTIN kód na balení, Dátum exspirácie:\nNapr. 0000XX00 NDC 0000-000-0 GTIN:0000000000 00/2021",
                    DosesCount        = new int?[] { 2 },
                    KindsJcseValues   = new[] { VaccinationKindJcseValue.Covid },
                    TypesJcseValues   = new[] { TypeJcseValue.BasicDose1, TypeJcseValue.BasicDose2 },
                },
                new VaccineDefaults
                {
                    JruzId            = VaccineJruzId.Janssen10Amp,
                    AmountUnitJcseValue = AmountUnitJcseValue.Milliliter,
                    AmountValue       = new[] { 0.50 },
                    BatchHelpNote     = "Šarža, EAN na balení, GTIN kód na balení, Dátum exspirácie:\nNapr. 0000XX00 NDC 0000-000-0 GTIN:0000000000 00/2021",
                    DosesCount        = new int?[] { 1 },
                    KindsJcseValues   = new[] { VaccinationKindJcseValue.Covid },
                    TypesJcseValues   = new[] { TypeJcseValue.BasicDose1 },
                },
                new VaccineDefaults
                {
                    JruzId            = VaccineJruzId.Janssen20Amp,
                    AmountUnitJcseValue = AmountUnitJcseValue.Milliliter,
                    AmountValue       = new[] { 0.50 },
                    BatchHelpNote     = "Šarža, EAN na balení, GTIN kód na balení, Dátum exspirácie:\nNapr. 0000XX00 NDC 0000-000-0 GTIN:0000000000 00/2021",
                    DosesCount        = new int?[] { 1 },
                    KindsJcseValues   = new[] { VaccinationKindJcseValue.Covid },
                    TypesJcseValues   = new[] { TypeJcseValue.BasicDose1 },
                },
                new VaccineDefaults
                {
                    JruzId            = VaccineJruzId.SputnikV,
                    AmountUnitJcseValue = AmountUnitJcseValue.Milliliter,
                    AmountValue       = new[] { 0.50 },
                    BatchHelpNote     = "Šarža, EAN na balení, GTIN kód na balení, Dátum exspirácie:\nNapr. 0000XX00 NDC 0000-000-0 GTIN:0000000000 00/2021",
                    DosesCount        = new int?[] { 2 },
                    KindsJcseValues   = new[] { VaccinationKindJcseValue.Covid },
                    TypesJcseValues   = new[] { TypeJcseValue.BasicDose1, TypeJcseValue.BasicDose2 },
                },
                new VaccineDefaults
                {
                    JruzId            = VaccineJruzId.Nuvaxovid,
                    AmountUnitJcseValue = AmountUnitJcseValue.Milliliter,
                    AmountValue       = new[] { 0.50 },
                    BatchHelpNote     = "Šarža, EAN na balení, GTIN kód na balení, Dátum exspirácie:\nNapr. EJ6796 NDC 59267-1000-2 GTIN:00359267100023 04/2021",
                    DosesCount        = new int?[] { 2 },
                    IsLastDose        = new bool?[] { null, null, false, false },
                    KindsJcseValues   = new[] { VaccinationKindJcseValue.Covid },
                    TypesJcseValues   = new[] { TypeJcseValue.BasicDose1, TypeJcseValue.BasicDose2 },
                },
                new VaccineDefaults
                {
                    JruzId            = VaccineJruzId.VidprevtynBeta2326E,
                    AmountUnitJcseValue = AmountUnitJcseValue.Milliliter,
                    AmountValue       = new[] { 0.50 },
                    BatchHelpNote     = "Šarža, EAN na 'pizza boxe', GTIN kód na 'pizza boxe', Dátum exspirácie:\nNapr. EJ6796 NDC 59267-1000-2 GTIN:00359267100023 04/2021",
                    DosesCount        = new int?[] { 2 },
                    IsLastDose        = new bool?[] { null, null, false, false },
                    KindsJcseValues   = new[] { VaccinationKindJcseValue.Covid },
                    TypesJcseValues   = new[] { TypeJcseValue.Revaccination, TypeJcseValue.Revaccination, TypeJcseValue.Revaccination, TypeJcseValue.Revaccination },
                },
            };
        }
    }
