/*
 * Holds one exam restriction record as a CSLA editable business object, with its validity dates,
 * its own eHealth send and record states, and copies of the parent exam's external id and eHealth
 * states. The static factory methods go through the data portal to the private Create, Fetch,
 * Insert, Update and Delete handlers, and these move data between the object and
 * ExamRestrictionDto through IExamRestrictionDal. Fill methods copy data in with property checks
 * bypassed, and then every create or fetch path runs the business rules. The date rules check the
 * dates, fill in DateFrom, and reset the send state whenever a date is edited. The read-only flags
 * combine the object's own states with the exam's states to decide which send and save actions
 * apply.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Csla;
using Csla.Core;
using Csla.Rules;
using NLog;
using ServiceStack;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Dal;
using SelroLor.EHealth.Dal.ExamRestriction;

namespace SelroLor.EHealth.Bl.ExamRestriction
{
    [Serializable]
    public class ExamRestrictionEdit : BusinessBase<ExamRestrictionEdit>
    {
        /// <summary>
        /// Registered with a private backing field, so the value lives in _id and not in the field
        /// manager.
        /// </summary>
        public static readonly PropertyInfo<int> IdProperty = RegisterProperty<int>(nameof(Id), RelationshipTypes.PrivateField);

        public int Id
        {
            get => GetProperty(IdProperty, _id);
            set => SetProperty(IdProperty, ref _id, value);
        }
        private int _id = IdProperty.DefaultValue;


        /// <summary>
        /// Plain auto-property outside CSLA property management, so setting it runs no rules and
        /// does not mark the object dirty.
        /// </summary>
        public int ExamId { get; set; }

        
        #region Logger

        private static Logger Logger { get; set; } = CreateLogger();

        /// <summary>
        /// If the logger cannot be created, the error is written to debug output and null is
        /// returned, so Logger can be null.
        /// </summary>
        private static Logger CreateLogger()
        {
            try
            {
                return LogManager.GetCurrentClassLogger();
            }
            catch (Exception)
            {
                Debug.WriteLine($"{nameof(ExamRestrictionEdit)}.{nameof(CreateLogger)}(): Chyba pri vytvarani loggera.");
                return null;
            }
        }

        #endregion
        public static readonly PropertyInfo<EHealthSendState> EHealthSendStateProperty = RegisterProperty<EHealthSendState>(nameof(EHealthSendState));

        /// <summary>
        /// The record state is overwritten only when a value is passed, so passing null keeps the
        /// current record state and cannot clear it.
        /// </summary>
        public void SetEHealthStates(EHealthSendState sendState, EHealthRecordState? recordState = null)
        {
            EHealthSendState = sendState;
            if (recordState.HasValue)
                EHealthRecordState = recordState.Value;
        }
        
        public EHealthSendState EHealthSendState { get => GetProperty(EHealthSendStateProperty); set => SetProperty(EHealthSendStateProperty, value); }

        public static readonly PropertyInfo<EHealthRecordState?> EHealthRecordStateProperty = RegisterProperty<EHealthRecordState?>(nameof(EHealthRecordState));
        public EHealthRecordState? EHealthRecordState { get => GetProperty(EHealthRecordStateProperty); set => SetProperty(EHealthRecordStateProperty, value); }

        public static readonly PropertyInfo<DateTime?> DateFromProperty = RegisterProperty<DateTime?>(nameof(DateFrom), "Platná od");
        public DateTime? DateFrom { get => GetProperty(DateFromProperty); set => SetProperty(DateFromProperty, value); }

        public static readonly PropertyInfo<DateTime?> DateToProperty = RegisterProperty<DateTime?>(nameof(DateTo), "Platná do");
        public DateTime? DateTo { get => GetProperty(DateToProperty); set => SetProperty(DateToProperty, value); }

        public static readonly PropertyInfo<DateTime?> TimeStampProperty = RegisterProperty<DateTime?>(nameof(TimeStamp));
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public DateTime? TimeStamp { get => GetProperty(TimeStampProperty); set => SetProperty(TimeStampProperty, value); }

        public static readonly PropertyInfo<string> ExtIdValueProperty = RegisterProperty<string>(nameof(ExtIdValue));
        public string ExtIdValue { get => GetProperty(ExtIdValueProperty); set => SetProperty(ExtIdValueProperty, value); }

        public static readonly PropertyInfo<string> ExamExtIdValueProperty = RegisterProperty<string>(nameof(ExamExtIdValue));
        /// <summary>
        /// The private setter uses LoadProperty, so only the fill methods set this value, and
        /// setting it runs no rules.
        /// </summary>
        public string ExamExtIdValue { get => GetProperty(ExamExtIdValueProperty); private set => LoadProperty(ExamExtIdValueProperty, value); }

        private string _patientJruzIdValue;
        /// <summary>
        /// Backed by a plain field and raising PropertyChanged by hand, so it has no dirty tracking
        /// and is not copied by ToDto.
        /// </summary>
        public string PatientJruzIdValue { get => _patientJruzIdValue; set { _patientJruzIdValue = value; OnPropertyChanged(nameof(PatientJruzIdValue));} }

        public static readonly PropertyInfo<EHealthSendState> ExamEHealthSendStateProperty = RegisterProperty<EHealthSendState>(nameof(ExamEHealthSendState));
        public EHealthSendState ExamEHealthSendState { get => GetProperty(ExamEHealthSendStateProperty); set => SetProperty(ExamEHealthSendStateProperty, value); }

        public static readonly PropertyInfo<EHealthRecordState?> ExamEHealthRecordStateProperty = RegisterProperty<EHealthRecordState?>(nameof(ExamEHealthRecordState));
        public EHealthRecordState? ExamEHealthRecordState { get => GetProperty(ExamEHealthRecordStateProperty); set => SetProperty(ExamEHealthRecordStateProperty, value); }

        public static readonly PropertyInfo<bool> CanSendToEHealthSeparatelyProperty = RegisterProperty<bool>(nameof(CanSendToEHealthSeparately));
        /// <summary>
        /// True only when the object is valid, the exam already has an external id, the exam was
        /// sent with state Ok and Valid record state, and this restriction itself is Unknown, Error
        /// or Expired. For example, an exam sent Ok and Valid with this restriction in Error gives
        /// true, while this restriction in Ok gives false.
        /// </summary>
        public bool CanSendToEHealthSeparately => IsValid && !ExamExtIdValue.IsNullOrEmpty() && ExamEHealthSendState == EHealthSendState.Ok && 
                                                  ExamEHealthRecordState == Dal.EHealthRecordState.Valid && 
                                                  (EHealthSendState == EHealthSendState.Unknown || EHealthSendState == EHealthSendState.Error ||
                                                   EHealthSendState == EHealthSendState.Expired);

        public static readonly PropertyInfo<bool> CanSendToEHealthWithExamProperty = RegisterProperty<bool>(nameof(CanSendToEHealthWithExam));
        /// <summary>
        /// Gives the opposite of the exam part of CanSendToEHealthSeparately, joined with IsValid.
        /// It is true when the exam lacks an external id, or was not sent with state Ok, or its
        /// record state is not Valid, because then the restriction has to travel with the exam.
        /// </summary>
        public bool CanSendToEHealthWithExam => IsValid && (!(!ExamExtIdValue.IsNullOrEmpty() && ExamEHealthSendState == EHealthSendState.Ok) || ExamEHealthRecordState != Dal.EHealthRecordState.Valid);


        public static readonly PropertyInfo<bool> IsEHealthSendVisibleProperty = RegisterProperty<bool>(nameof(IsEHealthSendVisible));
        /// <summary>
        /// Uses the same exam conditions as CanSendToEHealthSeparately, but without IsValid and
        /// without this restriction's own send state.
        /// </summary>
        public bool IsEHealthSendVisible => (!ExamExtIdValue.IsNullOrEmpty() && ExamEHealthSendState == EHealthSendState.Ok && ExamEHealthRecordState == Dal.EHealthRecordState.Valid); 

        public static readonly PropertyInfo<bool> IsSaveVisibleProperty = RegisterProperty<bool>(nameof(IsSaveVisible));
        public bool IsSaveVisible => true;

        public static readonly PropertyInfo<bool> EditableProperty = RegisterProperty<bool>(nameof(Editable));
        /// <summary>
        /// While a send is Sending (an undecided send too) the result is not yet known, so the record is
        /// locked against edits.
        /// </summary>
        public bool Editable => EHealthSendState != EHealthSendState.Sending;
        

        public static readonly PropertyInfo<bool> SentToEHealthProperty = RegisterProperty<bool>(nameof(SentToEHealth));
        /// <summary>
        /// Sending (an undecided send) counts as sent, but only once an external id has been assigned.
        /// </summary>
        public bool SentToEHealth => !ExtIdValue.IsNullOrEmpty() && 
                                     (EHealthSendState == EHealthSendState.Ok || EHealthSendState == EHealthSendState.Sending);

        public static readonly PropertyInfo<ItemSource> ItemSourceProperty = RegisterProperty<ItemSource>(nameof(ItemSource));
        public ItemSource ItemSource { get => GetProperty(ItemSourceProperty); private set => LoadProperty(ItemSourceProperty, value); }

        /// <summary>
        /// Marks the record as being sent with Valid record state and assigns a new external id.
        /// After this call Editable turns false, and SentToEHealth turns true once the id is
        /// non-empty.
        /// </summary>
        public void UpdateForEhSend()
        {
            SetEHealthStates(EHealthSendState.Sending, Dal.EHealthRecordState.Valid);
            ExtIdValue = JruzExtId.RestrikcnyZaznam().Value;
        }
        
        /// <summary>
        /// Both dates get the format check and the not-in-the-past check. Only DateFrom gets the
        /// order check and the fill-in rules. The send-state reset is registered for each date, so
        /// editing either date can move the send state back to Unknown.
        /// </summary>
        protected override void AddBusinessRules()
        {
            base.AddBusinessRules();

            BusinessRules.AddRule(new DateEntry(DateFromProperty));
            BusinessRules.AddRule(new DateEntry(DateToProperty));

            #region Ak su vyplnene DateFrom aj DateTo, musi platit DateFrom <= DateTo

            BusinessRules.AddRule(new DateFromLowerThanDateToRule(DateFromProperty, DateToProperty));
            #endregion
            #region DateFrom a DateTo nesmu byt v minulosti
            BusinessRules.AddRule(new DateMustBeGreaterThanOrEqualToTodayRule(DateFromProperty));
            BusinessRules.AddRule(new DateMustBeGreaterThanOrEqualToTodayRule(DateToProperty));
            #endregion
            BusinessRules.AddRule(new DateFromIsTodayRule(DateFromProperty));
            BusinessRules.AddRule(new DateFromIsEmptyRule(DateFromProperty));
            BusinessRules.AddRule(new SetNewEHealthSendStateStateRule(DateFromProperty, EHealthSendStateProperty, EHealthRecordStateProperty, CanSendToEHealthSeparatelyProperty));
            BusinessRules.AddRule(new SetNewEHealthSendStateStateRule(DateToProperty, EHealthSendStateProperty, EHealthRecordStateProperty, CanSendToEHealthSeparatelyProperty));

        }

        /// <summary>
        /// Accepts an empty value. Otherwise it accepts any string that DateTime.TryParse reads
        /// under the current culture, or one matching two-digit day 01–31, two-digit month 01–12
        /// and a year 19xx or 20xx, separated by dash, space, slash or dot. Anything else gets an
        /// error result on the property.
        /// </summary>
        public class DateEntry : BusinessRule
        {
            public DateEntry(IPropertyInfo primaryProperty) : base(primaryProperty)
            {
                InputProperties = new List<IPropertyInfo>() { primaryProperty };
            }
            
            protected override void Execute(IRuleContext context)
            {
                Debug.WriteLine("DateEntry_" + PrimaryProperty.Name);
                var val = context.InputPropertyValues[PrimaryProperty]?.ToString();
                if (string.IsNullOrEmpty(val))
                    return;
                if(DateTime.TryParse(val, out DateTime res))
                    return;
                if (Regex.IsMatch(val, @"^(0[1-9]|[12][0-9]|3[01])[- \/.](0[1-9]|1[012])[- \/.](19|20)\d\d$"))//dd/mm/yyyy
                    return;
                context.AddErrorResult("Nepovolené znaky");
            }
        }

        /// <summary>
        /// Lists the send and record states as inputs so that Execute can read them. It declares
        /// the send state and CanSendToEHealthSeparately as affected, so a changed date also raises
        /// notification for those two.
        /// </summary>
        public class SetNewEHealthSendStateStateRule : BusinessRule
        {
            public SetNewEHealthSendStateStateRule(IPropertyInfo primaryProperty, IPropertyInfo sendStateProperty, IPropertyInfo recordStateProperty, IPropertyInfo canSendToEHealthSeparatelyProperty) : base(primaryProperty)
            {
                InputProperties = new List<IPropertyInfo> { primaryProperty, sendStateProperty, recordStateProperty };
                AffectedProperties.Add(sendStateProperty);
                AffectedProperties.Add(canSendToEHealthSeparatelyProperty);
            }

            protected override void Execute(IRuleContext context)
            {
                Debug.WriteLine("SetNewEHealthSendStateStateRule_" + PrimaryProperty.Name);
                // When the rule runs only because another property affected this one, it does
                // nothing, so resetting the send state does not start the rule again.
                if (context.ExecuteContext.HasFlag(RuleContextModes.AsAffectedPoperty))
                    return;
                // Reads through the outer class's static properties, not the constructor
                // arguments, so the rule only works when it is given those same properties as
                // inputs.
                var sendState = (EHealthSendState)context.InputPropertyValues[EHealthSendStateProperty];
                var recordState = (EHealthRecordState?)context.InputPropertyValues[EHealthRecordStateProperty];
                var wasFailed = sendState == EHealthSendState.Error || sendState == EHealthSendState.Expired;
                // Only an edit made by the user (PropertyChanged mode) resets the state. A failed
                // send (Error or Expired) with a Valid record keeps its state so it stays
                // resendable. For example, Ok with Valid becomes Unknown after a date edit, while
                // Error with Valid stays Error.
                if (context.ExecuteContext.HasFlag(RuleContextModes.PropertyChanged) && (!wasFailed || recordState != Dal.EHealthRecordState.Valid))
                    context.AddOutValue(EHealthSendStateProperty, EHealthSendState.Unknown);
            }

        }

        /// <summary>
        /// Reads both dates through the outer class's static properties, and attaches any error to
        /// the primary property only.
        /// </summary>
        public class DateFromLowerThanDateToRule : BusinessRule
        {
            public DateFromLowerThanDateToRule(IPropertyInfo primaryProperty, IPropertyInfo inputProperty) : base(primaryProperty)
            {
                InputProperties = new List<IPropertyInfo> { primaryProperty, inputProperty };
            }

            protected override void Execute(IRuleContext context)
            {
                Debug.WriteLine("DateFromLowerThanDateToRule_" + PrimaryProperty.Name);
                var dateFrom = (DateTime?) context.InputPropertyValues[DateFromProperty];
                var dateTo = (DateTime?) context.InputPropertyValues[DateToProperty];
                // Only the date parts are compared, so two values on the same day with different
                // times pass. If either date is missing, the check is skipped.
                if (dateFrom.HasValue && dateTo.HasValue)
                    if (dateFrom.Value.Date > dateTo.Value.Date)
                        context.AddErrorResult(PrimaryProperty, "Dátum platnosti od nemôže byť neskôr ako dátum platnosti do.");
            }
        }

        public class DateMustBeGreaterThanOrEqualToTodayRule : BusinessRule
        {
            public DateMustBeGreaterThanOrEqualToTodayRule(IPropertyInfo primaryProperty) : base(primaryProperty)
            {
                InputProperties = new List<IPropertyInfo> { primaryProperty };
            }

            protected override void Execute(IRuleContext context)
            {
                Debug.WriteLine("DateMustBeGreaterThanOrEqualToTodayRule_" + PrimaryProperty.Name);
                var value = (DateTime?) context.InputPropertyValues[PrimaryProperty];
                // Comparing with DateTime.Today means today itself passes and only earlier days
                // fail. The time of day is ignored.
                if (value.HasValue && value.Value.Date < DateTime.Today)
                    context.AddErrorResult(PrimaryProperty, "Dátum nemôže byť v minulosti.");
            }
        }
        /// <summary>
        /// When DateFrom falls on today, its time part is replaced with the current time.
        /// LoadProperty writes the value directly instead of going through SetProperty.
        /// </summary>
        public class DateFromIsTodayRule : BusinessRule
        {
            public DateFromIsTodayRule(IPropertyInfo primaryProperty) : base(primaryProperty)
            {
                InputProperties = new List<IPropertyInfo> { primaryProperty };
            }

            protected override void Execute(IRuleContext context)
            {
                Debug.WriteLine("DateFromIsTodayRule_" + PrimaryProperty.Name);
                var value = (DateTime?) context.InputPropertyValues[PrimaryProperty];
                if (value.HasValue && value.Value.Date == DateTime.Today)
                {
                    var target = (ExamRestrictionEdit) context.Target;
                    target.LoadProperty(PrimaryProperty, DateTime.Now);
                }
            }
        }
        /// <summary>
        /// An empty DateFrom is replaced with the current date and time, and an information result
        /// is added instead of an error, so the object stays valid.
        /// </summary>
        public class DateFromIsEmptyRule : BusinessRule
        {
            public DateFromIsEmptyRule(IPropertyInfo primaryProperty) : base(primaryProperty)
            {
                InputProperties = new List<IPropertyInfo> { primaryProperty };
            }

            protected override void Execute(IRuleContext context)
            {
                Debug.WriteLine("DateFromIsEmptyRule_" + PrimaryProperty.Name);
                var value = (DateTime?) context.InputPropertyValues[PrimaryProperty];
                if (!value.HasValue)
                {
                    var target = (ExamRestrictionEdit) context.Target;
                    target.LoadProperty(PrimaryProperty, DateTime.Now);
                    context.AddInformationResult(PrimaryProperty, "Dátum bol automaticky nastavený na dnes.");
                }
            }
        }

        public static void AddObjectAuthorizationRules()
        {
        }

        #region Factory Methods

        /// <summary>
        /// Runs the parameterless CreateAsync locally, which sets DateFrom to now.
        /// </summary>
        public static async Task<ExamRestrictionEdit> CreateNewAsync()
        {
            return await DataPortal.CreateAsync<ExamRestrictionEdit>();
        }

        /// <summary>
        /// Reaches CreateAsync(int, EHealthClient, IExamRestrictionDal), which asks the DAL for a
        /// new DTO for the exam.
        /// </summary>
        public static async Task<ExamRestrictionEdit> CreateNewForExamAsync(int examId, EHealthClient client)
        {
            return await DataPortal.CreateAsync<ExamRestrictionEdit>(examId, client);
        }
        
        /// <summary>
        /// Reaches the display-based create. A display that carries a non-zero Id gives an object
        /// marked old, so saving it updates instead of inserting.
        /// </summary>
        public static async Task<ExamRestrictionEdit> CreateNewAsync(ExamRestrictionDisplay display, EHealthClient client)
        {
            return await DataPortal.CreateAsync<ExamRestrictionEdit>(display, client);
        }

        /// <summary>
        /// Reaches CreateAsync(ExamRestrictionDto, EHealthClient), which fills the object with
        /// ItemSource.New.
        /// </summary>
        public static async Task<ExamRestrictionEdit> CreateNewAsync(ExamRestrictionDto dto, [Inject] EHealthClient client)
        {
            return await DataPortal.CreateAsync<ExamRestrictionEdit>(dto, client);
        }

        public static async Task<ExamRestrictionEdit> GetExistingAsync(int id, EHealthClient client)
        {
            return await DataPortal.FetchAsync<ExamRestrictionEdit>(id, client);
        }

        /// <summary>
        /// Reaches the display-based fetch. A display with Id 0 gives an object marked new, so
        /// saving it inserts.
        /// </summary>
        public static async Task<ExamRestrictionEdit> GetExistingAsync(ExamRestrictionDisplay displayItem, EHealthClient client)
        {
            return await DataPortal.FetchAsync<ExamRestrictionEdit>(displayItem, client);
        }

        /// <summary>
        /// Passes no client, and the DTO fetch fills with ItemSource.Database.
        /// </summary>
        public static async Task<ExamRestrictionEdit> GetExistingAsync(ExamRestrictionDto dto)
        {
            return await DataPortal.FetchAsync<ExamRestrictionEdit>(dto);
        }

        public static async Task DeleteAsync(int id)
        {
            await DataPortal.DeleteAsync<ExamRestrictionEdit>(id);
        }

        /// <summary>
        /// Setting ShallSaveInvalid here means every instance starts out able to save while its
        /// rules fail.
        /// </summary>
        public ExamRestrictionEdit()
        {
            ShallSaveInvalid = true; //chceme aby UI aktualizoval aj ked sa neprejde validnymi podmienkam //#IBAZA-74(47.)
        }
        
        [Create, RunLocal]
        private async Task CreateAsync()
        {
            // Set through the normal setter, so the DateFrom rules run on this assignment as well
            // as in the full check below.
            DateFrom = DateTime.Now;

            await BusinessRules.CheckRulesAsync();
        }

        [Create, RunLocal]
        private async Task CreateAsync(ExamRestrictionDisplay displayItem, EHealthClient client, [Inject] IExamRestrictionDal dal)
        {
            // An Id taken from the display decides whether the object is treated as already
            // stored.
            await FillFromDisplay(displayItem, client);
            if (Id != 0)
                MarkOld();

            await BusinessRules.CheckRulesAsync();
        }

        [Create, RunLocal]
        private async Task CreateAsync(ExamRestrictionDto dto, EHealthClient client)
        {
            await FillFromDtoAsync(dto, client, ItemSource.New);
            if (Id != 0)
                MarkOld();

            await BusinessRules.CheckRulesAsync();
        }

        [Fetch]
        private async Task FetchAsync(ExamRestrictionDisplay displayItem, EHealthClient client, [Inject] IExamRestrictionDal dal)
        {
            await FillFromDisplay(displayItem, client);
            if (Id == 0)
                MarkNew();
            await BusinessRules.CheckRulesAsync();
        }

        /// <summary>
        /// Inside BypassPropertyChecks the setters run no rules, so the whole state is copied
        /// before the single rule check made by the caller. It reads display.ExamExtId.Value, so
        /// ExamExtId must not be null.
        /// </summary>
        private async Task FillFromDisplay(ExamRestrictionDisplay display, EHealthClient client)
        {
            using (BypassPropertyChecks)
            {
                ItemSource = display.ItemSource;
                EHealthSendState = display.EHealthSendState;
                ExamId = display.ExamId;
                ExamExtIdValue = display.ExamExtId.Value;
                ExtIdValue = display.ExtIdValue;
                Id = display.Id;
                TimeStamp = display.TimeStamp;
                EHealthRecordState = display.EHealthRecordState;
                DateFrom = display.DateFrom;
                DateTo = display.DateTo;
                ExamEHealthRecordState = display.ExamEHealthRecordState;
                ExamEHealthSendState = display.ExamEHealthSendState;
            }
        }

        [Create]
        private async Task CreateAsync(int examId, EHealthClient client, [Inject] IExamRestrictionDal dal)
        {
            // If the DAL returns null, the method returns early, leaving default values and
            // skipping the rule check.
            var dto = await dal.CreateNewForExamIdAsync(examId);
            if (dto == null)
                return;
            await FillFromDtoAsync(dto, client, ItemSource.New);
            using (BypassPropertyChecks)
            {
                // DateFrom is overwritten after the fill, so a new restriction always starts now,
                // whatever date the DTO had.
                DateFrom = DateTime.Now;
            }
            if(Id != 0)
                MarkOld();
            await BusinessRules.CheckRulesAsync();
        }
        
        

        [Fetch]
        private async Task FetchAsync(int id, EHealthClient client, [Inject] IExamRestrictionDal dal)
        {
            // A missing record leaves a default object without running the rules.
            var dto = await dal.FetchAsync(id);
            if (dto == null)
                return;
            await FetchFromDtoAsync(dto, client);
        }
        
        /// <summary>
        /// Looks the record up by its external id value instead of by Id. A null DTO is handled in
        /// the same way.
        /// </summary>
        [Fetch]
        private async Task FetchByExtIdAsync(string extId, EHealthClient client, [Inject] IExamRestrictionDal dal)
        {
            var dto = await dal.FetchByExtIdValueAsync(extId);
            if (dto == null)
                return;
            await FetchFromDtoAsync(dto, client);
        }

        [Fetch]
        private async Task FetchAsync(ExamRestrictionDto dto)
        {
            await FetchFromDtoAsync(dto, null);
        }

        /// <summary>
        /// Common path for the DTO fetches: fill marked as coming from the database, mark the
        /// object new when Id is 0, then run all rules.
        /// </summary>
        private async Task FetchFromDtoAsync(ExamRestrictionDto dto, EHealthClient client)
        {
            await FillFromDtoAsync(dto, client, ItemSource.Database);
            if (Id == 0)
                MarkNew();
            await BusinessRules.CheckRulesAsync();
        }

        /// <summary>
        /// Sets every managed field inside BypassPropertyChecks, including the exam-side values
        /// that ToDto does not write back. The awaited completed task only keeps the method
        /// asynchronous.
        /// </summary>
        private async Task FillFromDtoAsync(ExamRestrictionDto dto, EHealthClient client, ItemSource itemSource)
        {
                using (BypassPropertyChecks)
                {
                    ItemSource = itemSource;
                    EHealthRecordState = dto.EHealthRecordState;
                    EHealthSendState = dto.EHealthSendState;
                    ExamId = dto.ExamId;
                    ExamExtIdValue = dto.ExamExtIdValue;
                    ExamEHealthSendState = dto.ExamEHealthSendState;
                    ExamEHealthRecordState = dto.ExamEHealthRecordState;
                    ExtIdValue = dto.ExtIdValue;
                    Id = dto.Id;
                    TimeStamp = dto.TimeStamp;
                    DateFrom = dto.DateFrom;
                    DateTo = dto.DateTo;
                }

            await Task.CompletedTask;
        }

        /// <summary>
        /// Runs inside a TransactionScope. Id and TimeStamp are read back from the DTO after the
        /// insert, so the object takes on whatever values the DAL left on it.
        /// </summary>
        [Insert, Transactional(TransactionalTypes.TransactionScope)]
        private async Task InsertAsync([Inject] IExamRestrictionDal dal)
        {
            using (BypassPropertyChecks)
            {
                var item = ToDto();
                await dal.InsertAsync(item);
                Id = item.Id;
                TimeStamp = item.TimeStamp;
            }
            FieldManager.UpdateChildren(this);
        }

        /// <summary>
        /// Sends the current state as a DTO and copies back only TimeStamp, because the Id does not
        /// change on update.
        /// </summary>
        [Update, Transactional(TransactionalTypes.TransactionScope)]
        private async Task UpdateAsync([Inject] IExamRestrictionDal dal)
        {
            using (BypassPropertyChecks)
            {
                var item = ToDto();
                await dal.UpdateAsync(item);
                TimeStamp = item.TimeStamp;
            }
            FieldManager.UpdateChildren(ExamId);
        }

        /// <summary>
        /// Copies only the eight fields of the restriction itself. ItemSource, PatientJruzIdValue
        /// and the exam-side values are left out.
        /// </summary>
        public ExamRestrictionDto ToDto()
        {
            return new ExamRestrictionDto()
            {
                DateFrom = DateFrom,
                DateTo = DateTo,
                EHealthRecordState = EHealthRecordState,
                EHealthSendState = EHealthSendState,
                ExamId = ExamId,
                ExtIdValue = ExtIdValue,
                Id = Id,
                TimeStamp = TimeStamp
            };
        }
        /// <summary>
        /// Deletes by the object's current Id, through the same handler that the static DeleteAsync
        /// reaches.
        /// </summary>
        [DeleteSelf, Transactional(TransactionalTypes.TransactionScope)]
        private async Task DeleteSelfAsync([Inject] IExamRestrictionDal dal)
        {
            using (BypassPropertyChecks)
            {
                FieldManager.UpdateChildren(this);
                await this.DeleteAsync(Id, dal);
            }
        }


        [Delete, Transactional(TransactionalTypes.TransactionScope)]
        private async Task DeleteAsync(int id, [Inject] IExamRestrictionDal dal)
        {
            using (BypassPropertyChecks)
            {
                await dal.DeleteAsync(id);
            }
        }

        #endregion

        /// <summary>
        /// When true, SaveAsync skips the validity check, so an object with failing rules can still
        /// be saved.
        /// </summary>
        public bool ShallSaveInvalid { get; set; }//chceme aby UI aktualizoval aj ked sa neprejde validnymi podmienkam //#IBAZA-74(47.)
        
        /// <summary>
        /// Follows the usual CSLA save steps, except that the validity check can be skipped with
        /// ShallSaveInvalid. With forceUpdate, a new object is marked old and dirty first, so the
        /// data portal calls Update instead of Insert.
        /// </summary>
        protected override async Task<ExamRestrictionEdit> SaveAsync(bool forceUpdate, object userState, bool isSync)
        {
            if (forceUpdate && IsNew)
            {
                MarkOld();
                MarkDirty(true);
            }

            ExamRestrictionEdit result = null;
            if (IsChild)
                throw new InvalidOperationException(Csla.Properties.Resources.NoSaveChildException);
            // Saving is refused while an n-level edit is open, as well as for child objects.
            if (EditLevel > 0)
                throw new InvalidOperationException(Csla.Properties.Resources.NoSaveEditingException);
            // Deleted objects can be saved even when invalid, so a delete is never blocked by
            // failing rules.
            if (!IsValid && !ShallSaveInvalid && !IsDeleted) //chceme aby UI aktualizoval aj ked sa neprejde validnymi podmienkam #IBAZA-74(47.)
                throw new ValidationException(Csla.Properties.Resources.NoSaveInvalidException);
            if (IsBusy)
                throw new InvalidOperationException(Csla.Properties.Resources.BusyObjectsMayNotBeSaved);

            if (IsDirty)
            {
                // A synchronous save calls the blocking DataPortal.Update. Only the asynchronous
                // path marks the object busy.
                if (isSync)
                    result = DataPortal.Update(this);
                else
                {
                    // With AutoCloneOnUpdate the portal works on a clone, so this instance is
                    // marked busy to block changes while the update runs. Both the returned object
                    // and this one are set idle again in the finally block, even if the update
                    // throws.
                    if (ApplicationContext.AutoCloneOnUpdate)
                        MarkBusy();
                    try
                    {
                        result = await DataPortal.UpdateAsync(this);
                    }
                    finally
                    {
                        if (ApplicationContext.AutoCloneOnUpdate)
                        {
                            if (result != null)
                                result.MarkIdle();
                            MarkIdle();
                        }
                    }
                }
            }
            else
            {
                // A clean object is not sent to the data portal, and the same instance is
                // returned.
                result = this;
            }

            // Saved is raised whether or not an update took place.
            OnSaved(result, null, userState);
            return result;
        }
    }
}
