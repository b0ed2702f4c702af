/*
 * Write input that holds a single obstetric anamnesis rather than a list.
 */
using SelroLor.EHealth.Api;
using System.Collections.Generic;

namespace SelroLor.EHealth.Params
{
    public class ZapisPacientskehoSumaruPorodnickaAnamnezaVstup : ZapisPacientskehoSumaruVstup<PacientskySumarPorodnickaAnamneza>
    {
        public PacientskySumarPorodnickaAnamneza PorodnickaAnamneza { get; set; }

        /// <summary>
        /// Each read builds a new list that holds the single item, or an empty list when it is
        /// null, so changes to the list never reach the property.
        /// </summary>
        internal override IList<PacientskySumarPorodnickaAnamneza> PacientskeSumare => PorodnickaAnamneza == null ?
            new List<PacientskySumarPorodnickaAnamneza>() : new List<PacientskySumarPorodnickaAnamneza>() { PorodnickaAnamneza };
    }
}
