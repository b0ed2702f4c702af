/*
 * Edits the criteria for a vaccination search inside a navigable dialog, with each bindable
 * property writing through to a VaccinationsSearchCriteria model. Setters do nothing while Model
 * is null; otherwise they update the model field and the PropertyHelper value, which raises change
 * notification. Choose commands open coding-scheme or vaccine pickers and store what was picked,
 * and Clear commands reset a field to null through the same setters. When the dialog closes,
 * LeaveAsync publishes the model as Result on confirm or null on cancel. Copy and GetClone give
 * the base class field-by-field copies with fresh paging and sorting objects, and an error
 * dictionary drives HasErrors.
 */
using GalaSoft.MvvmLight.CommandWpf;
using Nito.Mvvm.CalculatedProperties;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Database;
using SelroLor.EHealth.Ui.Model;
using SelroLor.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;

namespace SelroLor.EHealth.Ui.ViewModel.Vaccination
{
    /// <summary>
    /// Model may be null: every setter checks it through EnsureModelExists before writing, and
    /// getters fall back to defaults through null-conditional access.
    /// </summary>
    public class VaccinationsSearchCriteriaViewModel : NavigableDialogDetailViewModel<VaccinationsSearchCriteria>, IDataErrorInfo
    {
        /// <summary>
        /// Backing fields for the lazily created command properties below; each is built on first
        /// access and then reused.
        /// </summary>
        private RelayCommand _chooseAtcGroupCommand;

        private RelayCommand _chooseKindCommand;

        private RelayCommand _chooseTypeCommand;

        private RelayCommand _chooseVaccineCommand;

        private RelayCommand _clearAtcGroupCommand;

        private RelayCommand _clearKindCommand;

        private RelayCommand _clearTypeCommand;

        private RelayCommand _clearVaccineCommand;

        public VaccinationSearchType VaccinationSearchType
        {
            // Held only in PropertyHelper, with Executed as the first value; unlike the other
            // criteria the setter does not write to Model, so Model.VaccinationSearchType, which
            // Copy does copy, is not changed from here.
            get { return PropertyHelper.Get(VaccinationSearchType.Executed); }
            set { PropertyHelper.Set(value); }
        }


        /// <summary>
        /// When set, the vaccine chooser awaits this delegate instead of opening VaccinesListVm in
        /// a dialog.
        /// </summary>
        public Func<Task<LiekDbPoco>> VaccineLookup { get; internal set; }


        /// <summary>
        /// Dialog content for the vaccine chooser, used only when VaccineLookup is null.
        /// </summary>
        public LiekDbPocoListSectionViewModel VaccinesListVm { get; internal set; }


        public JruzCodingSchemeEntry? AtcGroup
        {
            // The argument to Get seeds the stored value on the first read; later reads return
            // what Set stored, which each setter keeps in step with the model field.
            get { return PropertyHelper.Get(Model?.AtcGroup); }
            set
            {
                // Without a model there is nowhere to keep the value, so the assignment is dropped
                // and no change is announced.
                if (!EnsureModelExists())
                {
                    return;
                }

                Model.AtcGroup = value;
                PropertyHelper.Set(value);
            }
        }



        /// <summary>
        /// True once Result holds criteria, which LeaveAsync sets on a confirmed close and clears
        /// on cancel.
        /// </summary>
        public bool IsAnyResult => PropertyHelper.Calculated(() => Result != null);


        public LiekDbPoco Vaccine
        {
            get { return PropertyHelper.Get(Model?.Vaccine); }
            set
            {
                if (!EnsureModelExists())
                {
                    return;
                }

                Model.Vaccine = value;
                PropertyHelper.Set(value);
            }
        }


        public bool JustRecordsWithReaction
        {
            get { return PropertyHelper.Get(Model?.OnlyWithReaction ?? false); }
            set
            {
                if (!EnsureModelExists())
                {
                    return;
                }

                Model.OnlyWithReaction = value;
                PropertyHelper.Set(value);
            }
        }


        public JruzCodingSchemeEntry? Kind
        {
            get { return PropertyHelper.Get(Model?.Kind); }
            set
            {
                if (!EnsureModelExists())
                {
                    return;
                }

                Model.Kind = value;
                PropertyHelper.Set(value);
            }
        }


        public int PagingIndex
        {
            // Falls back to page 1 when Model or its Paging is null; the size below falls back to
            // 15, the same pair Copy constructs its paging with.
            get { return PropertyHelper.Get(Model?.Paging?.Index ?? 1); }
            set
            {
                if (!EnsureModelExists())
                {
                    return;
                }

                Model.Paging.Index = value;
                PropertyHelper.Set(value);
            }
        }


        public int PagingSize
        {
            get { return PropertyHelper.Get(Model?.Paging?.VelkostStranky ?? 15); }
            set
            {
                if (!EnsureModelExists())
                {
                    return;
                }

                Model.Paging.VelkostStranky = value;
                PropertyHelper.Set(value);
            }
        }


        public JruzEntity PatientJruz
        {
            // With no model a new empty JruzEntity is the initial value instead of null.
            get { return PropertyHelper.Get(Model?.PatientJruz ?? new JruzEntity()); }
            set
            {
                if (!EnsureModelExists())
                {
                    return;
                }

                Model.PatientJruz = value;
                PropertyHelper.Set(value);
            }
        }


        public DateTime? ReactionDateFrom
        {
            get { return PropertyHelper.Get(Model?.ReactionDateFrom); }
            set
            {
                if (!EnsureModelExists())
                {
                    return;
                }

                Model.ReactionDateFrom = value;
                PropertyHelper.Set(value);
            }
        }


        public DateTime? ReactionDateTo
        {
            get { return PropertyHelper.Get(Model?.ReactionDateTo); }
            set
            {
                if (!EnsureModelExists())
                {
                    return;
                }

                Model.ReactionDateTo = value;
                PropertyHelper.Set(value);
            }
        }


        public DateTime? SentDateFrom
        {
            get { return PropertyHelper.Get(Model?.SentDateFrom); }
            set
            {
                if (!EnsureModelExists())
                {
                    return;
                }

                Model.SentDateFrom = value;
                PropertyHelper.Set(value);
            }
        }


        public DateTime? SentDateTo
        {
            get { return PropertyHelper.Get(Model?.SentDateTo); }
            set
            {
                if (!EnsureModelExists())
                {
                    return;
                }

                Model.SentDateTo = value;
                PropertyHelper.Set(value);
            }
        }


        public bool ShallIncludeCanceledRecords
        {
            get { return PropertyHelper.Get(Model?.IncludingCanceledRecords ?? false); }
            set
            {
                if (!EnsureModelExists())
                {
                    return;
                }

                Model.IncludingCanceledRecords = value;
                PropertyHelper.Set(value);
            }
        }


        public bool ShallReturnOwnRecordsOnly
        {
            get { return PropertyHelper.Get(Model?.OwnRecordsOnly ?? false); }
            set
            {
                if (!EnsureModelExists())
                {
                    return;
                }

                Model.OwnRecordsOnly = value;
                PropertyHelper.Set(value);
            }
        }


        public bool ShallUseReactionDate
        {
            get { return PropertyHelper.Get(Model?.ShallUseReactionDate ?? false); }
            set
            {
                if (!EnsureModelExists())
                {
                    return;
                }

                Model.ShallUseReactionDate = value;
                PropertyHelper.Set(value);
            }
        }


        public bool ShallUseSentDate
        {
            get { return PropertyHelper.Get(Model?.ShallUseSentDate ?? false); }
            set
            {
                if (!EnsureModelExists())
                {
                    return;
                }

                Model.ShallUseSentDate = value;
                PropertyHelper.Set(value);
            }
        }


        public bool ShallUseVaccinationDate
        {
            get { return PropertyHelper.Get(Model?.ShallUseVaccinationDate ?? false); }
            set
            {
                if (!EnsureModelExists())
                {
                    return;
                }

                Model.ShallUseVaccinationDate = value;
                PropertyHelper.Set(value);
            }
        }


        public string SortingField
        {
            // Null when Model or its Sorting is missing; the same holds for SortingType.
            get { return PropertyHelper.Get(Model?.Sorting?.Pole); }
            set
            {
                if (!EnsureModelExists())
                {
                    return;
                }

                Model.Sorting.Pole = value;
                PropertyHelper.Set(value);
            }
        }


        public string SortingType
        {
            get { return PropertyHelper.Get(Model?.Sorting?.Typ); }
            set
            {
                if (!EnsureModelExists())
                {
                    return;
                }

                Model.Sorting.Typ = value;
                PropertyHelper.Set(value);
            }
        }


        public JruzCodingSchemeEntry? Type
        {
            get { return PropertyHelper.Get(Model?.Type); }
            set
            {
                if (!EnsureModelExists())
                {
                    return;
                }

                Model.Type = value;
                PropertyHelper.Set(value);
            }
        }


        public DateTime? VaccinationDateFrom
        {
            get { return PropertyHelper.Get(Model?.VaccinationDateFrom); }
            set
            {
                if (!EnsureModelExists())
                {
                    return;
                }

                Model.VaccinationDateFrom = value;
                PropertyHelper.Set(value);
            }
        }


        public DateTime? VaccinationDateTo
        {
            get { return PropertyHelper.Get(Model?.VaccinationDateTo); }
            set
            {
                if (!EnsureModelExists())
                {
                    return;
                }

                Model.VaccinationDateTo = value;
                PropertyHelper.Set(value);
            }
        }


        /// <summary>
        /// Built once and cached in its field, so every read returns the same command object.
        /// </summary>
        public RelayCommand ChooseAtcGroupCommand =>
            _chooseAtcGroupCommand ?? (_chooseAtcGroupCommand = new RelayCommand(ExecuteChooseAtcGroupCommand));

        public RelayCommand ChooseKindCommand =>
            _chooseKindCommand ?? (_chooseKindCommand = new RelayCommand(ExecuteChooseKindCommand));

        public RelayCommand ChooseTypeCommand =>
            _chooseTypeCommand ?? (_chooseTypeCommand = new RelayCommand(ExecuteChooseTypeCommand));

        public RelayCommand ChooseVaccineCommand =>
            _chooseVaccineCommand ?? (_chooseVaccineCommand = new RelayCommand(ExecuteChooseVaccineCommand));

        /// <summary>
        /// Clearing goes through the property setter, so it is ignored without a model and
        /// otherwise notifies like any other edit.
        /// </summary>
        public RelayCommand ClearAtcGroupCommand =>
            _clearAtcGroupCommand ?? (_clearAtcGroupCommand = new RelayCommand(() => AtcGroup = null));

        public RelayCommand ClearKindCommand =>
            _clearKindCommand ?? (_clearKindCommand = new RelayCommand(() => Kind = null));

        public RelayCommand ClearTypeCommand =>
            _clearTypeCommand ?? (_clearTypeCommand = new RelayCommand(() => Type = null));

        public RelayCommand ClearVaccineCommand =>
            _clearVaccineCommand ?? (_clearVaccineCommand = new RelayCommand(() => Vaccine = null));

        private void ExecuteChooseAtcGroupCommand()
        {
            // Opens the ATC group code list with abbreviations shown, case- and
            // diacritic-insensitive search and a prefilled search term.
            var jruzCodingSchemeEntrySection = new JruzCodingSchemeListSectionViewModel(
                "1.3.158.00165387.100.10.83",
                "ATC skupiny",
                visibleFields: AdditionalVisibleFields.Abbreviation,
                searchOptions: SearchOptions.IgnoreCase | SearchOptions.IgnoreDiacritics,
                searchTerm: "J07");

            // Only a JruzCodingSchemeEntry result is taken; any other result, null included,
            // leaves the current AtcGroup unchanged.
            if (DialogService.ShowDialog(jruzCodingSchemeEntrySection, width: 1024, height: 768) is JruzCodingSchemeEntry jruzCodingSchemeEntry)
            {
                AtcGroup = jruzCodingSchemeEntry;
            }
        }

        private void ExecuteChooseKindCommand()
        {
            // The kind list shows descriptions as well as abbreviations and starts with no search
            // term.
            var jruzCodingSchemeEntrySection = new JruzCodingSchemeListSectionViewModel(
                "1.3.158.00165387.100.10.35",
                "Druhy očkovaní",
                visibleFields: AdditionalVisibleFields.Abbreviation | AdditionalVisibleFields.Description,
                searchOptions: SearchOptions.IgnoreCase | SearchOptions.IgnoreDiacritics);

            if (DialogService.ShowDialog(jruzCodingSchemeEntrySection, width: 1024, height: 768) is JruzCodingSchemeEntry jruzCodingSchemeEntry)
            {
                Kind = jruzCodingSchemeEntry;
            }
        }

        private void ExecuteChooseTypeCommand()
        {
            // Same pattern for vaccination types: abbreviation column, insensitive search, no
            // preset term.
            var jruzCodingSchemeEntrySection = new JruzCodingSchemeListSectionViewModel(
                "1.3.158.00165387.100.10.36",
                "Typy očkovaní",
                visibleFields: AdditionalVisibleFields.Abbreviation,
                searchOptions: SearchOptions.IgnoreCase | SearchOptions.IgnoreDiacritics);

            if (DialogService.ShowDialog(jruzCodingSchemeEntrySection, width: 1024, height: 768) is JruzCodingSchemeEntry jruzCodingSchemeEntry)
            {
                Type = jruzCodingSchemeEntry;
            }
        }

        /// <summary>
        /// Declared async void so it fits the parameterless action RelayCommand takes.
        /// </summary>
        private async void ExecuteChooseVaccineCommand()
        {
            LiekDbPoco result;
            if (VaccineLookup != null)
            {
                result = await VaccineLookup();
            }
            else
            {
                // The as cast turns any result that is not a LiekDbPoco, null included, into null.
                result = DialogService.ShowDialog(VaccinesListVm, width: 1024, height: 768) as LiekDbPoco;
            }

            // Unlike the coding-scheme choosers, the result is always assigned, so a null from
            // either path clears the selected vaccine.
            Vaccine = result;
        }

        /// <summary>
        /// The single guard each setter calls before touching Model.
        /// </summary>
        private bool EnsureModelExists()
        {
            return Model != null;
        }

        protected override bool CanExecuteSaveCommand() => base.CanExecuteSaveCommand();

        /// <summary>
        /// Always false for this criteria editor, whatever has been edited.
        /// </summary>
        public override bool IsModified
        {
            get { return false; }
        }

        protected override string ViewModelId => nameof(VaccinationsSearchCriteriaViewModel);

        /// <summary>
        /// On confirm Result is the edited Model itself rather than a clone, so later changes to
        /// Model show in Result; on cancel Result is null, and the base LeaveAsync runs afterwards
        /// in both cases.
        /// </summary>
        protected override Task LeaveAsync(bool dialogResult)
        {
            if (dialogResult)
            {
                Result = GetCorrectResult();
            }
            else
            {
                Result = null;
            }

            return base.LeaveAsync(dialogResult);
        }

        /// <summary>
        /// Returns the live model instance, not a copy.
        /// </summary>
        private VaccinationsSearchCriteria GetCorrectResult()
        {
            return Model;
        }

        /// <summary>
        /// Copies all criteria, including dates, flags, filters, paging and sorting.
        /// </summary>
        protected override void Copy(VaccinationsSearchCriteria source, VaccinationsSearchCriteria target)
        {
            // Either side being null makes the copy a no-op, so GetClone with a null source yields
            // default criteria.
            if (source == null || target == null)
            {
                return;
            }

            // These fields are assigned directly, so the vaccine, the patient entity and the
            // coding-scheme entries are shared with source rather than duplicated.
            target.VaccinationDateFrom = source.VaccinationDateFrom;
            target.VaccinationDateTo = source.VaccinationDateTo;
            target.Vaccine = source.Vaccine;
            target.VaccinationSearchType = source.VaccinationSearchType;
            target.ShallUseSentDate = source.ShallUseSentDate;
            target.ShallUseVaccinationDate = source.ShallUseVaccinationDate;
            target.ShallUseReactionDate = source.ShallUseReactionDate;
            target.AtcGroup = source.AtcGroup;
            target.IncludingCanceledRecords = source.IncludingCanceledRecords;
            target.Kind = source.Kind;
            target.OnlyWithReaction = source.OnlyWithReaction;
            target.OwnRecordsOnly = source.OwnRecordsOnly;
            target.PatientJruz = source.PatientJruz;
            target.ReactionDateFrom = source.ReactionDateFrom;
            target.ReactionDateTo = source.ReactionDateTo;
            target.SentDateFrom = source.SentDateFrom;
            target.SentDateTo = source.SentDateTo;
            target.Type = source.Type;
            // Paging gets a new object so target and source do not share it; the constructor's 1
            // and 15 are overwritten by the initializer, so a source paging of index 3, size 50
            // gives target index 3, size 50.
            target.Paging = new Strankovanie(1, 15)
            {
                Index = source.Paging.Index,
                VelkostStranky = source.Paging.VelkostStranky
            };
            // Sorting is rebuilt from its field and type, so it is not shared either.
            target.Sorting = new Triedenie(source.Sorting.Pole, source.Sorting.Typ);
        }

        /// <summary>
        /// A clone is fresh criteria filled by Copy: paging and sorting are independent of source,
        /// while the other references stay shared.
        /// </summary>
        protected override VaccinationsSearchCriteria GetClone(VaccinationsSearchCriteria source)
        {
            var result = new VaccinationsSearchCriteria();

            Copy(source, result);

            return result;
        }

        #region IDataErrorInfo

        /// <summary>
        /// Explicit implementation; the object-level error is always empty and per-column messages
        /// come from the indexer.
        /// </summary>
        string IDataErrorInfo.Error => String.Empty;

        /// <summary>
        /// Maps a column name to its current message, with at most one entry per column because the
        /// indexer removes before it adds.
        /// </summary>
        private IDictionary<string, string> Errors { get; set; } = new Dictionary<string, string>();

        public bool HasErrors
        {
            // The first value comes from the dictionary count; after that AddError and RemoveError
            // set it.
            get { return PropertyHelper.Get(Errors.Count > 0); }
            set { PropertyHelper.Set(value); }
        }

        public string this[string columnName]
        {
            get
            {
                // Removing first keeps the Add below from throwing on a duplicate key when the
                // same column is looked up again.
                if (Errors.ContainsKey(columnName))
                {
                    RemoveError(columnName);
                }

                var result = string.Empty;

                result = result.Trim();

                if (!string.IsNullOrWhiteSpace(result))
                {
                    AddError(columnName, result);
                }

                return result;
            }
        }

        /// <summary>
        /// Both helpers recompute HasErrors from the count right after changing the dictionary, so
        /// the flag always matches it.
        /// </summary>
        private void RemoveError(string columnName)
        {
            Errors.Remove(columnName);
            HasErrors = Errors.Count > 0;
        }

        private void AddError(string columnName, string result)
        {
            Errors.Add(columnName, result);
            HasErrors = Errors.Count > 0;
        }

        #endregion
    }
}
