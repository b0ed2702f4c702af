/*
 * A CSLA read-only list of sick note display items, filled either from the local data layer or
 * from eHealth sick note records supplied by the caller. The static factories go through the
 * DataPortal, which picks the [Create] or [Fetch] method whose parameters match the arguments
 * given. Each fetch adds its children inside LoadListMode. RemoveChild lets a caller drop one
 * entry from the read-only list by clearing IsReadOnly for the duration of the removal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Csla;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Dal.SickNote;

namespace SelroLor.EHealth.Bl.SickNote
{
    [Serializable]
    public class SickNoteList : ReadOnlyListBase<SickNoteList, SickNoteDisplay>
    {
        public void RemoveChild(int sickNoteId)
        {
            // The previous flag is kept so the finally block restores the same state even if
            // Remove throws.
            var oldValue = IsReadOnly;
            IsReadOnly = false;
            try
            {
                var child = this.FirstOrDefault(r => r.Id == sickNoteId);
                // An id with no matching entry leaves the list unchanged; with duplicate ids only
                // the first match is removed.
                if (child != null)
                {
                    var index = IndexOf(child);
                    Remove(child);
                }
            }
            finally
            {
                IsReadOnly = oldValue;
            }
        }

        public static async Task<SickNoteList> CreateListAsync()
        {
            return await DataPortal.CreateAsync<SickNoteList>();
        }

        [Create]
        private async Task CreateAsync()
        {
            await Task.CompletedTask;
        }

        public static async Task<SickNoteList> GetSickNoteListAsync()
        {
            return await DataPortal.FetchAsync<SickNoteList>();
        }

        [Fetch]
        private async Task FetchAsync([Inject] ISickNoteDal dal)
        {
            var dtoList = await dal.FetchAsync();
            // LoadListMode permits Add on the read-only list while it is being loaded.
            using (var loadListMode = LoadListMode)
            {
                foreach (var dto in dtoList)
                {
                    Add(DataPortal.FetchChild<SickNoteDisplay>(dto));
                }
            }
        }

        public static async Task<SickNoteList> GetSickNoteListAsync(
            IList<PotvrdenieDocasnejPraceneschopnosti> ehList,
            EHealthClient client,
            string patientJruzIdValue,
            string patientBirthNumber,
            string patientFirstName,
            string patientLastName,
            string patientInsurerCode
        )
        {
            var result = await DataPortal.FetchAsync<SickNoteList>(
                ehList,
                client,
                patientJruzIdValue,
                patientBirthNumber,
                patientFirstName,
                patientLastName,
                patientInsurerCode
            );
            return result;
        }

        /// <summary>
        /// RunLocal keeps this fetch on the calling side, where the given EHealthClient instance
        /// and eHealth records are available.
        /// </summary>
        [Fetch]
        [RunLocal]
        private async Task FetchAsync(
            IList<PotvrdenieDocasnejPraceneschopnosti> ehList,
            EHealthClient client,
            string patientJruzIdValue,
            string patientBirthNumber,
            string patientFirstName,
            string patientLastName,
            string patientInsurerCode
        )
        {
            using (LoadListMode)
            {
                foreach (var item in ehList)
                {
                    // Records are fetched one at a time and awaited in turn, so the list order
                    // follows ehList; each child receives the same client and patient details.
                    var r = await DataPortal.FetchChildAsync<SickNoteDisplay>(
                            item,
                            client,
                            patientJruzIdValue,
                            patientBirthNumber,
                            patientFirstName,
                            patientLastName,
                            patientInsurerCode
                        );
                    Add(r);
                }
            }

            await Task.CompletedTask;
        }
    }
}
