/*
 * Writes the contact-data section of a patient summary. It uses its own path instead of the
 * generic section base. Patient information and contact persons are serialized, then wrapped in an
 * SDS envelope and encrypted for the patient by EpzpManager. The encrypted bytes go into the Data
 * field of the outer input. That input also carries the patient ESID and the preferred health
 * workers, which are not encrypted. Success is reported only as whether a confirmation could be
 * read from the reply.
 */
using System.Linq;

using SelroLor.EHealth.Api;
using SelroLor.EHealth.Extensions;
using SelroLor.EHealth.Helpers;
using SelroLor.EHealth.Modules.SmartCard;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Xsd.KontaktneUdaje;
using SelroLor.Utils.Xml;

namespace SelroLor.EHealth.Requests
{
    internal class ZapisPacientskehoSumaruKontaktneUdajeRequest : EhRequestGeneric<ZapisPacientskehoSumaruKontaktneUdajeVstup, ZapisPacientskehoSumaruKontaktneUdajeVystup>
    {
        #region Public Properties

        public override string ReadableName { get; } = "Zapíš pacientsky sumár - Kontaktné údaje";

        public override string MessageClassName { get; } = "ZapisPacientskehoSumaruKontaktneUdaje_v4";

        #endregion

        public ZapisPacientskehoSumaruKontaktneUdajeRequest(JruzEntity department, JruzCodingSchemeEntry specialization,
            ZapisPacientskehoSumaruKontaktneUdajeVstup requestParams, System.Guid? messageId = null)
            : base(department, specialization, requestParams, messageId)
        {
            // Queueable like the generic section writes, although this class does not derive from
            // that base.
            IsQueueable = true;
            RequestType = RequestType.ZapisPacientskehoSumaruKontaktneUdaje;
        }

        #region Protected Methods

        protected override string CreateRequestXmlString()
        {
            // A null KontaktneOsoby leaves the array null; an empty list gives an empty array.
            var pacientskySumarKontaktneUdaje = new PacientskySumarKontaktneUdajeZapis_v4
            {
                InformacieOPacientovi_v4 =  RequestParams.InformacieOPacientovi?.ToEHealthKontaktneUdajeType(),
                KontaktneOsoby_v4 = RequestParams.KontaktneOsoby?.Select(kontaktnaOsoba => kontaktnaOsoba.ToEHealthKontaktneUdajeType()).ToArray()
            };

            string unsignedContent = SerializerHelper.SerializeObjectToXml(pacientskySumarKontaktneUdaje, true);
            // The encryption is keyed to IdPrZs, the same patient id used for the ESID below.
            byte[] content = EpzpManager.WrapWithSdsEnvelopeAndEncrypt(unsignedContent, RequestParams.IdPrZs);

            // The ESID is built without a message string, unlike in
            // ZapisPacientskehoSumaruGenericRequest.
            string esid = EpzpManager.CreateEsid(RequestParams.IdPrZs, SamlToken);

            var vstup = new KontaktneUdajePacientskehoSumaraVstup_v4
            {
                IdPacienta = JruzEntity.RcPrZs(esid).ToEHealthKontaktneUdajeType(),
                Data = content,
                PreferovaniPracovniciZdravotnejStarostlivosti = RequestParams.PreferovaniZdravotnickiPracovnici?.Select(preferovanyZdravotnickyPracovnik => preferovanyZdravotnickyPracovnik.ToEHealthKontaktneUdajeType()).ToArray()
            };
            string requestContent = SerializerHelper.SerializeObjectToXml(vstup, true);

            return requestContent;
        }

        protected override void ParseResponseXmlString()
        {
            PotvrdenieUlozeniaZmien potvrdenieUlozeniaZmien = SerializerHelper.DeserializeXmlToObject<PotvrdenieUlozeniaZmien>(ResponseBodyXml);
            ResponseParams = new ZapisPacientskehoSumaruKontaktneUdajeVystup
            {
                ZapisUspesny = potvrdenieUlozeniaZmien != null
            };
        }

        #endregion
    }
}
