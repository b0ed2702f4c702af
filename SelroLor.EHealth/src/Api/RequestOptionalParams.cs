/*
 * Optional request settings: correlation and business Guids plus two flags about queued running.
 */
using System;

namespace SelroLor.EHealth.Api
{
    public class RequestOptionalParams
    {
        public Guid CorrelationId { get; set; }

        public Guid BusinessId { get; set; }

        public bool RunsFromQueue { get; set; }

		public bool IsQueued { get; set; }
    }
}
