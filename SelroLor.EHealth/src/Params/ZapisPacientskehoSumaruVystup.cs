/*
 * Response listing the ids of the patient-summary entries that were written.
 */
using SelroLor.EHealth.Api;
using System.Collections.Generic;

namespace SelroLor.EHealth.Params
{
    public class ZapisPacientskehoSumaruVystup : EHealthResponseParamsBase
    {
        public List<IdPacientskehoSumaru> IdZapisanychPacientskychSumarov { get; set; }
    }
}
