/*
 * Writes the health-problems section of a patient summary. The
 * PacientskySumarZaznamZdravotnehoProblemu type argument picks the record type, and the whole
 * request flow is inherited from ZapisPacientskehoSumaruGenericRequest.
 */
using SelroLor.EHealth.Api;

namespace SelroLor.EHealth.Requests
{
    internal class ZapisPacientskehoSumaruZdravotneProblemyRequest : ZapisPacientskehoSumaruGenericRequest<PacientskySumarZaznamZdravotnehoProblemu>
    {
        #region Public Properties

        public override string ReadableName { get; } = "Zapíš pacientsky sumár - Zdravotné problémy";

        public override string MessageClassName { get; } = "ZapisPacientskehoSumaruZdravotneProblemy_v2";

        #endregion

        /// <summary>
        /// The messageId is optional and passed unchanged to the base.
        /// </summary>
        public ZapisPacientskehoSumaruZdravotneProblemyRequest(JruzEntity department, JruzCodingSchemeEntry specialization,
            Params.ZapisPacientskehoSumaruZdravotneProblemyVstup requestParams, System.Guid? messageId = null)
            : base(department, specialization, requestParams, messageId)
        {
            // RequestType is the only state this subclass adds to what the base sets.
            RequestType = RequestType.ZapisPacientskehoSumaruZdravotneProblemy;
        }
    }
}
