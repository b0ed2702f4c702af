/*
 * Response returning the id of the cancelled patient-summary entry.
 */
using SelroLor.EHealth.Api;

namespace SelroLor.EHealth.Params
{
    public class ZrusZapisZPacientskehoSumaruVystup : EHealthResponseParamsBase
    {
        public IdPacientskehoSumaru IdZrusenehoPacientskhoSumaru { get; set; }
    }
}
