/*
 * Read-only CSLA list of exam restriction access log entries, filled as a child from the API's
 * LogPristupu records.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using NLog;
using SelroLor.EHealth.Api;
using Csla;

namespace SelroLor.EHealth.Bl.ExamRestriction
{
    [Serializable]
    public class ExamRestrictionAccessLogList : Csla.ReadOnlyListBase<ExamRestrictionAccessLogList, ExamRestrictionAccessLogDisplay>
    {
        [FetchChild]
        private async Task FetchChildAsync(IReadOnlyList<LogPristupu> list, EHealthClient client)
        {
            // Null or empty input leaves the list empty.
            if (list == null || list.Count == 0)
                return;

            // LoadListMode allows Add on the read-only list. Entries are fetched one at a time, so
            // the list keeps the source order.
            using (LoadListMode)
            {
                foreach (var item in list)
                {
                    var r = await DataPortal.FetchChildAsync<ExamRestrictionAccessLogDisplay>(item, client);
                    Add(r);
                }
            }
        }
    }
}
