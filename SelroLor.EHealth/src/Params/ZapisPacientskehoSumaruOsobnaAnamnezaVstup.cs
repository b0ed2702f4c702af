/*
 * Write input for personal-anamnesis entries, exposed to the library through the shared
 * PacientskeSumare list.
 */
using SelroLor.EHealth.Api;
using System.Collections.Generic;

namespace SelroLor.EHealth.Params
{
    public class ZapisPacientskehoSumaruOsobnaAnamnezaVstup : ZapisPacientskehoSumaruVstup<PacientskySumarOsobnaAnamneza>
    {
        public IList<PacientskySumarOsobnaAnamneza> OsobneAnamnezy { get; set; }

        /// <summary>
        /// When OsobneAnamnezy is null it returns a new empty list, so callers can enumerate
        /// without a null check.
        /// </summary>
        internal override IList<PacientskySumarOsobnaAnamneza> PacientskeSumare => OsobneAnamnezy ?? new List<PacientskySumarOsobnaAnamneza>();
    }
}
