/*
 * Editable CSLA business object for one birth-grant record keyed by ExamId. Its factory methods go
 * through the data portal, whose Create and Fetch handlers load a BirthGrantDto from
 * IBirthGrantDal into the properties and then run the rules once. Insert and Update write ToDto
 * back through the same DAL. Rules tie the fields together: IsEditableRule derives Editable from
 * ExamExtIdValue and the two EHealth states, and the required-field rules enforce DatumPorodu and
 * PoradiePorodu only while Editable is true. SaveAsync overrides the CSLA save so that invalid
 * objects can still be saved while ShallSaveInvalid is set, which the constructor does by default.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using Csla;
using NLog;
using SelroLor.CslaNet.Dal;
using SelroLor.EHealth.Bl.Common.Rules;
using SelroLor.EHealth.Dal;
using SelroLor.EHealth.Dal.BirthGrant;

namespace SelroLor.EHealth.Bl.BirthGrant
{
    [Serializable]
    public class BirthGrantEdit : BusinessBase<BirthGrantEdit>
    {
        #region Logging

        /// <summary>
        /// Initialized once per type through CreateLogger; it is null if creating the logger
        /// throws, so any use of it must allow for null.
        /// </summary>
        private static Logger Logger { get; set; } = CreateLogger();


        private static Logger CreateLogger()
        {
            try
            {
                return LogManager.GetCurrentClassLogger();
            }
            catch (Exception)
            {
                Debug.WriteLine("BirthGrantEdit.CreateLogger(): Chyba pri vytvarani loggera.");
                return null;
            }
        }

        #endregion // Logging

        /// <summary>
        /// Always sets the send state, but sets the record state only when one is passed; for
        /// example SetEHealthStates(Error) keeps the current record state, so this method cannot
        /// reset EHealthRecordState to null.
        /// </summary>
        public void SetEHealthStates(EHealthSendState sendState, EHealthRecordState? recordState = null)
        {
            EHealthSendState = sendState;
            if (recordState != null)
                EHealthRecordState = recordState.Value;
        }



        #region Business methods

        public static readonly PropertyInfo<int> ExamIdProperty = RegisterProperty<int>("ExamId");
        /// <summary>
        /// Set only inside this class: from the DTO on create or fetch, and from the DAL's DTO
        /// after an insert.
        /// </summary>
        public int ExamId
        {
            get { return GetProperty<int>(ExamIdProperty); }
            private set { SetProperty<int>(ExamIdProperty, value); }
        }


        public static readonly PropertyInfo<string> ExamExtIdValueProperty = RegisterProperty<string>("ExamExtIdValue");
        public string ExamExtIdValue
        {
            get { return GetProperty<string>(ExamExtIdValueProperty); }
            private set { SetProperty<string>(ExamExtIdValueProperty, value); }
        }


        public static readonly PropertyInfo<DateTime?> DatumPoroduProperty = RegisterProperty<DateTime?>("DatumPorodu", "Dátum pôrodu");
        public DateTime? DatumPorodu
        {
            get { return GetProperty<DateTime?>(DatumPoroduProperty); }
            set { SetProperty<DateTime?>(DatumPoroduProperty, value); }
        }

        public static readonly PropertyInfo<int?> PoradiePoroduProperty = RegisterProperty<int?>("PoradiePorodu", "Poradie pôrodu");
        public int? PoradiePorodu
        {
            get { return GetProperty<int?>(PoradiePoroduProperty); }
            set { SetProperty<int?>(PoradiePoroduProperty, value); }
        }


        public static readonly PropertyInfo<bool?> UkoncenieHospitalizacieBezSuhlasuPzsProperty = RegisterProperty<bool?>("UkoncenieHospitalizacieBezSuhlasuPzs", "Ukončenie hospitalizácie bez súhlasu PZS");
        public bool? UkoncenieHospitalizacieBezSuhlasuPzs
        {
            get { return GetProperty<bool?>(UkoncenieHospitalizacieBezSuhlasuPzsProperty); }
            set { SetProperty<bool?>(UkoncenieHospitalizacieBezSuhlasuPzsProperty, value); }
        }


        public static readonly PropertyInfo<bool?> AbsolvovaniePrehliadokProperty = RegisterProperty<bool?>("AbsolvovaniePrehliadok", "Absolvovanie prehliadok");
        public bool? AbsolvovaniePrehliadok
        {
            get { return GetProperty<bool?>(AbsolvovaniePrehliadokProperty); }
            set { SetProperty<bool?>(AbsolvovaniePrehliadokProperty, value); }
        }


        public static readonly PropertyInfo<EHealthSendState> EHealthSendStateProperty = RegisterProperty<EHealthSendState>("EHealthSendState");
        public EHealthSendState EHealthSendState
        {
            get { return GetProperty<EHealthSendState>(EHealthSendStateProperty); }
            set { SetProperty<EHealthSendState>(EHealthSendStateProperty, value); }
        }

        public static readonly PropertyInfo<EHealthRecordState?> EHealthRecordStateProperty = RegisterProperty<EHealthRecordState?>("EHealthRecordState");
        public EHealthRecordState? EHealthRecordState
        {
            get { return GetProperty<EHealthRecordState?>(EHealthRecordStateProperty); }
            set { SetProperty<EHealthRecordState?>(EHealthRecordStateProperty, value); }
        }

        public static readonly PropertyInfo<bool> CanSendToEHealthProperty = RegisterProperty<bool>(nameof(CanSendToEHealth));
        /// <summary>
        /// Computed on each read rather than stored: it needs no broken rules, a DatumPorodu and a
        /// positive PoradiePorodu, so a PoradiePorodu of 0 or null gives false even when IsValid is
        /// true.
        /// </summary>
        public bool CanSendToEHealth => IsValid && DatumPorodu != null && PoradiePorodu != null && PoradiePorodu > 0;

        public static readonly PropertyInfo<bool> EditableProperty = RegisterProperty<bool>("Editable");
        /// <summary>
        /// Written only as the out value of IsEditableRule, so it changes whenever ExamExtIdValue
        /// or either EHealth state changes and the rules run.
        /// </summary>
        public bool Editable
        {
            get => GetProperty<bool>(EditableProperty);
            private set => SetProperty<bool>(EditableProperty, value);
        }

        public static readonly PropertyInfo<DateTime?> TimeStampProperty = RegisterProperty<DateTime?>("TimeStamp");
        /// <summary>
        /// Hidden from designers and IntelliSense; FillFromDtoAsync does not fill it and ToDto does
        /// not write it.
        /// </summary>
        [System.ComponentModel.Browsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public DateTime? TimeStamp
        {
            get { return GetProperty<DateTime?>(TimeStampProperty); }
            set { SetProperty<DateTime?>(TimeStampProperty, value); }
        }

        public static readonly PropertyInfo<ItemSource> ItemSourceProperty = RegisterProperty<ItemSource>("ItemSource");
        public ItemSource ItemSource
        {
            get { return GetProperty(ItemSourceProperty); }
            // LoadProperty stores the value without running rules or marking the object dirty.
            private set { LoadProperty(ItemSourceProperty, value); }
        }

        /// <summary>
        /// Clears only the four data fields, through their public setters, so each assignment marks
        /// the object dirty and reruns that property's rules; ExamId, the states and ExamExtIdValue
        /// keep their values.
        /// </summary>
        public void ClearValues()
        {
            DatumPorodu = null;
            PoradiePorodu = null;
            UkoncenieHospitalizacieBezSuhlasuPzs = null;
            AbsolvovaniePrehliadok = null;
        }

        protected override void AddBusinessRules()
        {
            base.AddBusinessRules();


            // IsEditableRule is registered once per state property with the primary rotated, so a
            // change to any of ExamExtIdValue, EHealthRecordState or EHealthSendState reruns it
            // and refreshes Editable.
            BusinessRules.AddRule(new IsEditableRule(ExamExtIdValueProperty, EHealthRecordStateProperty, EHealthSendStateProperty));
            BusinessRules.AddRule(new IsEditableRule(EHealthRecordStateProperty, EHealthSendStateProperty, ExamExtIdValueProperty));
            BusinessRules.AddRule(new IsEditableRule(EHealthSendStateProperty, ExamExtIdValueProperty, EHealthRecordStateProperty));


            BusinessRules.AddRule(new DateEntry(DatumPoroduProperty));
            // Both required checks read Editable as an input and are skipped while it is false, so
            // a locked record with an empty DatumPorodu or PoradiePorodu gets no required error
            // from them.
            BusinessRules.AddRule(new RequiredObjectBirthGrant(PoradiePoroduProperty, EditableProperty));
            BusinessRules.AddRule(new RequiredDateTimeBirthGrant(DatumPoroduProperty, EditableProperty));
            BusinessRules.AddRule(new Csla.Rules.CommonRules.Required(ExamIdProperty));


            BusinessRules.AddRule(new DatumPoroduVBuducnosti(DatumPoroduProperty));
        }


        /// <summary>
        /// Format check for DatumPorodu that accepts empty input, any text DateTime.TryParse can
        /// read in the current culture, or a day-month-year string matching the pattern below.
        /// </summary>
        public class DateEntry : Csla.Rules.BusinessRule
        {
            public DateEntry(Csla.Core.IPropertyInfo primaryProperty) : base(primaryProperty)
            {
                this.InputProperties = new List<Csla.Core.IPropertyInfo> { primaryProperty };
            }
            protected override void Execute(Csla.Rules.IRuleContext context)
            {
                System.Diagnostics.Debug.WriteLine("DateEntry_" + this.PrimaryProperty.Name);
                // The value is turned into text with ToString, so for a DateTime? the tested
                // string is the current-culture form of the stored date.
                var value = context.InputPropertyValues[PrimaryProperty];
                string dateValue = value?.ToString();

                if (string.IsNullOrEmpty(dateValue))
                    return;

                if (DateTime.TryParse(dateValue, out _))
                    return;

                // Accepts day 01 to 31, month 01 to 12 and a year from 1900 to 2099, separated by
                // '-', space, '/' or '.', with no calendar check, so day 31 with month 02 still
                // matches.
                if (System.Text.RegularExpressions.Regex.IsMatch(dateValue, @"^(0[1-9]|[12][0-9]|3[01])[- \/.](0[1-9]|1[012])[- \/.](19|20)\d\d$"))
                    return;

                // Reached only when every accepted form failed; the error is attached to the
                // primary property.
                context.AddErrorResult("Nepovolené znaky");
            }
        }


        /// <summary>
        /// Decides Editable from the submission state. The record stays editable when there is no
        /// external exam id, when it is Valid, when it was Canceled after an Error, or when
        /// the send state is Unknown or Error.
        /// </summary>
        public class IsEditableRule : Csla.Rules.BusinessRule
        {
            public IsEditableRule(Csla.Core.IPropertyInfo primaryProperty, Csla.Core.IPropertyInfo firstProperty, Csla.Core.IPropertyInfo secondProperty)
                : base(primaryProperty)
            {
                // All three properties are inputs whatever the primary is, because Execute reads
                // each by its fixed PropertyInfo; Editable is declared affected so that
                // AddOutValue may write it.
                InputProperties = new List<Csla.Core.IPropertyInfo> { primaryProperty, firstProperty, secondProperty };
                AffectedProperties.Add(EditableProperty);
            }

            protected override void Execute(Csla.Rules.IRuleContext context)
            {
                System.Diagnostics.Debug.WriteLine("IsEditableRule_" + PrimaryProperty?.Name);
                string examValue = (string)context.InputPropertyValues[ExamExtIdValueProperty];
                var recordState = (EHealthRecordState?)context.InputPropertyValues[EHealthRecordStateProperty];
                var sendState = (EHealthSendState)context.InputPropertyValues[EHealthSendStateProperty];
                bool editable;

                // A null or empty ExamExtIdValue yields editable whatever the two states are.
                if (string.IsNullOrEmpty(examValue))
                    editable = true;
                else
                {
                    // && binds tighter than ||, so the Error condition applies only to
                    // Canceled and not to Valid.
                    if (recordState == SelroLor.EHealth.Dal.EHealthRecordState.Valid
                        || recordState == SelroLor.EHealth.Dal.EHealthRecordState.Canceled && sendState == EHealthSendState.Error)
                    {
                        editable = true;
                    }
                    else
                    {
                        // Reached when the record state is neither Valid nor Canceled with Error.
                        // For example, Invalidated with send state Unknown gives true, Invalidated
                        // with Error gives true, and Invalidated with any other send state gives
                        // false.
                        switch (sendState)
                        {
                            case EHealthSendState.Unknown:
                                editable = true;
                                break;
                            default:
                                editable = sendState == EHealthSendState.Error;
                                break;
                        }
                    }
                }

                // The out value is applied to Editable after the rule completes, and Editable in
                // turn gates the two required-field rules.
                context.AddOutValue(EditableProperty, editable);
            }
        }


        public class RequiredDateTimeBirthGrant : RequiredDateTime
        {
            /// <summary>
            /// Adds the Editable property as an extra input; Execute reads the fixed
            /// EditableProperty, so the property passed here must be that one.
            /// </summary>
            public RequiredDateTimeBirthGrant(Csla.Core.IPropertyInfo primaryProperty, Csla.Core.IPropertyInfo editableProperty) : base(primaryProperty)
            {
                InputProperties.Add(editableProperty);
            }

            protected override void Execute(Csla.Rules.IRuleContext context)
            {
                System.Diagnostics.Debug.WriteLine("RequiredDateTimeBirthGrant_" + PrimaryProperty.Name);
                // The base required check runs only when Editable is true; otherwise this rule
                // adds no result.
                if ((bool)context.InputPropertyValues[EditableProperty])
                    base.Execute(context);
            }
        }


        public class RequiredObjectBirthGrant : RequiredObject
        {
            public RequiredObjectBirthGrant(Csla.Core.IPropertyInfo primaryProperty, Csla.Core.IPropertyInfo editableProperty) : base(primaryProperty)
            {
                InputProperties.Add(editableProperty);
            }

            protected override void Execute(Csla.Rules.IRuleContext context)
            {
                System.Diagnostics.Debug.WriteLine("RequiredObjectBirthGrant_" + PrimaryProperty.Name);
                // Same Editable gate as RequiredDateTimeBirthGrant, placed around the base object
                // check, which is registered here for PoradiePorodu.
                if ((bool)context.InputPropertyValues[EditableProperty])
                    base.Execute(context);
            }
        }


        public class DatumPoroduVBuducnosti : Csla.Rules.BusinessRule
        {
            public DatumPoroduVBuducnosti(Csla.Core.IPropertyInfo primaryProperty) : base(primaryProperty)
            {
                InputProperties = new List<Csla.Core.IPropertyInfo> { primaryProperty };
            }

            protected override void Execute(Csla.Rules.IRuleContext context)
            {
                System.Diagnostics.Debug.WriteLine("DatumPoroduVBuducnosti_" + PrimaryProperty.Name);
                DateTime? value = (DateTime?)context.InputPropertyValues[DatumPoroduProperty];
                // Compares with midnight of the current day: today at 00:00 passes, today at 14:00
                // fails, and null compares false, so it adds no error.
                if (value > DateTime.Today)
                    context.AddErrorResult(DatumPoroduProperty, "Dátum pôrodu nesmie byť v budúcnosti.");
            }
        }


        /// <summary>
        /// Resets EHealthSendState to Unknown when the primary property changes, except when the
        /// send state is Error or Unknown and the record is Invalidated.
        /// </summary>
        public class SetNewEHealthSendStateStateRule : Csla.Rules.BusinessRule
        {
            public SetNewEHealthSendStateStateRule(Csla.Core.IPropertyInfo primaryProperty, Csla.Core.IPropertyInfo sendStateProperty, Csla.Core.IPropertyInfo recordStateProperty) : base(primaryProperty)
            {
                InputProperties = new List<Csla.Core.IPropertyInfo> { primaryProperty, sendStateProperty, recordStateProperty };
                AffectedProperties.Add(sendStateProperty);
            }

            protected override void Execute(Csla.Rules.IRuleContext context)
            {
                System.Diagnostics.Debug.WriteLine("SetNewEHealthSendStateStateRule_" + PrimaryProperty.Name);
                // Skipped when the rule runs only because another rule listed its primary as
                // affected.
                if (context.ExecuteContext.HasFlag(Csla.Rules.RuleContextModes.AsAffectedPoperty))
                    return;

                var sendState = (EHealthSendState)context.InputPropertyValues[EHealthSendStateProperty];
                var recordState = (EHealthRecordState?)context.InputPropertyValues[EHealthRecordStateProperty];


                bool bolStates = sendState == EHealthSendState.Error || sendState == EHealthSendState.Unknown;

                // Acts only on a direct property change. Trace: Error with Invalidated keeps
                // Error, Error with Valid becomes Unknown, and any send state other than Error or
                // Unknown becomes Unknown whatever the record state.
                if (context.ExecuteContext.HasFlag(Csla.Rules.RuleContextModes.PropertyChanged)
                    && (!bolStates || recordState != SelroLor.EHealth.Dal.EHealthRecordState.Invalidated))
                    context.AddOutValue(EHealthSendStateProperty, EHealthSendState.Unknown);
            }
        }


        #endregion // Common rules


        #region Authorization Rules

        public static void AddObjectAuthorizationRules()
        {
        }

        #endregion // Authorization Rules

        #region Object factory methods

        /// <summary>
        /// Routes through the data portal to the private [Create] CreateAsync, which receives
        /// examId and an injected IBirthGrantDal.
        /// </summary>
        public static async Task<BirthGrantEdit> CreateNewForExamIdAsync(int examId)
        {
            return await DataPortal.CreateAsync<BirthGrantEdit>(examId);
        }

        public static async Task<BirthGrantEdit> GetExistingAsync(int examId)
        {
            // Runs the [Fetch] overload that takes an int, which throws DataNotFoundException when
            // the DAL returns nothing.
            return await DataPortal.FetchAsync<BirthGrantEdit>(examId);
        }

        public static async Task<BirthGrantEdit> GetExistingAsync(BirthGrantDto dtoItem)
        {
            // The argument type selects FetchFromDtoAsync, which loads from the given DTO without
            // a DAL read.
            return await DataPortal.FetchAsync<BirthGrantEdit>(dtoItem);
        }


        public BirthGrantEdit()
        {
            // Makes SaveAsync accept objects with broken rules by default; set it to false to get
            // the ValidationException instead.
            ShallSaveInvalid = true;
        }


        [Create]
        private async Task CreateAsync(int examId, [Inject] IBirthGrantDal dal)
        {
            BirthGrantDto dto = await dal.CreateNewForExamIdAsync(examId);

            // A null DTO leaves the new object with default values and skips the rule check below.
            if (dto == null)
                return;

            await FillFromDtoAsync(dto, ItemSource.New);

            // Rules run once after the bypassed fill, and PropertyChanged is raised for each
            // returned property name so that bindings pick up values such as Editable.
            var affectedProperties = await BusinessRules.CheckRulesAsync();
            foreach (string p in affectedProperties)
                OnPropertyChanged(p);
        }


        [Fetch]
        private async Task FetchAsync(int examId, [Inject] IBirthGrantDal dal)
        {
            BirthGrantDto dto = await dal.FetchAsync(examId)
                ?? throw new DataNotFoundException($"Potvrdenie pre príspevok pri narodení pre vyšetrenie s ID = {examId} nenájdené.");
            await FetchFromDtoAsync(dto);
        }


        [Fetch]
        private async Task FetchFromDtoAsync(BirthGrantDto dto)
        {
            await FillFromDtoAsync(dto, ItemSource.Database);

            // An ExamId of 0 from the DTO marks the object as new before the rules run.
            if (ExamId == 0)
                MarkNew();
            await BusinessRules.CheckRulesAsync();
        }


        private async Task FillFromDtoAsync(BirthGrantDto dto, ItemSource itemSource)
        {
            // BypassPropertyChecks lets the private setters run without per-property rules or
            // authorization; the caller checks the rules once afterwards.
            using (BypassPropertyChecks)
            {
                ItemSource = itemSource;

                ExamId = dto.ExamId;
                DatumPorodu = dto.DatumPorodu;
                PoradiePorodu = dto.PoradiePorodu;
                UkoncenieHospitalizacieBezSuhlasuPzs = dto.UkoncenieHospitalizacieBezSuhlasuPzs;
                AbsolvovaniePrehliadok = dto.AbsolvovaniePrehliadok;
                EHealthRecordState = dto.EHealthRecordState;
                EHealthSendState = dto.EHealthSendState;
                ExamExtIdValue = dto.ExamExtIdValue;
            }
            // Keeps the method awaitable although nothing in it is asynchronous.
            await Task.CompletedTask;
        }


        /// <summary>
        /// The DAL insert and the child updates after it run inside one TransactionScope.
        /// </summary>
        [Insert]
        [Transactional(TransactionalTypes.TransactionScope)]
        private async Task InsertAsync([Inject] IBirthGrantDal dal)
        {
            using (BypassPropertyChecks)
            {
                // ToDto carries no EHealth state and no ExamExtIdValue, so the DAL receives only
                // ExamId and the four data fields.
                var data = ToDto();

                await dal.InsertAsync(data);
                // Pouzije sa, ak je v tabulke ako Primary Key pouzita identita.
                ExamId = data.ExamId;
            }

            // Passes this object as the parameter for child updates, while UpdateAsync passes
            // ExamId instead.
            FieldManager.UpdateChildren(this);
        }


        [Update]
        [Transactional(TransactionalTypes.TransactionScope)]
        private async Task UpdateAsync([Inject] IBirthGrantDal dal)
        {
            using (BypassPropertyChecks)
            {
                var data = ToDto();

                await dal.UpdateAsync(data);
            }
            FieldManager.UpdateChildren(ExamId);
        }


        public BirthGrantDto ToDto()
        {
            return new BirthGrantDto()
            {
                AbsolvovaniePrehliadok = AbsolvovaniePrehliadok,
                DatumPorodu = DatumPorodu,
                ExamId = ExamId,
                PoradiePorodu = PoradiePorodu,
                UkoncenieHospitalizacieBezSuhlasuPzs = UkoncenieHospitalizacieBezSuhlasuPzs
            };
        }

        /// <summary>
        /// Indicates whether to save invalid items(ignore or save with warning otherwise).
        /// </summary>
        public bool ShallSaveInvalid { get; set; }

        protected override async Task<BirthGrantEdit> SaveAsync(bool forceUpdate, object userState, bool isSync)
        {
            // forceUpdate on a new object flips it to old so that the portal calls Update rather
            // than Insert. MarkOld clears the dirty flag, so MarkDirty(true) restores it without
            // raising events; otherwise the IsDirty check below would skip the save.
            if (forceUpdate && this.IsNew)
            {
                // Jednoduchy flag na forsnutie isNew
                this.MarkOld();
                MarkDirty(true);
            }
            BirthGrantEdit r = null;
            if (this.IsChild) throw new InvalidOperationException(Csla.Properties.Resources.NoSaveChildException);
            if (this.EditLevel > 0) throw new InvalidOperationException(Csla.Properties.Resources.NoSaveEditingException);

            // This is the only check that uses ShallSaveInvalid: an invalid object that is not
            // deleted is rejected only when ShallSaveInvalid is false.
            if (!this.IsValid && !this.ShallSaveInvalid && !this.IsDeleted)
                throw new Csla.Rules.ValidationException(Csla.Properties.Resources.NoSaveInvalidException);
            if (this.IsBusy) throw new InvalidOperationException(Csla.Properties.Resources.BusyObjectsMayNotBeSaved);
            if (this.IsDirty)
            {
                if (isSync)
                    r = DataPortal.Update<BirthGrantEdit>(this);
                else
                {
                    // With AutoCloneOnUpdate the portal works on a clone, so this instance is
                    // marked busy meanwhile, and in finally both it and the returned object are
                    // marked idle; r is still null there if the update throws.
                    if (ApplicationContext.AutoCloneOnUpdate)
                    {
                        this.MarkBusy();
                    }
                    try
                    {
                        r = await DataPortal.UpdateAsync<BirthGrantEdit>(this);
                    }
                    finally
                    {
                        if (ApplicationContext.AutoCloneOnUpdate)
                        {
                            r?.MarkIdle();
                            this.MarkIdle();
                        }
                    }
                }
            }
            else
                r = this;
            // Both paths reach this point: a clean object is returned itself without a portal
            // call, and Saved is raised with a null exception.
            this.OnSaved(r, null, userState);
            return r;
        }
        #endregion // Object factory methods
    }
}
