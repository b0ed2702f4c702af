/*
 * Writes the examination-results section of a patient summary. The generic section base does the
 * extract, the eHtalk wrapping and the ESID handling, and this class names the message and sets
 * its RequestType.
 */
using SelroLor.EHealth.Api;

namespace SelroLor.EHealth.Requests
{
    internal class ZapisPacientskehoSumaruVysetreniaRequest : ZapisPacientskehoSumaruGenericRequest<PacientskySumarVysledokVysetrenia>
    {
        #region Public Properties

        public override string ReadableName { get; } = "Zapíš pacientsky sumár - Výsledky vyšetrení";

        public override string MessageClassName { get; } = "ZapisPacientskehoSumaruVysetrenia_v2";

        #endregion

        /// <summary>
        /// The input type must match the base's
        /// ZapisPacientskehoSumaruVstup&lt;PacientskySumarVysledokVysetrenia&gt; parameter.
        /// </summary>
        public ZapisPacientskehoSumaruVysetreniaRequest(JruzEntity department, JruzCodingSchemeEntry specialization,
            Params.ZapisPacientskehoSumaruVysetreniaVstup requestParams, System.Guid? messageId = null)
            : base(department, specialization, requestParams, messageId)
        {
            // RequestType is set here because the base constructor does not receive it.
            RequestType = RequestType.ZapisPacientskehoSumaruVysetrenia;
        }
    }
}
