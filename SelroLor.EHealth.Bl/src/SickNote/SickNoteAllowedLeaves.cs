/*
 * Keeps an editable CSLA child list of SickNoteAllowedLeaveEdit items in step with the
 * PovolenaVychadzka records returned from eHealth. A stored item and an eHealth record count as
 * the same leave when DateFrom, TimeFrom and TimeTo equal DatumOd, CasOd and CasDo.
 * UpdateFromEhItemsAsync reconciles a list that is already loaded. The FetchChildAsync overload
 * taking eHealth items builds a fresh list from the stored DTOs, adding one item per eHealth
 * record and adding-then-removing each stored row that eHealth lacks so that it lands in
 * DeletedList. ToDto turns the surviving items back into DAL objects.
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
    public class SickNoteAllowedLeaves : BusinessListBase<SickNoteAllowedLeaves, SickNoteAllowedLeaveEdit>
    {

        #region Public Attribute

        /// <summary>
        /// Odstrani item zo zoznamu
        /// </summary>
        public void Remove(int id)
        {
            // FirstOrDefault means that only the first item with a repeated id is removed, and an
            // unknown id does nothing.
            SickNoteAllowedLeaveEdit item = this.Where(r => r.Id == id).FirstOrDefault();
            if (item != null)
            {
                this.Remove(item);
            }
        }

        /// <summary>
        /// Konvertuje Bl item na Dal objekt 
        /// </summary>
        public IList<SickNoteAllowedLeaveDto> ToDto()
        {
            // The result follows list order; an empty list yields an empty list, not null.
            var retVal = new List<SickNoteAllowedLeaveDto>();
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
        private void Remove(List<SickNoteAllowedLeaveEdit> toDeleteList)
        {
            // LoadListMode suspends list-changed notifications while the whole batch is removed.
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
        public async Task UpdateFromEhItemsAsync(int sickNoteId, IList<PovolenaVychadzka> ehVychadzky)
        {

            // A null or empty answer from eHealth means no leaves remain, so every current item is
            // removed.
            if (ehVychadzky == null || ehVychadzky.Count == 0)
            {
                RemoveAll();
                return;
            }

            using (this.LoadListMode)
            {

                var toDeleteList = GetToDeleteList(ehVychadzky);
                Remove(toDeleteList);

                foreach (var ehItem in ehVychadzky)
                {
                    // SingleOrDefault throws if two items share the same date and time triple.
                    // Items that already match are left as they are and are not refreshed from the
                    // eHealth record.
                    var item = this.Where(x => x.DateFrom == ehItem.DatumOd && x.TimeFrom == ehItem.CasOd && x.TimeTo == ehItem.CasDo).SingleOrDefault();
                    if (item == null)
                    {
                        // item is always null here, so the child is built from sickNoteId and the
                        // eHealth record with no stored row behind it.
                        var newItem = await DataPortal.FetchChildAsync<SickNoteAllowedLeaveEdit>(sickNoteId, ehItem, item);
                        this.Add(newItem);
                    }
                }
            }
        }
        #endregion

        #region Eh Items

        /// <summary>
        /// Pripravi zoznam objektov na zmazanie
        /// </summary>
        private List<SickNoteAllowedLeaveEdit> GetToDeleteList(IList<PovolenaVychadzka> ehVychadzky)
        {
            var toDeleteList = new List<SickNoteAllowedLeaveEdit>();

            foreach (var item in this)
            {
                // This also throws if eHealth returns two records with the same triple.
                var ehItem = ehVychadzky.Where(x => x.DatumOd == item.DateFrom && x.CasOd == item.TimeFrom && x.CasDo == item.TimeTo).SingleOrDefault();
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
        private void CreateChild(SickNoteAllowedLeaves list)
        {
            if (list == null || list.Count == 0)
            {
                return;
            }

            using (this.LoadListMode)
            {
                foreach (var dto in list)
                {
                    // Each source item, named dto here, is passed whole to the child create
                    // operation.
                    this.Add(DataPortal.CreateChild<SickNoteAllowedLeaveEdit>(dto));
                }
            }
        }

        [FetchChild]
        private void FetchChild(SickNoteAllowedLeaves list)
        {
            using (this.LoadListMode)
            {
                if (list == null)
                {
                    return;
                }

                // Items pending deletion in the source are rebuilt, then added and removed, so
                // this list carries the same pending deletions.
                foreach (var toDelete in list.DeletedList)
                {
                    var item = DataPortal.FetchChild<SickNoteAllowedLeaveEdit>(toDelete);
                    this.Add(item);
                    this.Remove(item);
                }

                if (list == null || list.Count == 0)
                {
                    return;
                }

                foreach (var dto in list)
                {
                    this.Add(DataPortal.FetchChild<SickNoteAllowedLeaveEdit>(dto));
                }
            }
        }

        [FetchChild]
        private async Task FetchChildAsync(int sickNoteId, [Inject] ISickNoteAllowedLeaveDal dal)
        {

            var dtoList = await dal.FetchForSickNoteAsync(sickNoteId);

            // With no stored rows the list stays empty and nothing is fetched.
            if (dtoList == null || dtoList.Count == 0)
            {
                return;
            }

            using (this.LoadListMode)
            {
                foreach (var dto in dtoList)
                {
                    var item = await DataPortal.FetchChildAsync<SickNoteAllowedLeaveEdit>(dto);
                    this.Add(item);
                }
            }
        }

        [FetchChild]
        private async Task FetchChildAsync(int sickNoteId, IList<PovolenaVychadzka> ehVychadzky, [Inject] ISickNoteAllowedLeaveDal dal)
        {

            var dtoList = await dal.FetchForSickNoteAsync(sickNoteId);

            if (ehVychadzky == null || ehVychadzky.Count == 0)
            {

                // With no eHealth records, every stored row is added and removed at once, so each
                // one ends up in DeletedList.
                using (this.LoadListMode)
                {
                    // if not in eHealth but in database, add for although to be deleted
                    foreach (var dto in dtoList)
                    {
                        var toDelete = await DataPortal.FetchChildAsync<SickNoteAllowedLeaveEdit>(dto);
                        this.Add(toDelete);
                        this.Remove(toDelete);
                    }
                }

                return;
            }

            using (this.LoadListMode)
            {
                // if in eHealth, add or update in database
                foreach (var ehItem in ehVychadzky)
                {
                    // dto is null when eHealth reports a leave with no stored row. For example,
                    // with stored A and B and eHealth returning A and C, A is fetched with its
                    // DTO, C is fetched with null, and B goes to DeletedList in the loop below.
                    var dto = dtoList.SingleOrDefault(x => x.DateFrom == ehItem.DatumOd && x.TimeFrom == ehItem.CasOd && x.TimeTo == ehItem.CasDo);
                    var item = await DataPortal.FetchChildAsync<SickNoteAllowedLeaveEdit>(sickNoteId, ehItem, dto);
                    this.Add(item);
                }

                // Stored rows that eHealth no longer returns are also sent to DeletedList here.
                foreach (var dto in dtoList)
                {
                    // This is the same triple match in reverse, so duplicate eHealth triples throw
                    // here as well.
                    var ehItem = ehVychadzky.SingleOrDefault(x => x.DatumOd == dto.DateFrom && x.CasOd == dto.TimeFrom && x.CasDo == dto.TimeTo);
                    if (ehItem == null)
                    {
                        // if dto in database is missing in eH, then delete it in Bl items
                        var toDelete = await DataPortal.FetchChildAsync<SickNoteAllowedLeaveEdit>(dto);
                        this.Add(toDelete);
                        this.Remove(toDelete);
                    }
                }
            }
        }
        #endregion

    }
}
