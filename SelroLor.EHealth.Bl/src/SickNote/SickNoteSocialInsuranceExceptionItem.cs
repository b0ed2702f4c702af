/*
 * A CSLA editable child recording an exception from social insurance on a sick note, holding the
 * insurance relationship and the payer's identifying details. Items come from a SocialInsurance
 * selection, a copy of another item, a stored DTO, or an eHealth exception record merged with its
 * stored DTO. Across these paths an Id of 0 means the item has no stored row, and the new/old
 * state is set from it so a later save inserts or updates. Saving inserts through the DAL; an
 * update deletes the stored row and inserts again. UpdateDetailsIfDoNotMatch refreshes the fields
 * from an eHealth insurance record.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Csla;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Dal.SickNote;

namespace SelroLor.EHealth.Bl.SickNote
{
    [Serializable]
    public class SickNoteSocialInsuranceExceptionItem : BusinessBase<SickNoteSocialInsuranceExceptionItem>
    {
        [Display(Name = "ID")]
        public int Id
        {
            // Every setter uses LoadProperty, which stores the value without running business
            // rules or marking the object dirty.
            get { return GetProperty(IdProperty); }
            private set { LoadProperty(IdProperty, value); }
        }

        [Display(Name = "eDPN ID")]
        public int SickNoteId
        {
            get { return GetProperty(SickNoteIdProperty); }
            private set { LoadProperty(SickNoteIdProperty, value); }
        }

        public DateTime TimeStamp
        {
            get { return GetProperty(TimeStampProperty); }
            private set { LoadProperty(TimeStampProperty, value); }
        }

        public string SocialInsuranceExtId
        {
            get { return GetProperty(SocialInsuranceExtIdProperty); }
            private set { LoadProperty(SocialInsuranceExtIdProperty, value); }
        }

        public long RelationshipId
        {
            get { return GetProperty(RelationshipIdProperty); }
            private set { LoadProperty(RelationshipIdProperty, value); }
        }

        public string RelationshipType
        {
            get { return GetProperty(RelationshipTypeProperty); }
            private set { LoadProperty(RelationshipTypeProperty, value); }
        }

        public DateTime ValidFrom
        {
            get { return GetProperty(ValidFromProperty); }
            private set { LoadProperty(ValidFromProperty, value); }
        }

        public DateTime? ValidTo
        {
            get { return GetProperty(ValidToProperty); }
            private set { LoadProperty(ValidToProperty, value); }
        }

        public string InsurancePayerCompanyId
        {
            get { return GetProperty(InsurancePayerCompanyIdProperty); }
            private set { LoadProperty(InsurancePayerCompanyIdProperty, value); }
        }

        public string InsurancePayerName
        {
            get { return GetProperty(InsurancePayerNameProperty); }
            private set { LoadProperty(InsurancePayerNameProperty, value); }
        }

        public string InsurancePayerTaxId
        {
            get { return GetProperty(InsurancePayerTaxIdProperty); }
            private set { LoadProperty(InsurancePayerTaxIdProperty, value); }
        }

        public long InsurancePayerVariabilSymbol
        {
            get { return GetProperty(InsurancePayerVariabilSymbolProperty); }
            private set { LoadProperty(InsurancePayerVariabilSymbolProperty, value); }
        }

        /// <summary>
        /// Each field is written only when it differs from the eHealth record. Payer fields change
        /// only when the record carries an Odvadzatel; otherwise the stored payer details are kept.
        /// </summary>
        internal void UpdateDetailsIfDoNotMatch(Poistenie item)
        {
            if (item.Odvadzatel != null)
            {
                if (InsurancePayerCompanyId != item.Odvadzatel.Ico)
                {
                    InsurancePayerCompanyId = item.Odvadzatel.Ico;
                }

                if (InsurancePayerName != item.Odvadzatel.Nazov)
                {
                    InsurancePayerName = item.Odvadzatel.Nazov;
                }

                if (InsurancePayerTaxId != item.Odvadzatel.Dic)
                {
                    InsurancePayerTaxId = item.Odvadzatel.Dic;
                }

                if (InsurancePayerVariabilSymbol != item.Odvadzatel.VariabilnySymbol)
                {
                    InsurancePayerVariabilSymbol = item.Odvadzatel.VariabilnySymbol;
                }
            }

            if (RelationshipId != item.IdPoistnehoVztahu)
            {
                RelationshipId = item.IdPoistnehoVztahu;
            }

            // The external insurance id is filled only when blank and is never overwritten once
            // set.
            if (string.IsNullOrWhiteSpace(SocialInsuranceExtId))
            {
                SocialInsuranceExtId = item.IdSocialnehoPoistenia.Value;
            }

            if (ValidTo != item.PlatnostDo)
            {
                ValidTo = item.PlatnostDo;
            }

            if (ValidFrom != item.PlatnostOd)
            {
                ValidFrom = item.PlatnostOd;
            }

            if (RelationshipType != item.TypPoistnehoVztahu)
            {
                RelationshipType = item.TypPoistnehoVztahu;
            }
            // Raises a change notification for all properties at once so bound views refresh after
            // the loads above, which raise none themselves.
            OnUnknownPropertyChanged();
        }


        /// <summary>
        /// The DataPortal routes these two arguments to CreateChildAsync(int, SocialInsurance), so
        /// the result is a new item with Id 0 that a save will insert.
        /// </summary>
        public static async Task<SickNoteSocialInsuranceExceptionItem> CreateNewChildAsync(
            int sickNoteId,
            SocialInsurance socialInsurance)
        {
            return await DataPortal.CreateChildAsync<SickNoteSocialInsuranceExceptionItem>(
                sickNoteId,
                socialInsurance
            );
        }

        /// <summary>
        /// Copies every field, Id included. A nonzero Id marks the copy old, so saving it takes the
        /// update path: for Id 12, row 12 is deleted and the item is inserted again.
        /// </summary>
        [CreateChild]
        private void CreateChild(SickNoteSocialInsuranceExceptionItem item)
        {
            using (BypassPropertyChecks)
            {
                Id = item.Id;
                InsurancePayerCompanyId = item.InsurancePayerCompanyId;
                InsurancePayerName = item.InsurancePayerName;
                InsurancePayerTaxId = item.InsurancePayerTaxId;
                InsurancePayerVariabilSymbol = item.InsurancePayerVariabilSymbol;
                RelationshipId = item.RelationshipId;
                RelationshipType = item.RelationshipType;
                SickNoteId = item.SickNoteId;
                SocialInsuranceExtId = item.SocialInsuranceExtId;
                TimeStamp = item.TimeStamp;
                ValidFrom = item.ValidFrom;
                ValidTo = item.ValidTo;
            }

            if (Id != 0)
            {
                this.MarkOld();
            }
        }

        /// <summary>
        /// Automatically create child
        /// </summary>
        /// <param name="sickNoteId">ID of the parent sick note</param>
        /// <param name="socialInsurance"></param>
        /// <returns></returns>
        [CreateChild]
        private async Task CreateChildAsync(int sickNoteId, SocialInsurance socialInsurance)
        {
            using (BypassPropertyChecks)
            {
                InsurancePayerCompanyId = socialInsurance.InsurancePayerCompanyId;
                InsurancePayerName = socialInsurance.InsurancePayerName;
                InsurancePayerTaxId = socialInsurance.InsurancePayerTaxId;
                InsurancePayerVariabilSymbol = socialInsurance.InsurancePayerVariabilSymbol;
                RelationshipId = socialInsurance.RelationshipId;
                RelationshipType = socialInsurance.RelationshipType;
                SickNoteId = sickNoteId;
                SocialInsuranceExtId = socialInsurance.ExtId;
                // TimeStamp is set to the local time at creation, and Id is left at 0 so the item
                // stays new.
                TimeStamp = DateTime.Now;
                ValidFrom = socialInsurance.ValidFrom;
                ValidTo = socialInsurance.ValidTo;
            }

            await Task.CompletedTask;
        }

        /// <summary>
        /// A DTO with Id 0 has no stored row, so the item is marked new and a save inserts it
        /// instead of updating.
        /// </summary>
        [FetchChild]
        private void FetchChild(SickNoteSocialInsuranceExceptionDto dto)
        {
            using (BypassPropertyChecks)
            {
                Id = dto.Id;
                InsurancePayerCompanyId = dto.InsurancePayerCompanyId;
                InsurancePayerName = dto.InsurancePayerName;
                InsurancePayerTaxId = dto.InsurancePayerTaxId;
                InsurancePayerVariabilSymbol = dto.InsurancePayerVariabilSymbol;
                RelationshipId = dto.RelationshipId;
                RelationshipType = dto.RelationshipType;
                SickNoteId = dto.SickNoteId;
                SocialInsuranceExtId = dto.SocialInsuranceExtId;
                TimeStamp = dto.TimeStamp;
                ValidFrom = dto.ValidFrom;
                ValidTo = dto.ValidTo;
            }

            if (Id == 0)
            {
                this.MarkNew();
            }
        }

        /// <summary>
        /// Same copy as the DTO overload, taking the values from another item instead.
        /// </summary>
        [FetchChild]
        private void FetchChild(SickNoteSocialInsuranceExceptionItem item)
        {
            using (BypassPropertyChecks)
            {
                Id = item.Id;
                InsurancePayerCompanyId = item.InsurancePayerCompanyId;
                InsurancePayerName = item.InsurancePayerName;
                InsurancePayerTaxId = item.InsurancePayerTaxId;
                InsurancePayerVariabilSymbol = item.InsurancePayerVariabilSymbol;
                RelationshipId = item.RelationshipId;
                RelationshipType = item.RelationshipType;
                SickNoteId = item.SickNoteId;
                SocialInsuranceExtId = item.SocialInsuranceExtId;
                TimeStamp = item.TimeStamp;
                ValidFrom = item.ValidFrom;
                ValidTo = item.ValidTo;
            }

            if (Id == 0)
            {
                this.MarkNew();
            }
        }

        /// <summary>
        /// Merges an eHealth exception with its stored row. The sick note id and the external id
        /// always come from the arguments; the relationship, payer and timestamp fields are filled
        /// only when a DTO is given. Without one, the item is marked new and carries only those two
        /// ids.
        /// </summary>
        [FetchChild]
        private async Task FetchChildAsync(
            int sickNoteId,
            VynimkaZPoistenia ehItem,
            SickNoteSocialInsuranceExceptionDto dto
        )
        {
            using (BypassPropertyChecks)
            {
                SickNoteId = sickNoteId;
                SocialInsuranceExtId = ehItem.CisloPoistenia.Value;
                if (dto != null)
                {
                    Id = dto.Id;
                    RelationshipId = dto.RelationshipId;
                    RelationshipType = dto.RelationshipType;
                    ValidFrom = dto.ValidFrom;
                    ValidTo = dto.ValidTo;
                    InsurancePayerCompanyId = dto.InsurancePayerCompanyId;
                    InsurancePayerName = dto.InsurancePayerName;
                    InsurancePayerTaxId = dto.InsurancePayerTaxId;
                    InsurancePayerVariabilSymbol = dto.InsurancePayerVariabilSymbol;
                    TimeStamp = dto.TimeStamp;
                }
                else
                {
                    this.MarkNew();
                }
            }

            await Task.CompletedTask;
        }

        /// <summary>
        /// Called with the parent sick note; it delegates to the int overload using the parent's
        /// Id.
        /// </summary>
        [InsertChild]
        private async Task InsertChildAsync(SickNoteEdit sickNote,
            [Inject] ISickNoteSocialInsuranceExceptionDal dal)
        {
            await InsertChildAsync(sickNote.Id, dal);
        }

        [InsertChild]
        private async Task InsertChildAsync(int sickNoteId,
            [Inject] ISickNoteSocialInsuranceExceptionDal dal)
        {
            // The parent id is set before ToDto so the inserted row refers to the right sick note.
            SickNoteId = sickNoteId;
            using (BypassPropertyChecks)
            {
                var dto = ToDto();
                await dal.InsertAsync(dto);
                // Id and TimeStamp are read back from the DTO after InsertAsync, so the item takes
                // whatever values the DAL left in it.
                Id = dto.Id;
                TimeStamp = dto.TimeStamp;
            }
        }

        [UpdateChild]
        private async Task UpdateChildAsync(SickNoteEdit sickNote,
            [Inject] ISickNoteSocialInsuranceExceptionDal dal)
        {
            await UpdateChildAsync(sickNote.Id, dal);
        }

        /// <summary>
        /// The DAL keeps no update for exceptions, so a changed item replaces its row: the old row
        /// is deleted and the item is inserted again with a new Id.
        /// </summary>
        [UpdateChild]
        private async Task UpdateChildAsync(int sickNoteId,
            [Inject] ISickNoteSocialInsuranceExceptionDal dal)
        {
            using (BypassPropertyChecks)
            {
                // The old row goes first, by the current Id; the insert that follows replaces Id
                // and TimeStamp from the new DTO.
                await dal.DeleteAsync(Id);
            }
            await InsertChildAsync(sickNoteId, dal);
        }

        /// <summary>
        /// TimeStamp in the DTO is always the current local time, not the item's own TimeStamp, so
        /// each insert stamps the moment of saving.
        /// </summary>
        public SickNoteSocialInsuranceExceptionDto ToDto()
        {
            return new SickNoteSocialInsuranceExceptionDto()
            {
                Id = Id,
                InsurancePayerCompanyId = InsurancePayerCompanyId,
                InsurancePayerName = InsurancePayerName,
                InsurancePayerTaxId = InsurancePayerTaxId,
                InsurancePayerVariabilSymbol = InsurancePayerVariabilSymbol,
                RelationshipId = RelationshipId,
                RelationshipType = RelationshipType,
                SickNoteId = SickNoteId,
                SocialInsuranceExtId = SocialInsuranceExtId,
                TimeStamp = DateTime.Now,
                ValidFrom = ValidFrom,
                ValidTo = ValidTo
            };
        }

        /// <summary>
        /// Removes the stored row by the current Id.
        /// </summary>
        [DeleteSelfChild]
        private async Task DeleteSelfChildAsync([Inject] ISickNoteSocialInsuranceExceptionDal dal)
        {
            using (BypassPropertyChecks)
            {
                await dal.DeleteAsync(Id);
            }
        }

        /// <summary>
        /// The registrations tie each property to CSLA's field storage; the lambdas supply the
        /// property names that GetProperty and LoadProperty use.
        /// </summary>
        public static readonly PropertyInfo<int> IdProperty =
            RegisterProperty<int>(c => c.Id);

        public static readonly PropertyInfo<int> SickNoteIdProperty =
            RegisterProperty<int>(c => c.SickNoteId);

        public static readonly PropertyInfo<DateTime> TimeStampProperty =
            RegisterProperty<DateTime>(c => c.TimeStamp);

        public static readonly PropertyInfo<string> SocialInsuranceExtIdProperty =
            RegisterProperty<string>(c => c.SocialInsuranceExtId);

        public static readonly PropertyInfo<long> RelationshipIdProperty =
            RegisterProperty<long>(c => c.RelationshipId);

        public static readonly PropertyInfo<string> RelationshipTypeProperty =
            RegisterProperty<string>(c => c.RelationshipType);

        public static readonly PropertyInfo<DateTime> ValidFromProperty =
            RegisterProperty<DateTime>(c => c.ValidFrom);

        public static readonly PropertyInfo<DateTime?> ValidToProperty =
            RegisterProperty<DateTime?>(c => c.ValidTo);

        public static readonly PropertyInfo<string> InsurancePayerCompanyIdProperty =
            RegisterProperty<string>(c => c.InsurancePayerCompanyId);

        public static readonly PropertyInfo<string> InsurancePayerNameProperty =
            RegisterProperty<string>(c => c.InsurancePayerName);

        public static readonly PropertyInfo<string> InsurancePayerTaxIdProperty =
            RegisterProperty<string>(c => c.InsurancePayerTaxId);

        public static readonly PropertyInfo<long> InsurancePayerVariabilSymbolProperty =
            RegisterProperty<long>(c => c.InsurancePayerVariabilSymbol);
    }
}
