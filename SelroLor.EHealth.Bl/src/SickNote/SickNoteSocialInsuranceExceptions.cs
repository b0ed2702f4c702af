/*
 * Keeps an editable CSLA child list of SickNoteSocialInsuranceExceptionItem entries in step with
 * the VynimkaZPoistenia records that eHealth returns. An item matches an eHealth record when
 * SocialInsuranceExtId equals CisloPoistenia.Value, so every eHealth record needs a non-null
 * CisloPoistenia. UpdateFromEhItemsAsync removes items missing from eHealth and adds new ones to a
 * loaded list. The FetchChildAsync overload taking eHealth records builds a new list from stored
 * DTOs: it adds one item per eHealth record, paired with any stored DTO, and adds-then-removes
 * each stored row that eHealth lacks so that it lands in DeletedList. AddAsync and Remove let
 * callers edit the list directly.
 */
using Csla;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Dal.SickNote;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SelroLor.EHealth.Bl.SickNote
{
    [Serializable]
    public class SickNoteSocialInsuranceExceptions : BusinessListBase<SickNoteSocialInsuranceExceptions, SickNoteSocialInsuranceExceptionItem>
    {

        #region Public Attribute

        /// <summary>
        /// Adds a new item to the list.
        /// </summary>
        /// <param name="sickNoteId">Id of the sick note.</param>
        /// <param name="item">Social insurance of the new item.</param>
        public async Task<SickNoteSocialInsuranceExceptionItem> AddAsync(int sickNoteId, SocialInsurance item)
        {
            // The new child is created through the item's own factory and appended; the same
            // instance is returned so the caller can edit it further.
            var newItem = await SickNoteSocialInsuranceExceptionItem.CreateNewChildAsync(sickNoteId, item);
            this.Add(newItem);
            return newItem;
        }

        /// <summary>
        /// Removes a item from the list.
        /// </summary>
        /// <param name="socialInsuranceExtId">External id of the social insurance of item to remove.</param>
        public void Remove(string socialInsuranceExtId)
        {
            // Only the first item with a repeated external id is removed, and an unknown id leaves
            // the list unchanged.
            SickNoteSocialInsuranceExceptionItem item = this.Where(r => r.SocialInsuranceExtId == socialInsuranceExtId).FirstOrDefault();
            if (item != null)
            {
                this.Remove(item);
            }
        }

        /// <summary>
        /// Konvertuje Bl item na Dal objekt 
        /// </summary>
        public IList<SickNoteSocialInsuranceExceptionDto> ToDto()
        {
            // Items are converted in list order, and an empty list gives an empty result.
            var retVal = new List<SickNoteSocialInsuranceExceptionDto>();
            foreach (var item in this)
            {
                retVal.Add(item.ToDto());
            }

            return retVal;
        }
        #endregion

        #region Private Attribute
        /// <summary>
        /// Odstrani zoznam itemov
        /// </summary>
        /// <param name="toDeleteList">Items to remove.</param>
        private void Remove(List<SickNoteSocialInsuranceExceptionItem> toDeleteList)
        {
            // The batch runs inside LoadListMode, so list-changed notifications are not raised for
            // each removal.
            using (this.LoadListMode)
            {
                foreach (var item in toDeleteList)
                {
                    this.Remove(item);
                }
            }
        }

        /// <summary>
        /// Odstrani všetky itemy
        /// </summary>
        private void RemoveAll()
        {
            using (this.LoadListMode)
            {
                // toto ide pozpatku
                for (int i = this.Count - 1; i >= 0; i--)
                {
                    this.Remove(this[i]);
                }
            }
        }

        /// <summary>
        /// Aktualizuje itemy na základe vrátenej hodnoty z eH
        /// </summary>
        public async Task UpdateFromEhItemsAsync(int sickNoteId, IList<VynimkaZPoistenia> ehVynimky)
        {

            // When eHealth returns null or nothing, every exception is removed.
            if (ehVynimky == null || ehVynimky.Count == 0)
            {
                RemoveAll();
                return;
            }

            using (this.LoadListMode)
            {
                var toDeleteList = GetToDeleteList(ehVynimky);
                Remove(toDeleteList);

                foreach (var ehItem in ehVynimky)
                {
                    // SingleOrDefault throws if two items share this external id. Matched items
                    // are kept unchanged rather than refreshed.
                    var item = this.Where(x => x.SocialInsuranceExtId == ehItem.CisloPoistenia.Value).SingleOrDefault();
                    if (item == null)
                    {
                        // item is null at this point, so the child is fetched from the eHealth
                        // record alone, with no stored DTO.
                        var newItem = await DataPortal.FetchChildAsync<SickNoteSocialInsuranceExceptionItem>(sickNoteId, ehItem, item);
                        this.Add(newItem);
                    }
                }
            }
        }

        /// <summary>
        /// Pripravi zoznam objektov na zmazanie
        /// </summary>
        private List<SickNoteSocialInsuranceExceptionItem> GetToDeleteList(IList<VynimkaZPoistenia> ehVynimky)
        {
            var toDeleteList = new List<SickNoteSocialInsuranceExceptionItem>();

            foreach (var item in this)
            {
                // This throws if eHealth lists the same insurance number twice.
                var ehItem = ehVynimky.Where(x => x.CisloPoistenia.Value == item.SocialInsuranceExtId).SingleOrDefault();
                if (ehItem == null)
                {
                    toDeleteList.Add(item);
                }
            }

            return toDeleteList;
        }
        #endregion

        #region Child Portal Attribute

        [CreateChild]
        private void CreateChild(SickNoteSocialInsuranceExceptions list)
        {
            if (list == null || list.Count == 0)
            {
                return;
            }

            using (this.LoadListMode)
            {
                foreach (var dto in list)
                {
                    this.Add(DataPortal.CreateChild<SickNoteSocialInsuranceExceptionItem>(dto));
                }
            }
        }

        [FetchChild]
        private void FetchChild(SickNoteSocialInsuranceExceptions list)
        {
            using (this.LoadListMode)
            {
                if (list == null)
                {
                    return;
                }

                // Pending deletions of the source list are rebuilt and moved into this list's
                // DeletedList by adding each one and then removing it.
                foreach (var toDelete in list.DeletedList)
                {
                    var item = DataPortal.FetchChild<SickNoteSocialInsuranceExceptionItem>(toDelete);
                    this.Add(item);
                    this.Remove(item);
                }

                if (list == null || list.Count == 0)
                {
                    return;
                }

                foreach (var dto in list)
                {
                    this.Add(DataPortal.FetchChild<SickNoteSocialInsuranceExceptionItem>(dto));
                }
            }
        }

        [FetchChild]
        private async Task FetchChildAsync(int sickNoteId, [Inject] ISickNoteSocialInsuranceExceptionDal dal)
        {

            var dtoList = await dal.FetchForSickNoteAsync(sickNoteId);

            if (dtoList == null || dtoList.Count == 0)
            {
                return;
            }

            using (this.LoadListMode)
            {
                foreach (var dto in dtoList)
                {
                    // Children are fetched synchronously inside this async method; a null or empty
                    // DTO list returns early and leaves the list empty.
                    this.Add(DataPortal.FetchChild<SickNoteSocialInsuranceExceptionItem>(dto));
                }
            }
        }

        [FetchChild]
        private async Task FetchChildAsync(int sickNoteId, IList<VynimkaZPoistenia> ehVynimky, [Inject] ISickNoteSocialInsuranceExceptionDal dal)
        {

            var dtoList = await dal.FetchForSickNoteAsync(sickNoteId);

            if (ehVynimky == null || ehVynimky.Count == 0)
            {

                using (this.LoadListMode)
                {
                    // if not in eHealth but in database, add for although to be deleted
                    foreach (var dto in dtoList)
                    {
                        // With no eHealth records, every stored row ends in DeletedList.
                        var toDelete = await DataPortal.FetchChildAsync<SickNoteSocialInsuranceExceptionItem>(dto);
                        this.Add(toDelete);
                        this.Remove(toDelete);
                    }
                }

                return;
            }

            using (this.LoadListMode)
            {
                // if in eHealth, add or update in database
                foreach (var ehItem in ehVynimky)
                {
                    // dto is null for an insurance number that eHealth reports but the database
                    // lacks. For example, with stored X and Y and eHealth giving X and Z, X is
                    // fetched with its DTO, Z with null, and Y is sent to DeletedList below.
                    var dto = dtoList.SingleOrDefault(x => x.SocialInsuranceExtId == ehItem.CisloPoistenia.Value);
                    var item = await DataPortal.FetchChildAsync<SickNoteSocialInsuranceExceptionItem>(sickNoteId, ehItem, dto);
                    this.Add(item);
                }

                // if not in eHealth but in database, add for although to be deleted
                foreach (var dto in dtoList)
                {
                    // Any, unlike SingleOrDefault, does not throw when eHealth repeats an
                    // insurance number.
                    if (!ehVynimky.Any(x => x.CisloPoistenia.Value == dto.SocialInsuranceExtId))
                    {
                        var toDelete = await DataPortal.FetchChildAsync<SickNoteSocialInsuranceExceptionItem>(dto);
                        this.Add(toDelete);
                        this.Remove(toDelete);
                    }
                }
            }
        }
        #endregion

    }
}
