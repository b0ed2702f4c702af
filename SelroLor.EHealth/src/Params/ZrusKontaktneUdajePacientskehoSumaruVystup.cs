/*
 * Response carrying only whether the contact-data cancellation succeeded.
 */
using SelroLor.EHealth.Api;

namespace SelroLor.EHealth.Params
{
    public class ZrusKontaktneUdajePacientskehoSumaruVystup : EHealthResponseParamsBase
    {
        public bool ZrusenieUspesne { get; set; }
    }
}
