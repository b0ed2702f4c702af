/*
 * Writes the warnings section of a patient summary. ZapisPacientskehoSumaruGenericRequest does all
 * the building and parsing, and this class supplies only its display name, message class and
 * RequestType.
 */
using SelroLor.EHealth.Api;

namespace SelroLor.EHealth.Requests
{
    internal class ZapisPacientskehoSumaruVarovaniaRequest : ZapisPacientskehoSumaruGenericRequest<PacientskySumarVarovania>
    {
        #region Public Properties

        public override string ReadableName { get; } = "Zapíš pacientsky sumár - Varovania";

        public override string MessageClassName { get; } = "ZapisPacientskehoSumaruVarovania_v2";

        #endregion

        /// <summary>
        /// The optional messageId is passed unchanged to the base and does not change how the body
        /// is built.
        /// </summary>
        public ZapisPacientskehoSumaruVarovaniaRequest(JruzEntity department, JruzCodingSchemeEntry specialization,
            Params.ZapisPacientskehoSumaruVarovaniaVstup requestParams, System.Guid? messageId = null)
            : base(department, specialization, requestParams, messageId)
        {
            // Sets the request type used for this warnings write.
            RequestType = RequestType.ZapisPacientskehoSumaruVarovania;
        }
    }
}
