/*
 * Wraps BirthGrantEdit loading in a read-only CSLA object. Each static method runs this wrapper
 * through the data portal; its Create or Fetch handler calls the matching BirthGrantEdit factory
 * and stores the result in BirthGrant, and the method returns that inner object. The wrapper
 * itself is dropped after unwrapping.
 */
using System;
using System.Threading.Tasks;
using Csla;
using NLog;
using SelroLor.EHealth.Dal.BirthGrant;

namespace SelroLor.EHealth.Bl.BirthGrant
{
    [Serializable]
    public class BirthGrantEditGetter : ReadOnlyBase<BirthGrantEditGetter>
    {
        public static readonly PropertyInfo<BirthGrantEdit> RestrictionProperty = RegisterProperty<BirthGrantEdit>("BirthGrant");
        public BirthGrantEdit BirthGrant
        {
            get { return GetProperty<BirthGrantEdit>(RestrictionProperty); }
            private set { LoadProperty<BirthGrantEdit>(RestrictionProperty, value); }
        }

        public static async Task<BirthGrantEdit> CreateNewForExamIdAsync(int examId)
        {
            var b = await DataPortal.CreateAsync<BirthGrantEditGetter>(examId);
            return b.BirthGrant;
        }

        public static async Task<BirthGrantEdit> GetExistingAsync(int id)
        {
            var b = await DataPortal.FetchAsync<BirthGrantEditGetter>(id);
            return b.BirthGrant;
        }

        public static async Task<BirthGrantEdit> GetExistingAsync(BirthGrantDisplay displayItem)
        {
            var b = await DataPortal.FetchAsync<BirthGrantEditGetter>(displayItem);
            return b.BirthGrant;
        }

        public static async Task<BirthGrantEdit> GetExistingAsync(BirthGrantDto dtoItem)
        {
            var b = await DataPortal.FetchAsync<BirthGrantEditGetter>(dtoItem);
            return b.BirthGrant;
        }

        public BirthGrantEditGetter()
        { }

        [Create]
        private async Task CreateAsync(int examId)
        {
            // A null DTO from the DAL still yields a BirthGrantEdit, left with default values.
            BirthGrant = await BirthGrantEdit.CreateNewForExamIdAsync(examId);
        }

        [Fetch]
        private async Task FetchAsync(int id)
        {
            // Fails with the exception that BirthGrantEdit's fetch raises when no record exists
            // for the id.
            BirthGrant = await BirthGrantEdit.GetExistingAsync(id);
        }

        [Fetch]
        private async Task FetchAsync(BirthGrantDisplay displayItem)
        {
            // The display item is converted with ToDto and loaded through the DTO overload, so no
            // DAL read by id takes place.
            BirthGrant = await BirthGrantEdit.GetExistingAsync(displayItem.ToDto());
        }

        [Fetch]
        private async Task FetchAsync(BirthGrantDto dto)
        {
            BirthGrant = await BirthGrantEdit.GetExistingAsync(dto);
        }
    }
}
