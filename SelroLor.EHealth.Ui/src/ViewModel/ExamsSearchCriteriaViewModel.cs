/*
 * Edits the search criteria for exam records in a dialog. Bindable properties read from and write
 * to the base class's Model, a VyhladajZaznamyOVysetreniachVstup. Picker commands open
 * coding-scheme list dialogs to fill in the examining doctor qualification, the examining provider
 * and unit, and the unit's qualification. The IDataErrorInfo indexer checks only the fields that
 * matter for the current ExamSearchType. When the dialog closes with a positive result, LeaveAsync
 * builds a new request from the Model, choosing which fields to carry over by ExamSearchType, and
 * stores it in Result. A null Model makes getters fall back to null or default and makes setters
 * do nothing.
 */
using GalaSoft.MvvmLight.CommandWpf;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Ui.Data;
using SelroLor.Wpf.Dialogs;
using SelroLor.Wpf.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace SelroLor.EHealth.Ui.ViewModel
{
    /// <summary>
    /// Dialog detail view model over VyhladajZaznamyOVysetreniachVstup that also implements
    /// IDataErrorInfo, so bound fields can show per-field messages produced by the indexer below.
    /// </summary>
    public class ExamsSearchCriteriaViewModel : NavigableDialogDetailViewModel<VyhladajZaznamyOVysetreniachVstup>,
        IDataErrorInfo
    {
        #region Construnctor/Decostructor
        public ExamsSearchCriteriaViewModel()
        {
        }
        #endregion

        /// <summary>
        /// Search mode that lives only on the view model, not in Model; it decides which validation
        /// rules apply, when saving is allowed, and which Model fields GetCorrectResult copies.
        /// </summary>
        public ExamSearchType ExamSearchType
        {
            // ExaminedInPeriod is the value handed to PropertyHelper.Get for this property.
            get => PropertyHelper.Get(ExamSearchType.ExaminedInPeriod);
            set => PropertyHelper.Set(value);
        }

        #region semi-proxy properties
        /// <summary>
        /// Semi-proxy pattern shared by most properties below: the getter passes the current Model
        /// value to PropertyHelper.Get, and the setter writes Model first, then hands the same
        /// value to PropertyHelper.Set.
        /// </summary>
        public DateTime? ExaminedDateFrom
        {
            get => PropertyHelper.Get(Model?.DatumVysetreniaOd);
            set
            {
                // With no Model the assignment is dropped silently, so nothing reaches
                // PropertyHelper.Set either.
                if (!EnsureModelExists())
                    return;
                Model.DatumVysetreniaOd = value;
                PropertyHelper.Set(value);
            }
        }

        public DateTime? ExaminedDateTo
        {
            get => PropertyHelper.Get(Model?.DatumVysetreniaDo);
            set
            {
                if (!EnsureModelExists())
                    return;
                Model.DatumVysetreniaDo = value;
                PropertyHelper.Set(value);
            }
        }

        public JruzCodingSchemeEntry? ExaminingDoctorQualification
        {
            get => PropertyHelper.Get(Model?.ZdravotnickaOdbornostVysetrujucehoLekara);
            set
            {
                if (!EnsureModelExists())
                    return;
                Model.ZdravotnickaOdbornostVysetrujucehoLekara = value;
                PropertyHelper.Set(value);
            }
        }

        /// <summary>
        /// Read-only pass-through to Model with no PropertyHelper involvement; edits go through
        /// ExaminingOupzsJcse.
        /// </summary>
        public JruzEntity? ExaminingOupzs
        {
            get => Model?.VysetrujuciOupzs;
        }

        /// <summary>
        /// Cached coding-scheme entry for the examining unit; it is kept in step with
        /// Model.VysetrujuciOupzs by the getter below.
        /// </summary>
        private JruzCodingSchemeEntry? _examiningOupzsJcse;
        public JruzCodingSchemeEntry? ExaminingOupzsJcse
        {
            get
            {
                // Rebuilds the cache from Model whenever they disagree, so a Model changed by Copy
                // is still reflected. For example, if Model holds an entity whose Value is "A" and
                // the cache is null or holds "B", a new entry with Value "A" is created. The
                // scheme identifier matches the one the ChooseExaminingOupzs picker uses.
                if (Model?.VysetrujuciOupzs == null)
                    _examiningOupzsJcse = null;
                else if (_examiningOupzsJcse == null || _examiningOupzsJcse?.Value != Model?.VysetrujuciOupzs?.Value)
                    _examiningOupzsJcse = new JruzCodingSchemeEntry("1.3.158.00165387.100.40.70", Model?.VysetrujuciOupzs?.Value);
                return _examiningOupzsJcse;
            }
            set
            {
                if (!EnsureModelExists())
                    return;
                // Only a changed value touches Model and raises the notification; null clears
                // Model.VysetrujuciOupzs.
                if (_examiningOupzsJcse != value)
                {
                    _examiningOupzsJcse = value;
                    // Converts the picked entry into an entity via JruzEntity.Oupzs, keeping only
                    // its Value.
                    Model.VysetrujuciOupzs = (value != null ? JruzEntity.Oupzs(value?.Value) : (JruzEntity?)null);
                    RaisePropertyChanged(nameof(ExaminingOupzsJcse));
                }
            }
        }

        public JruzCodingSchemeEntry? ExaminingOupzsQualification
        {
            get => PropertyHelper.Get(Model?.OdborneZameranieVysetrujucehoOupzs);
            set
            {
                if (!EnsureModelExists())
                    return;
                Model.OdborneZameranieVysetrujucehoOupzs = value;
                PropertyHelper.Set(value);
            }
        }

        public JruzEntity? ExaminingPzs
        {
            get => Model?.VysetrujuciPzs;
        }

        /// <summary>
        /// Same caching scheme as _examiningOupzsJcse, but mirroring Model.VysetrujuciPzs with the
        /// identifier used by ChooseExaminingPzs.
        /// </summary>
        private JruzCodingSchemeEntry? _examiningPzsJcse;
        public JruzCodingSchemeEntry? ExaminingPzsJcse
        {
            get
            {
                if (Model?.VysetrujuciPzs == null)
                    _examiningPzsJcse = null;
                else if (_examiningPzsJcse == null || _examiningPzsJcse?.Value != Model?.VysetrujuciPzs?.Value)
                    _examiningPzsJcse = new JruzCodingSchemeEntry("1.3.158.00165387.100.40.80", Model?.VysetrujuciPzs?.Value);
                return _examiningPzsJcse;
            }
            set
            {
                if (!EnsureModelExists())
                    return;
                // Writes Model only when the entry differs; a non-null entry is turned into an
                // entity by JruzEntity.Pzs using just its Value.
                if (_examiningPzsJcse != value)
                {
                    _examiningPzsJcse = value;
                    Model.VysetrujuciPzs = (value != null ? JruzEntity.Pzs(value?.Value) : (JruzEntity?)null);
                    RaisePropertyChanged(nameof(ExaminingPzsJcse));
                }
            }
        }

        public string ExamName
        {
            get => PropertyHelper.Get(Model?.NazovVysetrenia);
            set
            {
                if (!EnsureModelExists())
                    return;
                Model.NazovVysetrenia = value;
                PropertyHelper.Set(value);
            }
        }

        /// <summary>
        /// Returns Model's own HladanyTypVysetrenia object, which is null until one of the three
        /// type flags is set.
        /// </summary>
        public HladanyTypVysetrenia ExamTypesToSearch => PropertyHelper.Calculated(() =>
        {
            var leavingReport = LeavingReport;
            var specializedExam = SpecializedExam;
            var displayExam = DisplayExam;
            return Model?.TypyHladanychVysetreni;
        });

        /// <summary>
        /// Drives the "at least one exam type" validation in the indexer; it is false when Model or
        /// its type object is null, because each flag then reads as false.
        /// </summary>
        public bool IsAnyExamTypeToSearch => PropertyHelper.Calculated(() => 
            LeavingReport || SpecializedExam || DisplayExam
        );

        public TypOdpovedeOdporucanehoVysetrenia ExchangeDocAnswerType
        {
            get => PropertyHelper.Get(Model?.TypOdpovedeOdporucanehoVysetrenia ?? default);
            set
            {
                if (!EnsureModelExists())
                    return;
                Model.TypOdpovedeOdporucanehoVysetrenia = value;
                PropertyHelper.Set(value);
            }
        }

        /// <summary>
        /// The getter shows the Value of the wrapped external id, or null when none is set.
        /// </summary>
        public string ExchangeDocExtId
        {
            get => PropertyHelper.Get(Model?.IdVymennehoListku?.Value);
            set
            {
                if (!EnsureModelExists())
                    return;
                // Empty or whitespace input clears the id in Model instead of wrapping blank text;
                // PropertyHelper.Set still receives the raw text.
                Model.IdVymennehoListku = (string.IsNullOrWhiteSpace(value) ? (JruzExtId?)null : JruzExtId.VymennyListok(value));
                PropertyHelper.Set(value);
            }
        }

        /// <summary>
        /// The three exam-type flags share one rule: getters read false when Model or
        /// TypyHladanychVysetreni is null, and setters create the type object on demand through
        /// EnsureSearchedExamTypeExists.
        /// </summary>
        public bool LeavingReport
        {
            get => PropertyHelper.Get(Model?.TypyHladanychVysetreni?.LekarskaPrepustaciaSprava ?? default);
            set
            {
                if (!EnsureSearchedExamTypeExists())
                    return;
                Model.TypyHladanychVysetreni.LekarskaPrepustaciaSprava = value;
                PropertyHelper.Set(value);
            }
        }

        public bool SpecializedExam
        {
            get => PropertyHelper.Get(Model?.TypyHladanychVysetreni?.OdborneVysetrenie ?? default);
            set
            {
                if (!EnsureSearchedExamTypeExists())
                    return;
                Model.TypyHladanychVysetreni.OdborneVysetrenie = value;
                PropertyHelper.Set(value);
            }
        }

        public bool DisplayExam
        {
            get => PropertyHelper.Get(Model?.TypyHladanychVysetreni?.ZobrazovacieVysetrenie ?? default);
            set
            {
                if (!EnsureSearchedExamTypeExists())
                    return;
                Model.TypyHladanychVysetreni.ZobrazovacieVysetrenie = value;
                PropertyHelper.Set(value);
            }
        }


        public JruzEntity PatientJruz
        {
            get => PropertyHelper.Get(Model?.IdPrZs ?? default);
            set
            {
                if (!EnsureModelExists())
                    return;
                Model.IdPrZs = value;
                PropertyHelper.Set(value);
            }
        }

        public DateTime? SentDateFrom
        {
            get => PropertyHelper.Get(Model?.DatumOd);
            set
            {
                if (!EnsureModelExists())
                    return;
                Model.DatumOd = value;
                PropertyHelper.Set(value);
            }
        }

        public DateTime? SentDateTo
        {
            get => PropertyHelper.Get(Model?.DatumDo);
            set
            {
                if (!EnsureModelExists())
                    return;
                Model.DatumDo = value;
                PropertyHelper.Set(value);
            }
        }

        public bool ShallReturnCompleteRecord
        {
            get => PropertyHelper.Get(Model?.VratitKompletnyZaznam ?? default);
            set
            {
                if (!EnsureModelExists())
                    return;
                Model.VratitKompletnyZaznam = value;
                PropertyHelper.Set(value);
            }
        }

        public bool ShallReturnMedicationRecords
        {
            get => PropertyHelper.Get(Model?.VratitPopisMedikacnychZaznamov ?? default);
            set
            {
                if (!EnsureModelExists())
                    return;
                Model.VratitPopisMedikacnychZaznamov = value;
                PropertyHelper.Set(value);
            }
        }

        public bool ShallReturnOwnRecordsOnly
        {
            get => PropertyHelper.Get(Model?.LenVlastneZaznamy ?? default);
            set
            {
                if (!EnsureModelExists())
                    return;
                Model.LenVlastneZaznamy = value;
                PropertyHelper.Set(value);
            }
        }

        /// <summary>
        /// Maps a checkbox onto Citlivost: true only when Model holds VelmiCitliveUdaje. Unchecking
        /// always writes StandardneUdaje, replacing whatever other value Model held.
        /// </summary>
        public bool ShallReturnSensitiveInfo
        {
            get => PropertyHelper.Get(Model?.Citlivost == Citlivost.VelmiCitliveUdaje);
            set
            {
                if (!EnsureModelExists())
                    return;
                Model.Citlivost = (value ? Citlivost.VelmiCitliveUdaje : Citlivost.StandardneUdaje);
                PropertyHelper.Set(value);
            }
        }
        #endregion

        #region commands
        /// <summary>
        /// Each command is created on first access and cached in its field, so bindings always see
        /// the same instance.
        /// </summary>
        private RelayCommand _clearExaminingDoctorQualificationCommand;
        public RelayCommand ClearExaminingDoctorQualificationCommand =>
            _clearExaminingDoctorQualificationCommand ?? (_clearExaminingDoctorQualificationCommand = new RelayCommand(() =>
            {
                // Going through the property setter makes clearing update Model as well as the
                // bound value.
                ExaminingDoctorQualification = null;
            }));

        private RelayCommand _clearExaminingOupzsCommand;
        public RelayCommand ClearExaminingOupzsCommand =>
            _clearExaminingOupzsCommand ?? (_clearExaminingOupzsCommand = new RelayCommand(() =>
            {
                // Setting null through the setter also clears Model.VysetrujuciOupzs.
                ExaminingOupzsJcse = null;
            }));

        private RelayCommand _clearExaminingOupzsQualificationCommand;
        public RelayCommand ClearExaminingOupzsQualificationCommand =>
            _clearExaminingOupzsQualificationCommand ?? (_clearExaminingOupzsQualificationCommand = new RelayCommand(() =>
            {
                ExaminingOupzsQualification = null;
            }));

        private RelayCommand _clearExaminingPzsCommand;
        public RelayCommand ClearExaminingPzsCommand =>
            _clearExaminingPzsCommand ?? (_clearExaminingPzsCommand = new RelayCommand(() =>
            {
                // Setting null through the setter also clears Model.VysetrujuciPzs.
                ExaminingPzsJcse = null;
            }));

        private RelayCommand _chooseExaminingDoctorQualificationCommand;
        public RelayCommand ChooseExaminingDoctorQualificationCommand =>
            _chooseExaminingDoctorQualificationCommand ?? (_chooseExaminingDoctorQualificationCommand = new RelayCommand(ChooseExaminingDoctorQualification));

        private RelayCommand _chooseExaminingOupzsCommand;
        public RelayCommand ChooseExaminingOupzsCommand =>
            _chooseExaminingOupzsCommand ?? (_chooseExaminingOupzsCommand = new RelayCommand(ChooseExaminingOupzs));

        private RelayCommand _chooseExaminingOupzsQualificationCommand;
        public RelayCommand ChooseExaminingOupzsQualificationCommand =>
            _chooseExaminingOupzsQualificationCommand ?? (_chooseExaminingOupzsQualificationCommand = new RelayCommand(ChooseExaminingOupzsQualification));

        private RelayCommand _chooseExaminingPzsCommand;
        public RelayCommand ChooseExaminingPzsCommand =>
            _chooseExaminingPzsCommand ?? (_chooseExaminingPzsCommand = new RelayCommand(ChooseExaminingPzs));
        #endregion

        #region ensures
        /// <summary>
        /// Creates the exam-type object on demand so the flag setters can write into it; it returns
        /// false only when Model is null.
        /// </summary>
        private bool EnsureSearchedExamTypeExists()
        {
            if (!EnsureModelExists())
                return false;
            if (Model.TypyHladanychVysetreni == null)
                Model.TypyHladanychVysetreni = new HladanyTypVysetrenia();
            return true;
        }

        private bool EnsureModelExists() => Model != null;
        #endregion

        #region services
        /// <summary>
        /// Resolved from the MvvmLight SimpleIoc container on every access; it is read only when
        /// building a CurrentExam request.
        /// </summary>
        private static EHealthService Service => GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.GetInstance<EHealthService>();
        #endregion

        #region ValidationException stuff
        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, ExamRestriction enables saving on its own;
        /// every other mode also needs the base check. ExchangeDoc passes with the default answer
        /// type, or with a non-blank id of at least 6 characters: "12345" fails and "123456"
        /// passes. The period modes need their "from" date.
        /// </summary>
        protected override bool CanExecuteSaveCommand() => base.CanExecuteSaveCommand()
            && (ExamSearchType == default(ExamSearchType)
                || ExamSearchType == ExamSearchType.ExchangeDoc && (ExchangeDocAnswerType == default || (!string.IsNullOrWhiteSpace(ExchangeDocExtId) && ExchangeDocExtId.Length >= 6))
                || ExamSearchType == ExamSearchType.ExaminedInPeriod && ExaminedDateFrom != null
                || ExamSearchType == ExamSearchType.SentInPeriod && SentDateFrom != null)
            || ExamSearchType == ExamSearchType.ExamRestriction;
        #endregion

        #region overrides

        // quick fix: vzdy je nutne spat dalej, lebo tento VM nie je dirty
        public override bool IsModified => false;

        #region leaving
        /// <summary>
        /// Identifier reported to the base class; it is simply the class name.
        /// </summary>
        protected override string ViewModelId => nameof(ExamsSearchCriteriaViewModel);

        /// <summary>
        /// Result is set before the base call runs. Confirming stores the built request, and
        /// cancelling stores null.
        /// </summary>
        protected override System.Threading.Tasks.Task LeaveAsync(bool dialogResult)
        {
            if (dialogResult)
            {
                Result = GetCorrectResult();
            }
            else Result = null;
            return base.LeaveAsync(dialogResult);
        }

        /// <summary>
        /// Returns different types depending on mode: VyhladajMojeRestrikcieZaznamovVstup for
        /// ExamRestriction, otherwise a new VyhladajZaznamyOVysetreniachVstup, or null for modes
        /// the switch does not list. It dereferences Model and Model.Strankovanie, so both must be
        /// non-null.
        /// </summary>
        private object GetCorrectResult()
        {
            if (ExamSearchType == ExamSearchType.ExamRestriction)
            {
                // The restriction request reuses the patient, record id and exam types from Model,
                // stamps the current time, and restarts paging at index 1 while keeping the page
                // size.
                return new VyhladajMojeRestrikcieZaznamovVstup
                {
                    Pacient = Model.IdPrZs,
                    IdRestrikcnehoZaznamu = null,
                    IdZaznamuZVysetrenia = Model.IdZaznamuVysetrenia,
                    TypyHladanychVysetreni = Model.TypyHladanychVysetreni,
                    DatumRestrikcie = DateTime.Now,
                    Strankovanie = new Strankovanie { Index = 1, VelkostStranky = Model.Strankovanie.VelkostStranky }
                };
            }
            else
            {
                var examSeachCriteria = GetExamSeachCriteriaCommons();
                switch (ExamSearchType)
                {
                    case ExamSearchType.CurrentExam:
                        // Sensitivity here ignores the ShallReturnSensitiveInfo checkbox. It is
                        // very sensitive only when the signed-in professional's specialization
                        // equals an entry in GlobalConstants.SensitiveSpecializations, and
                        // standard otherwise.
                        examSeachCriteria.Citlivost = GlobalConstants.SensitiveSpecializations.Any(specialisation => specialisation.Equals(Service.Client.HealthProfessionalInformations.HealthProfessionalSpecialization))
                            ? Citlivost.VelmiCitliveUdaje
                            : Citlivost.StandardneUdaje;
                        examSeachCriteria.IdZaznamuVysetrenia = Model.IdZaznamuVysetrenia;
                        // A single-record lookup always asks for the full record, whatever the
                        // checkbox says.
                        examSeachCriteria.VratitKompletnyZaznam = true;
                        break;
                    case ExamSearchType.ExaminedInPeriod:
                    case ExamSearchType.SentInPeriod:
                        examSeachCriteria.Citlivost = Model.Citlivost;
                        // Only the date pair for the chosen period mode is copied; the other pair
                        // stays unset in the request even if Model holds values for it.
                        if (ExamSearchType == ExamSearchType.ExaminedInPeriod)
                        {
                            examSeachCriteria.DatumVysetreniaDo = Model.DatumVysetreniaDo;
                            examSeachCriteria.DatumVysetreniaOd = Model.DatumVysetreniaOd;
                        }
                        else
                        {
                            examSeachCriteria.DatumDo = Model.DatumDo;
                            examSeachCriteria.DatumOd = Model.DatumOd;
                        }
                        examSeachCriteria.LenVlastneZaznamy = Model.LenVlastneZaznamy;
                        examSeachCriteria.NazovVysetrenia = Model.NazovVysetrenia;
                        examSeachCriteria.OdborneZameranieVysetrujucehoOupzs = Model.OdborneZameranieVysetrujucehoOupzs;
                        examSeachCriteria.Triedenie = Model.Triedenie;
                        examSeachCriteria.TypyHladanychVysetreni = Model.TypyHladanychVysetreni;
                        examSeachCriteria.VratitKompletnyZaznam = Model.VratitKompletnyZaznam;
                        examSeachCriteria.VratitPopisMedikacnychZaznamov = Model.VratitPopisMedikacnychZaznamov;
                        examSeachCriteria.VysetrujuciOupzs = Model.VysetrujuciOupzs;
                        examSeachCriteria.VysetrujuciPzs = Model.VysetrujuciPzs;
                        examSeachCriteria.ZdravotnickaOdbornostVysetrujucehoLekara = Model.ZdravotnickaOdbornostVysetrujucehoLekara;
                        break;
                    case ExamSearchType.ExchangeDoc:
                        // An exchange-document search carries only sensitivity, the document id
                        // and the answer type on top of the common fields.
                        examSeachCriteria.Citlivost = Model.Citlivost;
                        examSeachCriteria.IdVymennehoListku = Model.IdVymennehoListku;
                        examSeachCriteria.TypOdpovedeOdporucanehoVysetrenia = Model.TypOdpovedeOdporucanehoVysetrenia;
                        break;
                    default:
                        examSeachCriteria = null;
                        break;
                }
                return examSeachCriteria;
            }
        }

        /// <summary>
        /// Common part of every non-restriction request: patient, sorting, and a new paging object
        /// starting at index 1 with Model's page size.
        /// </summary>
        private VyhladajZaznamyOVysetreniachVstup GetExamSeachCriteriaCommons()
        {
            return new VyhladajZaznamyOVysetreniachVstup
            {
                IdPrZs = Model.IdPrZs,
                Strankovanie = new Strankovanie { Index = 1, VelkostStranky = Model.Strankovanie.VelkostStranky },
                Triedenie = Model.Triedenie
            };
        }
        #endregion

        #region pickers
        private void ChooseExaminingDoctorQualification()
        {
            var result = DialogService.ShowDialog(new JruzCodingSchemeListSectionViewModel(
                "1.3.158.00165387.100.10.34", "Zdravotnícke odbornosti", null, AdditionalVisibleFields.Abbreviation, SearchOptions.IgnoreCase | SearchOptions.IgnoreDiacritics, null));
            if (result is JruzCodingSchemeEntry selectedResult)
                ExaminingDoctorQualification = selectedResult;
        }

        private void ChooseExaminingOupzs()
        {
            var result = DialogService.ShowDialog(new JruzCodingSchemeListSectionViewModel(
                "1.3.158.00165387.100.40.70", "Odborné útvary poskytovateľov ZS", null, AdditionalVisibleFields.Abbreviation, SearchOptions.IgnoreCase | SearchOptions.IgnoreDiacritics, null));
            if (result is JruzCodingSchemeEntry selectedResult)
                ExaminingOupzsJcse = selectedResult;
        }

        private void ChooseExaminingOupzsQualification()
        {
            var result = DialogService.ShowDialog(new JruzCodingSchemeListSectionViewModel(
                "1.3.158.00165387.100.10.39", "Odborné zamerania", null, AdditionalVisibleFields.Abbreviation, SearchOptions.IgnoreCase | SearchOptions.IgnoreDiacritics, null));
            if (result is JruzCodingSchemeEntry selectedResult)
                ExaminingOupzsQualification = selectedResult;
        }

        private void ChooseExaminingPzs()
        {
            var result = DialogService.ShowDialog(new JruzCodingSchemeListSectionViewModel(
                "1.3.158.00165387.100.40.80", "Poskytovatelia ZS", null, AdditionalVisibleFields.Abbreviation, SearchOptions.IgnoreCase | SearchOptions.IgnoreDiacritics, null));
            if (result is JruzCodingSchemeEntry selectedResult)
                ExaminingPzsJcse = selectedResult;
        }
        #endregion

        #region copy
        /// <summary>
        /// Shallow copy of each listed property; it does nothing if either side is null. The Jcse
        /// caches resync from the copied entities on their next read.
        /// </summary>
        protected override void Copy(VyhladajZaznamyOVysetreniachVstup source, VyhladajZaznamyOVysetreniachVstup target)
        {
            if (source == null || target == null)
                return;
            target.Citlivost = source.Citlivost;
            target.DatumDo = source.DatumDo;
            target.DatumOd = source.DatumOd;
            target.DatumVysetreniaDo = source.DatumVysetreniaDo;
            target.DatumVysetreniaOd = source.DatumVysetreniaOd;
            target.IdVymennehoListku = source.IdVymennehoListku;
            target.IdZaznamuVysetrenia = source.IdZaznamuVysetrenia;
            target.LenVlastneZaznamy = source.LenVlastneZaznamy;
            target.NazovVysetrenia = source.NazovVysetrenia;
            target.OdborneZameranieVysetrujucehoOupzs = source.OdborneZameranieVysetrujucehoOupzs;
            target.IdPrZs = source.IdPrZs;
            target.Strankovanie = source.Strankovanie;
            target.Triedenie = source.Triedenie;
            target.TypOdpovedeOdporucanehoVysetrenia = source.TypOdpovedeOdporucanehoVysetrenia;
            target.TypyHladanychVysetreni = source.TypyHladanychVysetreni;
            target.VratitKompletnyZaznam = source.VratitKompletnyZaznam;
            target.VratitPopisMedikacnychZaznamov = source.VratitPopisMedikacnychZaznamov;
            target.VysetrujuciOupzs = source.VysetrujuciOupzs;
            target.VysetrujuciPzs = source.VysetrujuciPzs;
            target.ZdravotnickaOdbornostVysetrujucehoLekara = source.ZdravotnickaOdbornostVysetrujucehoLekara;
        }

        /// <summary>
        /// A null source gives an empty new instance rather than null, because Copy returns early.
        /// </summary>
        protected override VyhladajZaznamyOVysetreniachVstup GetClone(VyhladajZaznamyOVysetreniachVstup source)
        {
            VyhladajZaznamyOVysetreniachVstup clone = new VyhladajZaznamyOVysetreniachVstup();
            Copy(source, clone);
            return clone;
        }
        #endregion
        #endregion overrides

        #region IDataErrorInfo
        /// <summary>
        /// A whole-object error is never reported; all messages come from the per-property indexer.
        /// </summary>
        string IDataErrorInfo.Error => string.Empty;

        /// <summary>
        /// Current messages keyed by property name; HasErrors is kept equal to "this dictionary is
        /// not empty".
        /// </summary>
        private IDictionary<string, string> Errors { get; set; } = new Dictionary<string, string>();

        public bool HasErrors
        {
            get { return PropertyHelper.Get(Errors.Count != 0); }
            set { PropertyHelper.Set(value); }
        }

        /// <summary>
        /// Each call first drops any earlier message for the column, then recomputes it. That
        /// removal keeps AddError's Dictionary.Add from throwing on a duplicate key. Properties not
        /// listed in the switch, and modes where a rule does not apply, return an empty string with
        /// no message stored.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                if (Errors.ContainsKey(columnName))
                    RemoveError(columnName);

                string columnCaption;
                string errors = string.Empty;
                switch (columnName)
                {
                    case nameof(IsAnyExamTypeToSearch):
                        if (ExamSearchType != ExamSearchType.ExaminedInPeriod && ExamSearchType != ExamSearchType.SentInPeriod)
                            return string.Empty;
                        errors = IsAnyExamTypeToSearch == true ? string.Empty : "Musí byť zaškrtnutý aspoň jeden typ vyšetrenia.";
                        break;
                    case nameof(ExaminedDateFrom):
                        columnCaption = "Dátum vyšetrenia od";
                        if (ExamSearchType != ExamSearchType.ExaminedInPeriod)
                            return string.Empty;
                        // The lifted > operator yields false when ExaminedDateTo is null, so a
                        // missing upper bound alone is accepted. A null "from" date, a "from" date
                        // later than the "to" date, or a "from" date in the future produces the
                        // message.
                        if (ExaminedDateFrom == null || ExaminedDateFrom > ExaminedDateTo || ExaminedDateFrom > DateTime.Now)
                            errors = $"Parameter '{columnCaption}' je povinný.\nMusí byť menší ako 'Dátum vyšetrenia do' alebo ako dnešný dátum.";
                        break;
                    case nameof(SentDateFrom):
                        columnCaption = "Dátum odoslania od";
                        if (ExamSearchType != ExamSearchType.SentInPeriod)
                            return string.Empty;
                        if (SentDateFrom == null || SentDateFrom > SentDateTo || SentDateFrom > DateTime.Now)
                            errors = $"Parameter '{columnCaption}' je povinný.\nMusí byť menší ako 'Dátum odoslania do' alebo ako dnešný dátum.";
                        break;
                    case nameof(ExchangeDocExtId):
                        columnCaption = "Ext ID výmenného lístka";
                        if (ExamSearchType != ExamSearchType.ExchangeDoc)
                            return string.Empty;
                        // Mirrors CanExecuteSaveCommand: a blank id with the default answer type
                        // is valid.
                        if (string.IsNullOrWhiteSpace(ExchangeDocExtId) && ExchangeDocAnswerType == default)
                            return string.Empty;
                        // The three helper results are joined with line breaks; the Trim below
                        // strips breaks left at the ends when the first or last helper returns
                        // nothing.
                        errors = ViewModelHelper.CheckTextBoxIsEmpty(ExchangeDocExtId, columnCaption);
                        errors += $"\n{ViewModelHelper.CheckTextBoxOnlyDigits(ExchangeDocExtId, columnCaption)}";
                        // The 6 passed here matches the minimum length that CanExecuteSaveCommand
                        // requires for ExchangeDocExtId.
                        errors += $"\n{ViewModelHelper.CheckTextBoxLength(ExchangeDocExtId, columnCaption, 21, 6)}";
                        break;
                    default:
                        break;
                }
                // A text that is empty after trimming is returned without being stored, so
                // HasErrors stays false for that column.
                errors = errors.Trim();
                if (!string.IsNullOrWhiteSpace(errors))
                    AddError(columnName, errors);

                return errors;
            }
        }

        /// <summary>
        /// Every change to Errors is followed by recomputing HasErrors, which keeps the two in step
        /// for bindings.
        /// </summary>
        private void RemoveError(string columnName)
        {
            Errors.Remove(columnName);
            HasErrors = Errors.Count != 0;
        }

        private void AddError(string columnName, string result)
        {
            Errors.Add(columnName, result);
            HasErrors = Errors.Count != 0;
        }
        #endregion
    }
}
