/*
 * View model for the adverse-reaction table of one vaccination record; it takes its reactions
 * list, patient identifier and read-only state from the parent vaccination item. Add, delete and
 * edit are switched off for the table itself, and the detail view reuses the add path only to make
 * sure coding lists are loaded. The coding lists are cached in fields and handed to each detail
 * item, with allergen drugs cut down to the vaccine's ATC group. Saving and cancelling both store
 * a local state first, send to NZIS through Service, store the resulting send state, and mark the
 * request handled only when that store succeeds.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Bl;
using SelroLor.EHealth.Bl.Vaccination;
using SelroLor.EHealth.Data;
using SelroLor.EHealth.Events;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Ui.Data;
using SelroLor.EHealth.Ui.Model;
using SelroLor.EHealth.Ui.View.Ezko.PacientskySumar;
using SelroLor.Wpf;

namespace SelroLor.EHealth.Ui.ViewModel.Ezko.PacientskySumar
{
    public class OsobnaAnamnezaOckovaciZaznamReakcieViewModel
        : TableSectionViewModel<VaccinationReaction>
    {
        private string _patientBirthNumber;
        private JruzEntity _patientJruz;
        private IList<VaccinationReaction> _dataSet;
        /// <summary>
        /// Coding lists filled by LoadCiselnikyAsync and shared by reference with every detail
        /// item, except allergen drugs, which each item gets as a filtered copy.
        /// </summary>
        private ObservableCollection<JruzCodingSchemeEntry> _allergyTypes;
        private ObservableCollection<JruzCodingSchemeEntry> _allergenDrugs;
        private ObservableCollection<JruzCodingSchemeEntry> _allergenSubstances;
        private ObservableCollection<JruzCodingSchemeEntry> _diagnosisCodes;
        private ObservableCollection<JruzCodingSchemeEntry> _reactionTypes;

        /// <summary>
        /// vaccinationItemVm must not be null, because PatientJruz and IsReadOnly are read from it
        /// directly. DataSet may still end up null when Model or Vaccination is missing, and
        /// AssignDataAsync turns that into an empty table.
        /// </summary>
        public OsobnaAnamnezaOckovaciZaznamReakcieViewModel(OsobnaAnamnezaOckovaciZaznamItemViewModel vaccinationItemVm)
        {
            VaccinationItemVm = vaccinationItemVm;
            DataSet = vaccinationItemVm?.Model?.Vaccination?.Reactions;
            PatientJruz = vaccinationItemVm.PatientJruz;
            IsAdditional = vaccinationItemVm.IsReadOnly;
            IsDeletionTypeNeeded = false;
            // Cancelled reactions stay in the table, where OnDeleteAsync shows them in the
            // Stornovany state instead of removing them.
            ShallRemoveFromListAfterDelete = false;
        }

        public bool IsAdditional { get; private set; }
        public string PatientBirthNumber
        {
            get => _patientBirthNumber;
            set => Set(ref _patientBirthNumber, value, false);
        }
        public JruzEntity PatientJruz
        {
            get => _patientJruz;
            set => Set(ref _patientJruz, value, false);
        }
        public IList<VaccinationReaction> DataSet
        {
            get => _dataSet;
            set => Set(ref _dataSet, value, false);
        }
        public OsobnaAnamnezaOckovaciZaznamItemViewModel VaccinationItemVm { get; }

        /// <summary>
        /// These overrides always return false, and their setters ignore the assigned value, so the
        /// table can't be switched back to editable.
        /// </summary>
        public override bool IsAddable { get => false; set { } }
        public override bool IsDeletable { get => false; set { } }
        public override bool IsEditable { get => false; set { } }

        /// <summary>
        /// Starts loading the coding lists as soon as the view is entered, so a detail can open
        /// later without waiting for them.
        /// </summary>
        public override Task OnArriveAsync(object parameter)
        {
            return LoadCiselnikyWaitForAsync(false);
        }

        /// <summary>
        /// Opens the selected reaction, not a new row: BeforeAddAsync only makes sure the coding
        /// lists are loaded, and when it returns false no detail opens. IsNew is cleared so the
        /// item is treated as an existing record.
        /// </summary>
        protected override async void ShowDetailAsync()
        {
            if (!ShowDetailCommand.CanExecute(null)) return;
            if (await BeforeAddAsync())
            {
                var newItem = await GetNewItemAsync(CurrentItem);
                newItem.IsNew = false;
                EditedItem = newItem;
            }
        }

        /// <summary>
        /// The coding lists must already be loaded, because AssignCiselniky filters _allergenDrugs.
        /// AtcGroup is set in the initializer before that filtering runs, so the filter uses the
        /// executed vaccine's ATC code.
        /// </summary>
        protected override async Task<ItemViewModelBase<VaccinationReaction>> GetNewItemAsync(VaccinationReaction model)
        {
            var item = new OsobnaAnamnezaOckovaciZaznamReakcieItemViewModel(
                model,
                PatientJruz)
            {
                IsNew = false,
                AtcGroup = VaccinationItemVm.ExecutedVaccinationVaccine.Atc
            };
            AssignCiselniky(item);

            // When exactly one drug matches the ATC group it is preselected; with none or several
            // matches, the choice is left to the user.
            if (item.AllergenDrugs.Count == 1)
            {
                item.AllergenDrug = item.AllergenDrugs[0];
            }
            return await Task.FromResult(item);
        }

        /// <summary>
        /// Builds a new reaction pre-filled from the parent vaccination: the allergen is the
        /// vaccine's JRUZ identifier with the drug type, the observation date is now, and the row
        /// is linked by both ExtId and Id. Model.Vaccination and VaccineJruzId must not be null
        /// here.
        /// </summary>
        protected override VaccinationReaction GetNewRow()
        {
            return new VaccinationReaction
            {
                Allergen = new Alergen
                {
                    Identifikator = new JruzCodingSchemeEntry(VaccinationItemVm.Model.Vaccination.VaccineJruzId.Oid,
                        VaccinationItemVm.Model.Vaccination.VaccineJruzId.Value),
                    Typ = AlergenTyp.Liecivo
                },
                ObservationDate = DateTime.Now,
                VaccinationExtId = VaccinationItemVm.Model.Vaccination.ExtId,
                VaccinationId = VaccinationItemVm.Model.Vaccination.Id
        };
        }

        /// <summary>
        /// Turns a loading failure into a false result instead of an exception, writing it only to
        /// debug output. IsBusy is reset in finally on both paths.
        /// </summary>
        protected override async Task<bool> BeforeAddAsync()
        {
            var result = false;
            IsBusy = true;
            try
            {
                await LoadCiselnikyWaitForAsync(true);
                result = true;
            }
            catch (Exception ex)
            {
                result = false;
                Debug.WriteLine("BeforeAdd(): " + ex.Message);
            }
            finally
            {
                IsBusy = false;
            }
            return result;
        }

        /// <summary>
        /// A list is fetched only while it is null or empty, so an empty result is fetched again on
        /// the next call. AreCodingSchemesLoaded becomes true only after all five lists succeed.
        /// Errors are logged and rethrown, which makes BeforeAddAsync return false.
        /// </summary>
        protected override async Task LoadCiselnikyAsync()
        {
            try
            {
                if (_allergyTypes == null || _allergyTypes.Count == 0)
                {
                    var list1 = await Database.DajVarovaniaTypAlergieAsync();
                    _allergyTypes = new ObservableCollection<JruzCodingSchemeEntry>(list1.OrderBy(x => x.DisplayName));
                }
                if (_allergenDrugs == null || _allergenDrugs.Count == 0)
                {
                    var list2 = await Database.DajVarovaniaAlergenLiecivaAsync();
                    _allergenDrugs = new ObservableCollection<JruzCodingSchemeEntry>(list2.OrderBy(x => x.DisplayName));
                }
                if (_allergenSubstances == null || _allergenSubstances.Count == 0)
                {
                    var list3 = await Database.DajVarovaniaAlergenLatkyAsync();
                    _allergenSubstances = new ObservableCollection<JruzCodingSchemeEntry>(list3.OrderBy(x => x.DisplayName));
                }
                if (_diagnosisCodes == null || _diagnosisCodes.Count == 0)
                {
                    var list4 = await Database.DajVarovaniaKodyDiagnozAsync();
                    // Diagnosis codes are ordered by their abbreviation, while the other lists are
                    // ordered by display name.
                    _diagnosisCodes = new ObservableCollection<JruzCodingSchemeEntry>(list4.OrderBy(x => x.Abbreviation));
                }
                if (_reactionTypes == null || _reactionTypes.Count == 0)
                {
                    var list5 = await Database.DajVarovaniaTypReakcieAsync();
                    _reactionTypes = new ObservableCollection<JruzCodingSchemeEntry>(list5.OrderBy(x => x.DisplayName));
                }
                AreCodingSchemesLoaded = true;
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, nameof(LoadCiselnikyAsync));
                throw;
            }
        }

        private void AssignCiselniky(OsobnaAnamnezaOckovaciZaznamReakcieItemViewModel item)
        {
            item.AllergyTypes = _allergyTypes;
            // Only drugs whose Abbreviation equals AtcGroup are kept, so a null AtcGroup matches
            // only entries with a null Abbreviation.
            item.AllergenDrugs = new ObservableCollection<JruzCodingSchemeEntry>(
                _allergenDrugs.Where(x => x.Abbreviation == item.AtcGroup));
            item.AllergenSubstances = _allergenSubstances;
            item.DiagnosisCodes = _diagnosisCodes;
            item.ReactionTypes = _reactionTypes;
        }

        public override string Title => @"Nežiaduca reakcia";
        /// <summary>
        /// Table is never left null: a missing or empty DataSet yields an empty
        /// FastObservableCollection, and only a non-empty one is copied by
        /// GetOwnTableFromDataSetAsync.
        /// </summary>
        public override async Task AssignDataAsync()
        {
            if (DataSet != null)
            {
                var table = new FastObservableCollection<VaccinationReaction>();
                if (DataSet.Count > 0)
                {
                    table = await GetOwnTableFromDataSetAsync();
                }
                Table = table;
            }
            else
            {
                Table = new FastObservableCollection<VaccinationReaction>();
            }
        }

        protected override async Task OnDeleteAsync(VaccinationReaction model, string deletionReason, TypZruseniaZaznamu deletionType)
        {
            Logger?.Trace("OnDeleteAsync BEGIN");
            try
            {
                IsBusy = true;
                Message = @"Ukladám do databázy...";

                // The cancelled state and the Sending state are stored before the NZIS call, so
                // the local record shows the attempt even if the call fails. model.ExtId must be
                // set.
                model.StavZaznamu = StavZaznamu.Stornovany;
                model.EHealthSendState = EHealthSendState.Sending;
                await SaveEHealthStateAsync(model.ExtId.Value, model.EHealthSendState, model.StavZaznamu);

                Message = @"Odosielam storno reakcie do NZIS...";

                var input = new StornujReakciuNaOckovanieVstup()
                {
                    DovodPreStornovanieZaznamu = deletionReason,
                    IdPrZs = PatientJruz,
                    IdStornovanehoZaznamu = model.ExtId,
                };
                var info = new CancelVaccinationReactionInfoData()
                {
                    ExtIdValue = model.ExtId.Value,
                    PatientBirthNumber = VaccinationItemVm?.Input?.PatientBirthNumber,
                    PatientFullName = VaccinationItemVm?.Input?.PatientFullName,
                    PatientId = (int)(VaccinationItemVm?.Input?.PatientId ?? 0),
                };
                var result = await Service.StornujReakciuNaOckovanieAsync(input, info);
                Logger.RequestCompleted(result, nameof(OnDeleteAsync));

                model.EHealthSendState = result.GetUiEHealthSendState();
                Message = GetSendStateMessage(model.EHealthSendState, model.StavZaznamu, true);
                // The request is marked handled only when the local state update returns true;
                // otherwise it stays unhandled.
                if (await SaveEHealthStateAsync(model.ExtId.Value, model.EHealthSendState, model.StavZaznamu))
                {
                    await Service.Client.SetRequestHandledAsync(result.MessageId);
                }

                // The cast relies on Table being a FastObservableCollection, which AssignDataAsync
                // always assigns. Setting Table through null makes assigning the same collection
                // count as a change again.
                var backup = (FastObservableCollection<VaccinationReaction>)Table;
                Table = null;
                Table = backup;
                CurrentItem = model;
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, $"{nameof(OnDeleteAsync)} THROW");
                Message = @"Nepodarilo sa stornovať v NZIS, ukladám do databázy...";

                // StavZaznamu stays Stornovany and only the send state becomes Error. If this save
                // throws, its exception propagates in place of the original one.
                model.EHealthSendState = EHealthSendState.Error;
                await SaveEHealthStateAsync(model.ExtId.Value, model.EHealthSendState, model.StavZaznamu);

                throw;
            }
            Logger?.Trace("OnDeleteAsync END");
        }

        protected override async Task OnSaveAsync(ItemViewModelBase<VaccinationReaction> item)
        {
            Logger?.Trace("OnSaveAsync BEGIN");
            if (item?.Model is VaccinationReaction ehcReaction)
            {
                // A new ExtId is generated only when none is set, so a resent reaction keeps its
                // identifier.
                ehcReaction.ExtId = ehcReaction.ExtId == default(JruzExtId)
                        ? JruzExtId.ReakciaNaOckovanie()
                        : ehcReaction.ExtId;
                ehcReaction.StavZaznamu = StavZaznamu.Draft;
                ehcReaction.EHealthSendState = EHealthSendState.Sending;
                // This runs outside the try, so a failed local save propagates without the Error
                // state being recorded.
                await SaveOnlyAsync(ehcReaction);
                try
                {
                    var ehReaction = TransformToEhApi(ehcReaction);
                    var input = new ZapisReakcieNaOckovanieVstup()
                    {
                        IdPrZs = PatientJruz,
                        ReakciaNaOckovanie = ehReaction,
                    };

                    var info = new SendVaccinationReactionInfoData()
                    {
                        ExtIdValue = ehcReaction.ExtId.Value,
                        PatientBirthNumber = VaccinationItemVm?.Input?.PatientBirthNumber,
                        PatientFullName = VaccinationItemVm?.Input?.PatientFullName,
                        PatientId = (int)(VaccinationItemVm?.Input?.PatientId ?? 0),
                    };
                    Message = @"Odosielam do NZIS...";
                    var result = await Service.ZapisReakcieNaOckovanieAsync(input, info);
                    Logger.RequestCompleted(result, nameof(OnSaveAsync));

                    ehcReaction.EHealthSendState = result.GetUiEHealthSendState();
                    Message = GetSendStateMessage(ehcReaction.EHealthSendState, ehcReaction.StavZaznamu, true);
                    if (await SaveEHealthStateAsync(ehcReaction.ExtId.Value, ehcReaction.EHealthSendState, ehcReaction.StavZaznamu))
                    {
                        await Service.Client.SetRequestHandledAsync(result.MessageId);
                    }

                    var backup = (FastObservableCollection<VaccinationReaction>)Table;
                    Table = null;
                    Table = backup;
                    CurrentItem = item.Model;
                }
                catch (EhException ex)
                {
                    Logger?.Error(ex, nameof(OnSaveAsync));
                    ehcReaction.EHealthSendState = EHealthSendState.Error;
                    await SaveOnlyAsync(ehcReaction);
                    throw;
                }
            }
            else
            {
                // A null item or a model of another type ends the save with this exception before
                // anything is stored.
                throw new Exception(@"Chyba v type položky.");
            }
            Logger?.Trace("OnSaveAsync END");
        }

        /// <summary>
        /// Maps field by field to the NZIS API type; the Allergen object itself is passed on, not
        /// copied.
        /// </summary>
        private static ReakciaNaOckovanie TransformToEhApi(VaccinationReaction ehcReaction)
        {
            return new ReakciaNaOckovanie
            {
                Id = ehcReaction.ExtId,
                PrejavNeziaducejReakcie = ehcReaction.AdverseReactionBehaviour,
                Alergen = ehcReaction.Allergen,
                Poznamka = ehcReaction.Note,
                DatumSpozorovania = ehcReaction.ObservationDate,
                TypReakcie = ehcReaction.ReactionType,
                IdOckovaciehoZaznamu = ehcReaction.VaccinationExtId,
            };
        }

        private async Task SaveOnlyAsync(VaccinationReaction reaction)
        {
            Logger?.Trace("SaveOnlyAsync BEGIN");
            try
            {
                // When VaccinationInput or its provider is null, the null-conditional chain yields
                // a null task, and awaiting it throws a NullReferenceException that is logged and
                // rethrown.
                var saved = await VaccinationItemVm.VaccinationInput?.VaccinationDataProvider?.SaveAsync(reaction);
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, $"{nameof(SaveOnlyAsync)} THROW");
                throw;
            }
            Logger?.Trace("SaveOnlyAsync END");
        }
        /// <summary>
        /// Returns the provider's result unchanged; both callers use it to decide whether to mark
        /// the NZIS request as handled.
        /// </summary>
        private async Task<bool> SaveEHealthStateAsync(string extIdValue, EHealthSendState sendState, StavZaznamu recordState)
        {
            Logger?.Trace("SaveEHealthStateAsync BEGIN");
            try
            {
                var ok = await VaccinationItemVm.VaccinationInput?.VaccinationDataProvider?.UpdateVaccinationReactionEHealthStateAsync(extIdValue, sendState, recordState);
                return ok;
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, $"{nameof(SaveEHealthStateAsync)} THROW");
                throw;
            }
            finally
            {
                Logger?.Trace("SaveEHealthStateAsync END");
            }
        }

        /// <summary>
        /// Keeps only the VaccinationReaction items; input that is null or is not an enumerable of
        /// that type gives an empty list.
        /// </summary>
        protected override IList<VaccinationReaction> GetOwnDataSet(object dataSet)
        {
            return (dataSet as IEnumerable<SelroLor.EHealth.Api.PacientskySumar>)?.OfType<VaccinationReaction>().ToList()
                ?? new List<VaccinationReaction>();
        }

        /// <summary>
        /// Copies DataSet into a new collection; AssignDataAsync calls it only after checking that
        /// DataSet is non-null and non-empty.
        /// </summary>
        protected override Task<FastObservableCollection<VaccinationReaction>> GetOwnTableFromDataSetAsync()
        {
            return Task.FromResult(new FastObservableCollection<VaccinationReaction>(
                DataSet.Cast<VaccinationReaction>().ToList()));
        }
    }
}
