/*
 * Represents one allowed outing of a sick note as a CSLA child object: a date plus a from and a to
 * time, each time held both as a DateTime and as editable text. Rules keep each pair in step:
 * CopyDateTimeToString writes the DateTime out as "HH:mm" text, FormatTimeEntry parses typed text
 * back, and TimeFromTimeToRule requires the start to come before the end. Instances are created
 * with defaults from the parent, or loaded from a DTO, another instance or an API outing. They are
 * saved through the injected DAL under the parent's Id.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Csla;
using Csla.Core;
using Csla.Rules;
using Csla.Rules.CommonRules;

namespace SelroLor.EHealth.Bl.SickNote
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics;

    using SelroLor.EHealth.Bl.Common.Rules;
    using SelroLor.EHealth.Dal.SickNote;

    /// <summary>
    /// Sick note allowed leave edit
    /// </summary>
    [Serializable]
    public class SickNoteAllowedLeaveEdit : BusinessBase<SickNoteAllowedLeaveEdit>
    {
        #region Properties

        /// <summary>
        /// Id
        /// </summary>
        [Display(Name = "ID")]
        public int Id
        {
            get => GetProperty(IdProperty);
            private set => LoadProperty(IdProperty, value);
        }

        /// <summary>
        /// Id and SickNoteId have private setters that use LoadProperty, so they change only in the
        /// data methods below and never trigger rules.
        /// </summary>
        public static readonly PropertyInfo<int> IdProperty = RegisterProperty<int>(nameof(Id));

        /// <summary>
        /// SickNoteId
        /// </summary>
        [Display(Name = "eDPN ID")]
        public int SickNoteId
        {
            get => GetProperty(SickNoteIdProperty);
            private set => LoadProperty(SickNoteIdProperty, value);
        }

        public static readonly PropertyInfo<int> SickNoteIdProperty = RegisterProperty<int>(nameof(SickNoteId));

        /// <summary>
        /// Odo dňa
        /// </summary>
        [Display(Name = "Odo dňa")]
        public DateTime? DateFrom
        {
            get => GetProperty(DateFromProperty);
            set => SetProperty(DateFromProperty, value);
        }

        public static readonly PropertyInfo<DateTime?> DateFromProperty = RegisterProperty<DateTime?>(nameof(DateFrom));

        /// <summary>
        /// TimeFrom
        /// </summary>
        [Display(Name = "Od")]
        public DateTime TimeFrom
        {
            get => GetProperty(TimeFromProperty);
            set => SetProperty(TimeFromProperty, value);
        }

        public static readonly PropertyInfo<DateTime> TimeFromProperty = RegisterProperty<DateTime>(nameof(TimeFrom));

        /// <summary>
        /// TimeFromString
        /// </summary>
        [Display(Name = "Od")]
        public string TimeFromString
        {
            get => GetProperty(TimeFromStringProperty);
            set => SetProperty(TimeFromStringProperty, value);
        }

        public static readonly PropertyInfo<string> TimeFromStringProperty = RegisterProperty<string>(nameof(TimeFromString));

        /// <summary>
        /// TimeTo
        /// </summary>
        [Display(Name = "Do")]
        public DateTime TimeTo
        {
            get => GetProperty(TimeToProperty);
            set => SetProperty(TimeToProperty, value);
        }

        public static readonly PropertyInfo<DateTime> TimeToProperty = RegisterProperty<DateTime>(nameof(TimeTo));

        /// <summary>
        /// TimeToString
        /// </summary>
        [Display(Name = "Do")]
        public string TimeToString
        {
            get => GetProperty(TimeToStringProperty);
            set => SetProperty(TimeToStringProperty, value);
        }

        public static readonly PropertyInfo<string> TimeToStringProperty = RegisterProperty<string>(nameof(TimeToString));

        /// <summary>
        /// Hidden from designers and editor completion; it is loaded with the record and passed
        /// through on updates.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public DateTime TimeStamp
        {
            get => GetProperty(TimeStampProperty);
            private set => LoadProperty(TimeStampProperty, value);
        }

        public static readonly PropertyInfo<DateTime> TimeStampProperty =
            RegisterProperty<DateTime>(nameof(TimeStamp));

        #endregion Properties

        /// <summary>
        /// Turns this outing into an unsaved copy for a continuing sick note. The date keeps only
        /// its day part, so a value at 15:30 becomes 00:00 of the same day, and a null date stays
        /// null.
        /// </summary>
        public void TransformToContinued(DateTime? dateFrom)
        {
            DateFrom = dateFrom == null
                           ? new DateTime?()
                           : new DateTime?(dateFrom.Value.Date);

            Id = default;
            SickNoteId = default;

            // MarkNew makes the next save insert a fresh row instead of updating the row this
            // outing was read from.
            MarkNew();
        }

        #region Factory Methods

        /// <summary>
        /// Creates new sick note allowed leave.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <returns></returns>
        public static async Task<SickNoteAllowedLeaveEdit> CreateNewChildAsync(SickNoteEdit parent)
        {
            // The parent is passed so the create method can take its Id and the count of its
            // existing outings.
            return await DataPortal.CreateChildAsync<SickNoteAllowedLeaveEdit>(parent);
        }

        /// <summary>
        /// Gets existing sick note allowed leave.
        /// </summary>
        /// <param name="id">The Id.</param>
        /// <returns></returns>
        public static async Task<SickNoteAllowedLeaveEdit> GetExistingChildAsync(int id)
        {
            // Loads the stored outing through the fetch overload that takes an int id and an
            // injected DAL.
            return await DataPortal.FetchChildAsync<SickNoteAllowedLeaveEdit>(id);
        }

        #endregion

        public override string ToString()
        {
            // An outing that has not been saved yet shows as "0".
            return Id.ToString();
        }

        protected override void AddBusinessRules()
        {
            base.AddBusinessRules();

            // DateFrom must be present. The times are checked on their text forms, which are the
            // values the user edits.
            BusinessRules.AddRule(new RequiredDateTime(DateFromProperty));

            BusinessRules.AddRule(new RequiredDateTime(TimeFromStringProperty));
            BusinessRules.AddRule(new RequiredDateTime(TimeToStringProperty));

            // Each time has a rule in each direction. A change to the DateTime rewrites the text
            // as "HH:mm", and a change to the text is normalized and parsed back into the
            // DateTime.
            BusinessRules.AddRule(new CopyDateTimeToString(TimeFromProperty, TimeFromStringProperty, "HH:mm"));
            BusinessRules.AddRule(new FormatTimeEntry(TimeFromStringProperty, TimeFromProperty));

            BusinessRules.AddRule(new CopyDateTimeToString(TimeToProperty, TimeToStringProperty, "HH:mm"));
            BusinessRules.AddRule(new FormatTimeEntry(TimeToStringProperty, TimeToProperty));

            // Registered once for each time, so a start that is not before the end marks whichever
            // of the two fields the rule ran for.
            BusinessRules.AddRule(new TimeFromTimeToRule(TimeFromStringProperty, TimeToStringProperty));
            BusinessRules.AddRule(new TimeFromTimeToRule(TimeToStringProperty, TimeFromStringProperty));
        }

        #region Data Access

        [CreateChild]
        private void CreateChild(SickNoteAllowedLeaveEdit item)
        {
            // Copies every stored field from another instance with property checks bypassed, so no
            // rules run while fields are only partly copied.
            using (BypassPropertyChecks)
            {
                DateFrom = item.DateFrom;
                Id = item.Id;
                SickNoteId = item.SickNoteId;
                TimeFrom = item.TimeFrom;
                TimeStamp = item.TimeStamp;
                TimeTo = item.TimeTo;
            }

            // A created object starts as new. A copy of an instance that already has a database Id
            // is marked old, so saving it updates that row instead of inserting one.
            if (Id != 0)
            {
                MarkOld();
            }

            // Rules run once after the copy, so the time texts and the validation results reflect
            // the copied values.
            BusinessRules.CheckRules();
        }

        [CreateChild]
        private async Task CreateChildAsync(SickNoteEdit parent)
        {
            using (BypassPropertyChecks)
            {
                // New outings default to the current date and time, the parent's Id and a time
                // slot chosen by how many outings the parent already has.
                DateFrom = DateTime.Now;
                SickNoteId = parent.Id;
                // With no existing outings the slot is 10:00 to 12:00, with one it is 14:00 to
                // 16:00, and with two it is 10:00 to 12:00 again, alternating by parity.
                TimeFrom = GetDefaultTimeFrom(parent.AllowedLeaves.Count);
                TimeStamp = DateTime.Now;
                TimeTo = GetDefaultTimeTo(parent.AllowedLeaves.Count);
            }

            await BusinessRules.CheckRulesAsync();
        }

        /// <summary>
        /// Only the time of day matters here. The date part is 1 January of year 1, the same date
        /// FormatTimeEntry gives to parsed times.
        /// </summary>
        private static DateTime GetDefaultTimeFrom(int orderNumber)
        {
            return orderNumber % 2 == 0
                       ? new DateTime(1, 1, 1, 10, 0, 0)
                       : new DateTime(1, 1, 1, 14, 0, 0);
        }

        private static DateTime GetDefaultTimeTo(int orderNumber)
        {
            return orderNumber % 2 == 0
                       ? new DateTime(1, 1, 1, 12, 0, 0)
                       : new DateTime(1, 1, 1, 16, 0, 0);
        }

        [FetchChild]
        private async Task FetchChildAsync(int id, [Inject] ISickNoteAllowedLeaveDal dal)
        {
            // Reads the row and hands it to the DTO overload, so both paths share one field
            // mapping.
            var dto = await dal.FetchAsync(id);
            await FetchChildAsync(dto);
        }

        [FetchChild]
        private async Task FetchChildAsync(SickNoteAllowedLeaveDto dto)
        {
            using (BypassPropertyChecks)
            {
                DateFrom = dto.DateFrom;
                Id = dto.Id;
                SickNoteId = dto.SickNoteId;
                TimeFrom = dto.TimeFrom;
                TimeStamp = dto.TimeStamp;
                TimeTo = dto.TimeTo;
            }

            // A fetch normally leaves the object old; a DTO with Id 0 is made new so that saving
            // inserts it.
            if (Id == 0)
            {
                MarkNew();
            }

            BusinessRules.CheckRules();
            // The method finishes synchronously; awaiting the completed task only satisfies the
            // async signature.
            await Task.CompletedTask;
        }

        [FetchChild]
        private void FetchChild(SickNoteAllowedLeaveEdit item)
        {
            using (BypassPropertyChecks)
            {
                DateFrom = item.DateFrom;
                Id = item.Id;
                SickNoteId = item.SickNoteId;
                TimeFrom = item.TimeFrom;
                TimeStamp = item.TimeStamp;
                TimeTo = item.TimeTo;
            }

            // Same rule as the DTO fetch: Id 0 means the copy is saved as a new row.
            if (Id == 0)
            {
                MarkNew();
            }

            BusinessRules.CheckRules();
        }

        /// <summary>
        /// Builds an outing from an API outing, the reverse of the mapping in Extensions. The dto
        /// argument is the matching stored row, if there is one, and it decides whether saving
        /// updates or inserts.
        /// </summary>
        [FetchChild]
        private async Task FetchChildAsync(int sickNoteId, Api.PovolenaVychadzka ehItem, SickNoteAllowedLeaveDto dto)
        {
            using (BypassPropertyChecks)
            {
                DateFrom = ehItem.DatumOd;
                SickNoteId = sickNoteId;
                TimeFrom = ehItem.CasOd;
                TimeTo = ehItem.CasDo;

                // With a stored row, the Id and TimeStamp come from that row and the object is
                // old. Without one, the object is new and keeps Id 0.
                if (dto != null)
                {
                    Id = dto.Id;
                    TimeStamp = dto.TimeStamp;
                    MarkOld();
                }
                else
                {
                    MarkNew();
                }
            }

            BusinessRules.CheckRules();
            await Task.CompletedTask;
        }

        [InsertChild]
        private async Task InsertChildAsync(SickNoteEdit sickNote, [Inject] ISickNoteAllowedLeaveDal dal)
        {
            // The parent must already have its Id when its children are inserted, because that Id
            // is written as SickNoteId.
            await InsertChildAsync(sickNote.Id, dal);
        }

        [InsertChild]
        private async Task InsertChildAsync(int sickNoteId, [Inject] ISickNoteAllowedLeaveDal dal)
        {
            // SickNoteId is set before ToDto so that the new row points at its parent.
            SickNoteId = sickNoteId;
            using (BypassPropertyChecks)
            {
                var dto = ToDto();
                await dal.InsertAsync(dto);
                // The Id and TimeStamp left on the DTO after the insert are copied back, so later
                // saves of this object update that row.
                Id = dto.Id;
                TimeStamp = dto.TimeStamp;
            }
        }

        /// <summary>
        /// Maps the ids and the editable fields into a DTO; the insert path above uses it.
        /// </summary>
        public SickNoteAllowedLeaveDto ToDto()
        {
            return new SickNoteAllowedLeaveDto
            {
                DateFrom = DateFrom,
                Id = Id,
                SickNoteId = SickNoteId,
                TimeFrom = TimeFrom,
                TimeTo = TimeTo
            };
        }

        [UpdateChild]
        private async Task UpdateChildAsync(SickNoteEdit sickNote, [Inject] ISickNoteAllowedLeaveDal dal)
        {
            await UpdateChildAsync(sickNote.Id, dal);
        }

        [UpdateChild]
        private async Task UpdateChildAsync(int sickNoteId, [Inject] ISickNoteAllowedLeaveDal dal)
        {
            SickNoteId = sickNoteId;
            using (BypassPropertyChecks)
            {
                // The current row is read first and only the editable fields and the timestamp are
                // overwritten, so any other values in the row keep what was stored.
                var dto = await dal.FetchAsync(Id);
                dto.DateFrom = DateFrom;
                dto.SickNoteId = SickNoteId;
                dto.TimeFrom = TimeFrom;
                dto.TimeTo = TimeTo;
                dto.TimeStamp = TimeStamp;
                await dal.UpdateAsync(dto);
                // The timestamp left on the DTO after the update is kept for the next save.
                TimeStamp = dto.TimeStamp;
            }
        }

        [DeleteSelfChild]
        private async Task DeleteSelfChildAsync([Inject] ISickNoteAllowedLeaveDal dal)
        {
            using (BypassPropertyChecks)
            {
                // Removes the stored row that has this Id.
                await dal.DeleteAsync(Id);
            }
        }

        #endregion

        /// <summary>
        /// Checks an outing date against today and against the parent's expected end of incapacity,
        /// reading the parent through the target's Parent.
        /// </summary>
        public class DateFromRange : BusinessRule
        {
            /// <summary>
            /// Executes the business rule.
            /// </summary>
            /// <param name="context">The context object.</param>
            protected override void Execute(IRuleContext context)
            {
                var target = (SickNoteAllowedLeaveEdit)context.Target;
                var parent = (SickNoteEdit)target.Parent;

                var allowedLeaveDate = target.ReadProperty(DateFromProperty);
                var dpnEndDate = parent.TrvaniePraceneschopnostiDatumPredpokladanehoUkoncenia;

                // No date produces no error here. Only the day part is compared, so a time earlier
                // today still passes. A date before today fails; otherwise a day after the
                // expected end fails.
                if (allowedLeaveDate != null)
                {
                    if (allowedLeaveDate.Value.Date < DateTime.Today)
                    {
                        context.AddErrorResult("Dátum nesmie byť v minulosti.");
                    }
                    else if (allowedLeaveDate.Value.Date > dpnEndDate)
                    {
                        context.AddErrorResult("Dátum nesmie byť väčší ako predpokladané ukončenie DPN.");
                    }
                }
            }
        }

        /// <summary>
        /// Copies DateTime to String
        /// </summary>
        public class CopyDateTimeToString : BusinessRule
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="CopyDateTimeToString"/> class.
            /// </summary>
            /// <param name="primaryProperty">The primary property.</param>
            /// <param name="affectedProperty">The affected property.</param>
            /// <param name="formatString">Format string.</param>
            public CopyDateTimeToString(IPropertyInfo primaryProperty, IPropertyInfo affectedProperty, string formatString)
                : base(primaryProperty)
            {
                // The DateTime is the only input and the text property is added as the affected
                // one. CSLA keeps the primary property first in AffectedProperties, which is why
                // Execute writes to index 1.
                InputProperties = new List<IPropertyInfo> { primaryProperty };
                AffectedProperties.Add(affectedProperty);

                FormatString = formatString;

                // The format becomes part of the rule URI, so rules on the same property with
                // different formats get distinct URIs.
                RuleUri.AddQueryParameter("formatString", FormatString);
            }

            /// <summary>
            /// Gets the format string.
            /// </summary>
            /// <value>The format string.</value>
            public string FormatString { get; }

            /// <summary>
            /// Executes DateTime to String conversion
            /// </summary>
            /// <param name="context">The context object.</param>
            protected override void Execute(IRuleContext context)
            {
                Debug.WriteLine("CopyDateTimeToString_" + PrimaryProperty.Name);
                var time = (DateTime)context.InputPropertyValues[PrimaryProperty];
                // Skipped when the rule runs as a cascade of another rule's change, so text set by
                // FormatTimeEntry is not rewritten from the DateTime it just produced.
                if (!context.IsCascadeContext)
                {
                    // LoadProperty sets the text without running the rules on the text itself.
                    LoadProperty(context.Target, AffectedProperties[1], time.ToString(FormatString));
                }
            }
        }

        /// <summary>
        /// It formats entered time: e.g. 600 := 06:00, 0600 := 06:00
        /// </summary>
        public class FormatTimeEntry : BusinessRule
        {
            public FormatTimeEntry(IPropertyInfo primaryProperty, IPropertyInfo affectedProperty)
                : base(primaryProperty)
            {
                InputProperties = new List<IPropertyInfo> { primaryProperty };
                AffectedProperties.Add(affectedProperty);
            }

            protected override void Execute(IRuleContext context)
            {
                Debug.WriteLine("FormatTimeEntry_" + PrimaryProperty.Name);
                // Null when the property holds null; otherwise the text as typed.
                var primaryPropertyValue = context.InputPropertyValues[PrimaryProperty]?.ToString();

                var timeString = primaryPropertyValue;

                // Null or empty text is left alone with no error from this rule, while
                // whitespace-only text is cleared to an empty string.
                if (string.IsNullOrEmpty(timeString))
                {
                    return;
                }

                if (string.IsNullOrWhiteSpace(timeString))
                {
                    context.AddOutValue(String.Empty);
                    return;
                }
                
                // Entries made only of digits get a colon inserted: "600" becomes "06:00" and
                // "1430" becomes "14:30". Other lengths, and text that already contains a colon,
                // pass on unchanged.
                if (int.TryParse(timeString, out _))
                {
                    if (timeString.Length == 3)
                    {
                        timeString = $"0{timeString[0]}:{timeString[1]}{timeString[2]}";
                    }
                    else if (timeString.Length == 4)
                    {
                        timeString = $"{timeString[0]}{timeString[1]}:{timeString[2]}{timeString[3]}";
                    }
                }

                // If the result parses, the normalized text is written back only when it differs
                // from what was typed. Outside a cascade, the DateTime receives the parsed time on
                // 1 January of year 1, so "600" gives the text "06:00" and the time 06:00:00.
                if (DateTime.TryParse(timeString, out var time))
                {
                    if (primaryPropertyValue != timeString)
                    {
                        context.AddOutValue(timeString);
                    }

                    if (!context.IsCascadeContext)
                    {
                        // Index 1 is the added DateTime property, since index 0 is the primary
                        // text property.
                        context.AddOutValue(AffectedProperties[1], new DateTime(1, 1, 1, time.Hour, time.Minute, time.Second));
                    }
                }
                else
                {
                    // Text that still does not parse, such as "abc", fails with a format error and
                    // leaves the DateTime unchanged.
                    context.AddErrorResult("Nesprávny formát času.");
                }
            }
        }

        public class TimeFromTimeToRule : BusinessRule
        {
            public TimeFromTimeToRule(IPropertyInfo primaryProperty, IPropertyInfo inputProperty)
                : base(primaryProperty)
            {
                // Both time texts are inputs, so each instance sees the current values of both,
                // whichever one is primary.
                InputProperties = new List<IPropertyInfo> { primaryProperty, inputProperty };
            }

            protected override void Execute(IRuleContext context)
            {
                Debug.WriteLine("TimeFromTimeToRule_" + PrimaryProperty.Name);
                // The values are read through the fixed TimeFrom and TimeTo string properties, not
                // through the constructor arguments, so the rule fits only this class's pair.
                var timeFromString = (string)context.InputPropertyValues[TimeFromStringProperty];
                var timeToString = (string)context.InputPropertyValues[TimeToStringProperty];
                // The order is checked only when both texts parse; a missing or malformed time is
                // left to the other rules. Both parse to the same date, so only the time of day
                // decides: "14:00" to "12:30" fails, equal times fail too, and "10:00" to "12:00"
                // passes.
                if (DateTime.TryParse(timeFromString, out var timeFrom) && DateTime.TryParse(timeToString, out var timeTo))
                {
                    if (timeFrom >= timeTo)
                    {
                        context.AddErrorResult(PrimaryProperty, "'Čas od' musí byť menší ako 'Čas do'.");
                    }
                }
            }
        }
    }
}
