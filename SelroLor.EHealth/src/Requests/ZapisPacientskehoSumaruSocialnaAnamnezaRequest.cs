/*
 * Writes the social-history section of a patient summary. The type argument
 * PacientskySumarSocialnaAnamnezaAbuzy picks the record type, and everything else is inherited
 * from ZapisPacientskehoSumaruGenericRequest.
 */
using SelroLor.EHealth.Api;

namespace SelroLor.EHealth.Requests
{
    internal class ZapisPacientskehoSumaruSocialnaAnamnezaRequest : ZapisPacientskehoSumaruGenericRequest<PacientskySumarSocialnaAnamnezaAbuzy>
    {
        #region Public Properties

        public override string ReadableName { get; } = "Zapíš pacientsky sumár - Sociálna anamnéza";

        /// <summary>
        /// The message name says SocialnaAnamneza, while the record type and the reading side use
        /// the abuse area.
        /// </summary>
        public override string MessageClassName { get; } = "ZapisPacientskehoSumaruSocialnaAnamneza_v2";

        #endregion

        public ZapisPacientskehoSumaruSocialnaAnamnezaRequest(JruzEntity department, JruzCodingSchemeEntry specialization,
            Params.ZapisPacientskehoSumaruSocialnaAnamnezaVstup requestParams, System.Guid? messageId = null)
            : base(department, specialization, requestParams, messageId)
        {
            // Sets only the request type; queueing and the message ID come from the base.
            RequestType = RequestType.ZapisPacientskehoSumaruSocialnaAnamneza;
        }
    }
}
