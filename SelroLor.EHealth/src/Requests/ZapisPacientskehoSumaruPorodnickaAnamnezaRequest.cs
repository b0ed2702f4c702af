/*
 * Writes the obstetric-history section of a patient summary. The generic section base does the
 * extract building, ESID insertion and reply parsing, and this class adds only its names and
 * request type.
 */
using SelroLor.EHealth.Api;

namespace SelroLor.EHealth.Requests
{
    internal class ZapisPacientskehoSumaruPorodnickaAnamnezaRequest : ZapisPacientskehoSumaruGenericRequest<PacientskySumarPorodnickaAnamneza>
    {
        #region Public Properties

        public override string ReadableName { get; } = "Zapíš pacientsky sumár - Pôrodnícka anamnéza";

        public override string MessageClassName { get; } = "ZapisPacientskehoSumaruPorodnickaAnamneza_v2";

        #endregion

        /// <summary>
        /// The Params input type is passed where the base expects
        /// ZapisPacientskehoSumaruVstup&lt;PacientskySumarPorodnickaAnamneza&gt;, so the two must
        /// match.
        /// </summary>
        public ZapisPacientskehoSumaruPorodnickaAnamnezaRequest(JruzEntity department, JruzCodingSchemeEntry specialization,
            Params.ZapisPacientskehoSumaruPorodnickaAnamnezaVstup requestParams, System.Guid? messageId = null)
            : base(department, specialization, requestParams, messageId)
        {
            // RequestType is the only value this constructor sets itself.
            RequestType = RequestType.ZapisPacientskehoSumaruPorodnickaAnamneza;
        }
    }
}
