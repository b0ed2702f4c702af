/*
 * Builds or loads a SickNoteEdit through the CSLA data portal. Each public static method passes
 * its arguments to DataPortal.CreateAsync or FetchAsync, which runs the [Create] or [Fetch] method
 * whose parameters match them. That method gets the SickNoteEdit from that type's own factory,
 * stores it in SickNote, and then warms the shared coding-scheme cache. The static caller returns
 * only SickNote, so the wrapper object itself is dropped.
 */
using SelroLor.EHealth.Dal.SickNote;
using SelroLor.EHealth.Bl.Common;
using System;
using System.Threading.Tasks;
using Csla;

namespace SelroLor.EHealth.Bl.SickNote
{
    #region Assets & Imports

    using Csla.Core;

    #endregion

    /// <remarks>
    /// <para>
    /// namespace <c>SelroLor.EHealth.Bl.SickNote</c>.
    /// Class <c>SickNoteEditGetter</c>.
    /// </para>
    /// </remarks>
    [Serializable]
    public class SickNoteEditGetter 
        : ReadOnlyBase<SickNoteEditGetter>
    {
        #region Properties
        /// <summary>
        /// CSLA keeps the value in the object's field manager under this registration; the private
        /// setter uses LoadProperty, so it sets the value without CSLA's authorization and rule
        /// checks.
        /// </summary>
        public static readonly PropertyInfo<SickNoteEdit> SickNoteProperty = RegisterProperty<SickNoteEdit>("SickNote");

        public SickNoteEdit SickNote
        {
            get { return GetProperty(SickNoteProperty); }
            private set { LoadProperty(SickNoteProperty, value); }
        }
        #endregion

        /// <summary>
        /// Reached by the provider-only CreateNewAsync overload. The blank SickNoteEdit is built
        /// without the provider, which is used here only to fill the cache.
        /// </summary>
        [Create]
        async Task CreateAsync(IEHealthCodingSchemeDataProvider codingSchemeDataProvider)
        {
            SickNote = await SickNoteEdit.CreateNewAsync();
            await LoadCodingSchemesAsync(codingSchemeDataProvider);
        }

        public static async Task<SickNoteEdit> CreateNewForExamAsync(
            int examId,
            IEHealthCodingSchemeDataProvider codingSchemeDataProvider)
        {
            // CSLA picks the [Create] method taking an int and a provider, which forwards the exam
            // id to SickNoteEdit.CreateNewForExamAsync.
            var cmd = await DataPortal.CreateAsync<SickNoteEditGetter>(examId, codingSchemeDataProvider);
            return cmd.SickNote;
        }

        [Create]
        async Task CreateAsync(int examId, IEHealthCodingSchemeDataProvider codingSchemeDataProvider)
        {
            SickNote = await SickNoteEdit.CreateNewForExamAsync(examId, codingSchemeDataProvider);
            await LoadCodingSchemesAsync(codingSchemeDataProvider);
        }

        /// <summary>
        /// Starts a new SickNoteEdit from a SickNoteDisplay, not a fetch of the stored note.
        /// GetExistingAsync with the same argument type goes through Fetch instead.
        /// </summary>
        public static async Task<SickNoteEdit> CreateNewAsync(
            SickNoteDisplay display,
            IEHealthCodingSchemeDataProvider codingSchemeDataProvider)
        {
            var cmd = await DataPortal.CreateAsync<SickNoteEditGetter>(display, codingSchemeDataProvider);
            return cmd.SickNote;
        }

        [Create]
        async Task CreateAsync(SickNoteDisplay display, IEHealthCodingSchemeDataProvider codingSchemeDataProvider)
        {
            SickNote = await SickNoteEdit.CreateNewAsync(display, codingSchemeDataProvider);
            await LoadCodingSchemesAsync(codingSchemeDataProvider);
}

        /// <summary>
        /// Same pattern as the other factories, but the new SickNoteEdit is seeded from a
        /// SickNoteDto.
        /// </summary>
        public static async Task<SickNoteEdit> CreateNewAsync(
            SickNoteDto dto,
            IEHealthCodingSchemeDataProvider codingSchemeDataProvider)
        {
            var cmd = await DataPortal.CreateAsync<SickNoteEditGetter>(dto, codingSchemeDataProvider);
            return cmd.SickNote;
        }

        [Create]
        async Task CreateAsync(SickNoteDto dto, IEHealthCodingSchemeDataProvider codingSchemeDataProvider)
        {
            SickNote = await SickNoteEdit.CreateNewAsync(dto, codingSchemeDataProvider);
            await LoadCodingSchemesAsync(codingSchemeDataProvider);
        }

        public static async Task<SickNoteEdit> CreateNewAsync(IEHealthCodingSchemeDataProvider codingSchemeDataProvider)
        {
            var cmd = await DataPortal.CreateAsync<SickNoteEditGetter>(codingSchemeDataProvider);
            return cmd.SickNote;
        }

        /// <summary>
        /// Uses FetchAsync rather than CreateAsync, so CSLA runs the [Fetch] method taking an int
        /// id.
        /// </summary>
        public static async Task<SickNoteEdit> GetExistingAsync(
            int id,
            IEHealthCodingSchemeDataProvider codingSchemeDataProvider)
        {
            var cmd = await DataPortal.FetchAsync<SickNoteEditGetter>(id, codingSchemeDataProvider);
            return cmd.SickNote;
        }
        [Fetch]
        async Task FetchAsync(int id, IEHealthCodingSchemeDataProvider codingSchemeDataProvider)
        {
            SickNote = await SickNoteEdit.GetExistingAsync(id, codingSchemeDataProvider);
            await LoadCodingSchemesAsync(codingSchemeDataProvider);

        }

        /// <summary>
        /// An overload by argument type: a SickNoteDisplay here routes to the second [Fetch]
        /// method, not the int one.
        /// </summary>
        public static async Task<SickNoteEdit> GetExistingAsync(SickNoteDisplay displayItem,
            IEHealthCodingSchemeDataProvider codingSchemeDataProvider)
        {
            var cmd = await DataPortal.FetchAsync<SickNoteEditGetter>(displayItem, codingSchemeDataProvider);
            return cmd.SickNote;
        }
        [Fetch]
        async Task FetchAsync(SickNoteDisplay display, IEHealthCodingSchemeDataProvider codingSchemeDataProvider)
        {
            SickNote = await SickNoteEdit.GetExistingAsync(display, codingSchemeDataProvider);
            await LoadCodingSchemesAsync(codingSchemeDataProvider);
        }


        /// <summary>
        /// Awaits the three cache lookups one after another and discards their results, because
        /// only the side effect of filling the cache is needed. Each construction path calls this
        /// after SickNote is set, so the cache is filled before the caller gets the note.
        /// </summary>
        static async Task LoadCodingSchemesAsync(IEHealthCodingSchemeDataProvider codingSchemeDataProvider)
        {
            // load the cache if it is empty
            await CodingSchemesCache.GetCachedCollectionAsync(
                codingSchemeDataProvider,
                "1.3.158.00165387.100.10.51");
            await CodingSchemesCache.GetCachedCollectionAsync(
                codingSchemeDataProvider,
                "1.3.158.00165387.100.10.265");
            await CodingSchemesCache.GetCachedCollectionAsync(codingSchemeDataProvider, "1.3.158.00165387.100.10.45");
        }
    }
}
