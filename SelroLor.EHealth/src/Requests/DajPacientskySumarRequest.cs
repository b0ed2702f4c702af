/*
 * Fetches a patient summary for one patient and turns the reply into summary records. The
 * constructor sets the request type. CreateRequestXmlString turns the patient identifier into an
 * ESID with EpzpManager and the current SamlToken. It then copies each optional area selector from
 * RequestParams into an IdentifikatorPacienta_v3 and serializes that object as the request body.
 * ParseResponseXmlString reads ResponseBodyXml as an EHR_EXTRACT and leaves the conversion to
 * summaries to EhrExtractHelper. SamlToken and ResponseBodyXml must be set before these two
 * overrides run.
 */
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Extensions;
using SelroLor.EHealth.Helpers;
using SelroLor.EHealth.Modules.SmartCard;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Xsd.EhrExtract;
using SelroLor.EHealth.Xsd.PacientskySumar;
using SelroLor.Utils.Xml;

namespace SelroLor.EHealth.Requests
{
    internal class DajPacientskySumarRequest : EhRequestGeneric<DajPacientskySumarVstup, DajPacientskySumarVystup>
    {
        #region Public Properties

        /// <summary>
        /// Human-readable label of the operation, with diacritics.
        /// </summary>
        public override string ReadableName { get; } = "Daj pacientsky sumár";

        /// <summary>
        /// Message class sent to the service; the _v3 suffix matches the IdentifikatorPacienta_v3
        /// body built below.
        /// </summary>
        public override string MessageClassName { get; } = "DajPacientskySumar_v3";

        #endregion

        public DajPacientskySumarRequest(JruzEntity department, JruzCodingSchemeEntry specialization,
            DajPacientskySumarVstup requestParams)
            : base(department, specialization, requestParams)
        {
            // Must be set here because the base constructor does not receive the request type.
            RequestType = RequestType.DajPacientskySumar;
        }

        #region Protected Methods

        protected override string CreateRequestXmlString()
        {
            // Here the ESID is built from the patient id and token only. The write requests in the
            // generic base also pass the serialized message.
            JruzEntity idPrjZs = JruzEntity.RcPrZs(EpzpManager.CreateEsid(RequestParams.IdPrZs, SamlToken));
            // Each area uses ?. so an area left null in RequestParams stays null instead of being
            // converted. Only the areas the caller filled in are set on the query.
            var identifikacia = new IdentifikatorPacienta_v3
            {
                IdPacienta = idPrjZs.ToEHealthPacientskySumarIdPrjZs(),
                OblastLiekovaAnamneza = RequestParams.OblastLiekovaAnamneza?.ToEHealthPacientskySumarType(),
                OblastOsobnaAnamnezaChirurgickeVykony = RequestParams.OblastOsobnaAnamnezaChirurgickeVykony?.ToEHealthPacientskySumarType(),
                OblastOsobnaAnamnezaOckovaciZaznam = RequestParams.OblastOsobnaAnamnezaOckovaciZaznam?.ToEHealthPacientskySumarType(),
                OblastOsobnaAnamnezaTerapeutickeOdporucanie = RequestParams.OblastOsobnaAnamnezaTerapeutickeOdporucanie?.ToEHealthPacientskySumarType(),
                OblastOsobnaAnamnezaZdravotneObmedzenia = RequestParams.OblastOsobnaAnamnezaZdravotneObmedzenia?.ToEHealthPacientskySumarType(),
                OblastPorodnickaAnamneza = RequestParams.OblastPorodnickaAnamneza?.ToEHealthPacientskySumarType(),
                OblastSocialnaAnamnezaAbuzus = RequestParams.OblastSocialnaAnamnezaAbuzus?.ToEHealthPacientskySumarType(),
                OblastVarovaniaAlergie = RequestParams.OblastVarovaniaAlergie?.ToEHealthPacientskySumarType(),
                OblastVarovaniaNeziaduceUcinkyOckovani = RequestParams.OblastVarovaniaNeziaduceUcinkyOckovani?.ToEHealthPacientskySumarType(),
                OblastVysledkyVysetreniKrvnaSkupina = RequestParams.OblastVysledkyVysetreniKrvnaSkupina?.ToEHealthPacientskySumarType(),
                OblastVysledkyVysetreniKrvnyTlak = RequestParams.OblastVysledkyVysetreniKrvnyTlak?.ToEHealthPacientskySumarType(),
                OblastVysledkyVysetreniVitalneHodnoty = RequestParams.OblastVysledkyVysetreniVitalneHodnoty?.ToEHealthPacientskySumarType(),
                OblastZdravotneProblemyZavazneDiagnozy = RequestParams.OblastZdravotneProblemyZavazneDiagnozy?.ToEHealthPacientskySumarType(),
                OblastZdravProblemZdravotnePomocky = RequestParams.OblastZdravProblemZdravotnePomocky?.ToEHealthPacientskySumarType(),
                OblastZdravProblemRestrikcia = RequestParams.OblastZdravProblemRestrikcia?.ToEHealthPacientskySumarType()
            };

            string requestContent = SerializerHelper.SerializeObjectToXml(identifikacia, true);

            return requestContent;
        }

        protected override void ParseResponseXmlString()
        {
            // No null check follows, so an empty or unreadable body reaches EhrExtractHelper as
            // is.
            EHR_EXTRACT vystup = SerializerHelper.DeserializeXmlToObject<EHR_EXTRACT>(ResponseBodyXml);
            // Overwrites any earlier ResponseParams with a new result object built only from this
            // reply.
            ResponseParams = new DajPacientskySumarVystup
            {
                PacientskeSumare = EhrExtractHelper.ParseDajPacientskySumarExtract(vystup)
            };
        }

        #endregion
    }
}
