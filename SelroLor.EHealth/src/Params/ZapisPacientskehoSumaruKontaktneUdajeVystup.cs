/*
 * Response carrying only whether the contact-data write succeeded.
 */
using SelroLor.EHealth.Api;

namespace SelroLor.EHealth.Params
{
    public class ZapisPacientskehoSumaruKontaktneUdajeVystup : EHealthResponseParamsBase
    {
        public bool ZapisUspesny { get; set; }
    }
}
