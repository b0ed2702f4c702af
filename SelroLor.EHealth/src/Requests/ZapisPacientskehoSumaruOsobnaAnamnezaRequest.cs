/*
 * Writes the personal-history section of a patient summary. The type argument picks the record
 * type, and all building, ESID handling and reply parsing come from
 * ZapisPacientskehoSumaruGenericRequest.
 */
using SelroLor.EHealth.Api;

namespace SelroLor.EHealth.Requests
{
    internal class ZapisPacientskehoSumaruOsobnaAnamnezaRequest : ZapisPacientskehoSumaruGenericRequest<PacientskySumarOsobnaAnamneza>
    {
        #region Public Properties

        public override string ReadableName { get; } = "Zapíš pacientsky sumár - Osobná anamnéza";

        /// <summary>
        /// The _v2 suffix applies to the generic section messages; contact data uses _v4.
        /// </summary>
        public override string MessageClassName { get; } = "ZapisPacientskehoSumaruOsobnaAnamneza_v2";

        #endregion

        public ZapisPacientskehoSumaruOsobnaAnamnezaRequest(JruzEntity department, JruzCodingSchemeEntry specialization,
            Params.ZapisPacientskehoSumaruOsobnaAnamnezaVstup requestParams, System.Guid? messageId = null)
            : base(department, specialization, requestParams, messageId)
        {
            // The base already made the request queueable; only the type is set here.
            RequestType = RequestType.ZapisPacientskehoSumaruOsobnaAnamneza;
        }
    }
}
