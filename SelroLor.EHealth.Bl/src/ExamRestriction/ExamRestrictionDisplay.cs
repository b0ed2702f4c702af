/*
 * Read-only view of one exam restriction record, filled either from a local database DTO or from
 * an eHealth API record merged with its matching local row. The API path maps the record state,
 * validity dates and external ids and resolves the performer's department and doctor through the
 * client's coding-scheme lookups. It then fetches the access log list as a child and looks up the
 * local row by the referenced exam's external id to copy the local Id, ExamId and TimeStamp. ToDto
 * maps the locally stored fields back into a DTO.
 */
using System;
using System.Threading.Tasks;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Bl.Common;
using SelroLor.EHealth.Dal;
using SelroLor.EHealth.Database;
using Csla;
using SelroLor.EHealth.Dal.ExamRestriction;

namespace SelroLor.EHealth.Bl.ExamRestriction
{
    [Serializable]
    public class ExamRestrictionDisplay : ReadOnlyBase<ExamRestrictionDisplay>
    {
        #region Properties

        public static readonly PropertyInfo<int> IdProperty = RegisterProperty<int>("Id");

        public int Id
        {
            get { return GetProperty(IdProperty); }
            private set { LoadProperty(IdProperty, value); }
        }


        /// <summary>
        /// Plain auto-property, not a registered CSLA property; the database fetch sets it, the API
        /// fetch sets it only when a local row is found, and ToDto copies it out.
        /// </summary>
        public int ExamId { get; set; }

        public static readonly PropertyInfo<string> ExtIdValueProperty = RegisterProperty<string>("ExtIdValue");

        public string ExtIdValue
        {
            get { return GetProperty(ExtIdValueProperty); }
            private set { LoadProperty(ExtIdValueProperty, value); }
        }

        /// <summary>
        /// External id of the exam record this restriction points to; its Value is the key used to
        /// find the local row.
        /// </summary>
        public static readonly PropertyInfo<JruzExtId> ExamExtIdProperty = RegisterProperty<JruzExtId>("ExamExtId");

        public JruzExtId ExamExtId
        {
            get { return GetProperty(ExamExtIdProperty); }
            private set { LoadProperty(ExamExtIdProperty, value); }
        }

        public static readonly PropertyInfo<DateTime?> DateFromProperty = RegisterProperty<DateTime?>("DateFrom", "Platná od");

        public DateTime? DateFrom
        {
            get { return GetProperty(DateFromProperty); }
            private set { LoadProperty(DateFromProperty, value); }
        }

        public static readonly PropertyInfo<DateTime?> DateToProperty = RegisterProperty<DateTime?>("DateTo", "Platná do");

        public DateTime? DateTo
        {
            get { return GetProperty(DateToProperty); }
            private set { LoadProperty(DateToProperty, value); }
        }

        /// <summary>
        /// True only when a local database row is linked: the database fetch sets Id from the DTO,
        /// and the API fetch sets it only when the lookup by exam external id finds a row, so a
        /// record known only to the API keeps Id 0 and reads false.
        /// </summary>
        public bool IsLocalRecord
        {
            get { return Id != 0; }
        }

        public static readonly PropertyInfo<EHealthSendState> EHealthSendStateProperty = RegisterProperty<EHealthSendState>("EHealthSendState");

        public EHealthSendState EHealthSendState
        {
            get { return GetProperty(EHealthSendStateProperty); }
            private set { LoadProperty(EHealthSendStateProperty, value); }
        }

        public static readonly PropertyInfo<EHealthRecordState?> EHealthRecordStateProperty = RegisterProperty<EHealthRecordState?>("EHealthRecordState");

        public EHealthRecordState? EHealthRecordState
        {
            get { return GetProperty(EHealthRecordStateProperty); }
            private set { LoadProperty(EHealthRecordStateProperty, value); }
        }

        /// <summary>
        /// Send and record state of the referenced exam, kept separately from the restriction's own
        /// states above.
        /// </summary>
        public static readonly PropertyInfo<EHealthSendState> ExamEHealthSendStateProperty = RegisterProperty<EHealthSendState>("ExamEHealthSendState");

        public EHealthSendState ExamEHealthSendState
        {
            get { return GetProperty(ExamEHealthSendStateProperty); }
            private set { LoadProperty(ExamEHealthSendStateProperty, value); }
        }

        public static readonly PropertyInfo<EHealthRecordState?> ExamEHealthRecordStateProperty = RegisterProperty<EHealthRecordState?>("ExamEHealthRecordState");

        public EHealthRecordState? ExamEHealthRecordState
        {
            get { return GetProperty(ExamEHealthRecordStateProperty); }
            private set { LoadProperty(ExamEHealthRecordStateProperty, value); }
        }

        public static readonly PropertyInfo<DateTime?> TimeStampProperty = RegisterProperty<DateTime?>("TimeStamp");

        public DateTime? TimeStamp
        {
            get { return GetProperty(TimeStampProperty); }
            private set { LoadProperty(TimeStampProperty, value); }
        }

        /// <summary>
        /// Records where the object's data came from; only the database fetch sets it, so an object
        /// fetched from the API keeps the default value.
        /// </summary>
        public static readonly PropertyInfo<ItemSource> ItemSourceProperty = RegisterProperty<ItemSource>("ItemSource");

        public ItemSource ItemSource
        {
            get { return GetProperty(ItemSourceProperty); }
            private set { LoadProperty(ItemSourceProperty, value); }
        }

        public static readonly PropertyInfo<ExamRestrictionAccessLogList> AccessLogsProperty = RegisterProperty<ExamRestrictionAccessLogList>("AccessLogs");

        public ExamRestrictionAccessLogList AccessLogs
        {
            get { return GetProperty(AccessLogsProperty); }
            private set { LoadProperty(AccessLogsProperty, value); }
        }

        

        /// <summary>
        /// Specializácia lekara
        /// </summary>
        public JruzCodingSchemeEntry? SpExaminerSpecialization { get; set; }

        /// <summary>
        /// Oddelenie vytvorenia elektronického zápisu
        /// </summary>
        public CodingSchemeConversion SpExaminerDepartment { get; set; }

        /// <summary>
        /// Lekár vytvorenia elektronického zápisu
        /// </summary>
        public CodingSchemeConversion SpExaminerDoctor { get; set; }
        #endregion

        /// <summary>
        /// Untyped loads of Id are not stored; every other property goes through the base loader.
        /// The typed LoadProperty of the setters does not come here.
        /// </summary>
        protected override void LoadProperty(Csla.Core.IPropertyInfo propertyInfo, object newValue)
        {
            if (propertyInfo.Name == ExamRestrictionDisplay.IdProperty.Name)
            {
            }
            else
            {
                base.LoadProperty(propertyInfo, newValue);
            }
        }

        public ExamRestrictionDisplay()
        {
            
        }

        /// <summary>
        /// Convert CSLA object to DTO
        /// </summary>
        /// <returns></returns>
        public ExamRestrictionDto ToDto()
        {
            // Only the locally stored fields are copied; access logs, the exam external id, exam
            // states, item source and performer data are not part of the DTO.
            return new ExamRestrictionDto
            {
                #region Members assign

                Id = Id,
                TimeStamp = TimeStamp,
                ExamId = this.ExamId,
                DateFrom = this.DateFrom,
                DateTo = this.DateTo,
                EHealthRecordState = this.EHealthRecordState,
                EHealthSendState = this.EHealthSendState,
                ExtIdValue = ExtIdValue

                #endregion
            };
        }

        /// <summary>
        /// Empty create: a new instance keeps its default values, with Id 0, so IsLocalRecord is
        /// false.
        /// </summary>
        [Create]
        void Create()
        {
        }

        #region Fetch
        
        /// <summary>
        /// Loads from a local row only and marks the source as database; the states come from the
        /// stored values, not from eHealth.
        /// </summary>
        [FetchChild]
        private async Task FetchChildAsync(ExamRestrictionDto dto)
        {
            ItemSource = ItemSource.Database;
            

            Id = dto.Id;
            TimeStamp = dto.TimeStamp;
            ExamId = dto.ExamId;
            DateFrom = dto.DateFrom;
            DateTo = dto.DateTo;
            EHealthRecordState = dto.EHealthRecordState;
            EHealthSendState = dto.EHealthSendState;
            ExtIdValue = dto.ExtIdValue;

            await Task.CompletedTask;
            
        }

        /// <summary>
        /// Entry point for an eHealth API record; the injected DAL is used only for the final
        /// lookup of the local row.
        /// </summary>
        [Fetch]
        private async Task FetchAsync(RestrikcnyZaznam ehApiItem, EHealthClient client, [Inject] IExamRestrictionDal dal)
        {
            // The record state comes from the API item through ToStavZaznamu, and a record read
            // back from eHealth counts as sent.
            EHealthRecordState = ehApiItem.StavZaznamu.ToStavZaznamu();
            EHealthSendState = EHealthSendState.Ok;

            // Ak v zázname chýba externý identifikátor existuje možnosť, že ETL proces neprebehol a položky vyšetrenia
            // majú nasataveny stav EXTERN_ID_EMPTY, ukáže sa chyba rovnako ako ak pri načítaní zoznamu vyšetrení
            ExamEHealthRecordState = Dal.EHealthRecordState.Draft;
            ExamEHealthSendState = EHealthSendState.Ok;

            // Reference zápisu, na ktorý odkazuje
            ExamExtId = ehApiItem.IdZaznamu;

            // Základné položky

            ExtIdValue = ehApiItem.Id.Value;

            // Validity window of the access policy; either end may be null, since both properties
            // are nullable.
            DateFrom = ehApiItem.CasPlatnostiPristupovejPolitiky.Od;
            DateTo = ehApiItem.CasPlatnostiPristupovejPolitiky.Do;

            // Department and doctor are resolved one after the other through the client, and each
            // gives null when the performer or its code is missing.
            SpExaminerDepartment = await ConvertPerformerDepartmentAsync(ehApiItem.Performer, client);
            SpExaminerDoctor = await ConvertPerformerHealthProfessionalAsync(ehApiItem.Performer, client);
            // Null-conditional: a missing performer leaves the specialization null.
            SpExaminerSpecialization = ehApiItem.Performer?.HealthProfessionalSpecialization;

            // Access logs are fetched as a child list from the API item's log entries, with the
            // same client passed on.
            AccessLogs = await DataPortal.FetchChildAsync<ExamRestrictionAccessLogList>(ehApiItem.LogyPristupov, client);

            string examExtId = ehApiItem.IdZaznamu.Value;

            // Matches the local row by the referenced exam's external id value, not by this
            // restriction's own id.
            ExamRestrictionDto dto = await dal.FetchByExamExtIdValueAsync(examExtId);

            // Without a local row, Id stays 0 and ExamId and TimeStamp keep their defaults, so the
            // object reads as not local.
            if (dto != null)
            {
                ExamId = dto.ExamId;
                Id = dto.Id;
                TimeStamp = dto.TimeStamp;
            }
        }

        /// <summary>
        /// Child variant for loading inside a parent list; it delegates to FetchAsync, so both
        /// paths map the API record the same way.
        /// </summary>
        [FetchChild]
        private async Task FetchChildAsync(RestrikcnyZaznam ehApiItem, EHealthClient client, [Inject] IExamRestrictionDal dal)
        {
            await FetchAsync(ehApiItem, client, dal);
        }

        private async Task<CodingSchemeConversion> ConvertPerformerDepartmentAsync(HealthProfessionalInformations performer, EHealthClient client)
        {
            // If performer is null the whole chain gives null and no lookup runs; a code that is
            // only whitespace is skipped as well.
            if (!string.IsNullOrWhiteSpace(performer?.Department.Value))
            {
                CodingSchemeConversion department =
                    await
                        client.CodingSchemeDataProvider.GetConversionRowAsync(
                            performer.Department);

                return department;
            }
            return null;
        }        

        private async Task<CodingSchemeConversion> ConvertPerformerHealthProfessionalAsync(HealthProfessionalInformations performer, EHealthClient client)
        {
            // Same guard as for the department; the doctor lookup also takes the specialization,
            // which may be null.
            if (!string.IsNullOrWhiteSpace(performer?.HealthProfessional.Value))
            {
                CodingSchemeConversion doctor = await client.FindHealthProfessionalConversionRowAsync(performer.HealthProfessional, performer.HealthProfessionalSpecialization);

                return doctor;
            }

            return null;
        }

        #endregion

        
    }
}
