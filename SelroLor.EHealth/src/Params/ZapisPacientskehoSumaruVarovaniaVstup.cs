/*
 * Write input for patient-summary warnings, passed on through PacientskeSumare.
 */
using SelroLor.EHealth.Api;
using System.Collections.Generic;

namespace SelroLor.EHealth.Params
{
    public class ZapisPacientskehoSumaruVarovaniaVstup : ZapisPacientskehoSumaruVstup<PacientskySumarVarovania>
    {
        public IList<PacientskySumarVarovania> Varovania { get; set; }

        /// <summary>
        /// When Varovania is null it falls back to a new empty list.
        /// </summary>
        internal override IList<PacientskySumarVarovania> PacientskeSumare => Varovania ?? new List<PacientskySumarVarovania>();
    }
}
