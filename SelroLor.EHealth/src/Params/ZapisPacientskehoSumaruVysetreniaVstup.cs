/*
 * Write input for examination results, passed on through PacientskeSumare.
 */
using SelroLor.EHealth.Api;
using System.Collections.Generic;

namespace SelroLor.EHealth.Params
{
    public class ZapisPacientskehoSumaruVysetreniaVstup : ZapisPacientskehoSumaruVstup<PacientskySumarVysledokVysetrenia>
    {
        public IList<PacientskySumarVysledokVysetrenia> VysledkyVysetreni { get; set; }

        /// <summary>
        /// A null VysledkyVysetreni gives a new empty list; otherwise the same list instance is
        /// returned.
        /// </summary>
        internal override IList<PacientskySumarVysledokVysetrenia> PacientskeSumare => VysledkyVysetreni ?? new List<PacientskySumarVysledokVysetrenia>();
    }
}
