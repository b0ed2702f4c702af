/*
 * Write input for social-anamnesis abuse entries, passed on through PacientskeSumare.
 */
using SelroLor.EHealth.Api;
using System.Collections.Generic;

namespace SelroLor.EHealth.Params
{
    public class ZapisPacientskehoSumaruSocialnaAnamnezaVstup : ZapisPacientskehoSumaruVstup<PacientskySumarSocialnaAnamnezaAbuzy>
    {
        public IList<PacientskySumarSocialnaAnamnezaAbuzy> SocialneAnamnezyAbuzy { get; set; }

        /// <summary>
        /// A null list gives a fresh empty list; a list that is set is returned as the same
        /// reference, not a copy.
        /// </summary>
        internal override IList<PacientskySumarSocialnaAnamnezaAbuzy> PacientskeSumare => SocialneAnamnezyAbuzy ?? new List<PacientskySumarSocialnaAnamnezaAbuzy>();
    }
}
