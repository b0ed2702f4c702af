/*
 * Read-only list of BirthGrantDisplay items that starts empty and allows removal by Id.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Csla;

namespace SelroLor.EHealth.Bl.BirthGrant
{
    [Serializable]
    public class BirthGrantList : ReadOnlyListBase<BirthGrantList, BirthGrantDisplay>
    {
        #region Factory Methods

        public void RemoveChild(int restrictionId)
        {
            // IsReadOnly is lifted only for the removal and restored in finally, even when Remove
            // throws; only the first match is removed, and an Id with no match leaves the list
            // unchanged.
            var cachedIsReadOnly = IsReadOnly;
            IsReadOnly = false;

            try
            {
                BirthGrantDisplay child = this.FirstOrDefault(r => r.Id == restrictionId);

                if (child != null)
                {
                    Remove(child);
                }
            }
            finally
            {
                IsReadOnly = cachedIsReadOnly;
            }
        }


        public static async Task<BirthGrantList> CreateListAsync()
        {
            return await DataPortal.CreateAsync<BirthGrantList>();
        }


        [Create]
        private async Task CreateAsync()
        {
            // Nothing is loaded here, so the list starts empty.
            await Task.CompletedTask;
        }

        #endregion // Factory Methods

    }
}
