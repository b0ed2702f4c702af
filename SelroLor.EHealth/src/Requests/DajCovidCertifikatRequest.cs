/*
 * Builds the XML body of the request that fetches one COVID certificate, and reads the certificate
 * document from the reply. The patient id is turned into an ESID with the request's SAML token
 * before it goes into the body. The reply in ResponseBodyXml is deserialized and reduced to its
 * document.
 */
using System;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Extensions;
using SelroLor.EHealth.Helpers;
using SelroLor.EHealth.Modules.SmartCard;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Xsd.Common;
using SelroLor.EHealth.Xsd.CovidCertifikat;
using SelroLor.EHealth.Xsd.Dpn;
using SelroLor.EHealth.Xsd.EhrExtract;
using SelroLor.Utils.Xml;

namespace SelroLor.EHealth.Requests
{
    internal class DajCovidCertifikatRequest : EhRequestGeneric<DajCovidCertifikatVstup, DajCovidCertifikatVystup>
    {
        public override String ReadableName { get; } = "Daj COVID certifikát";
        public override String MessageClassName { get; } = "DajCovidCertifikat";

        public DajCovidCertifikatRequest(JruzEntity department, JruzCodingSchemeEntry specialization, DajCovidCertifikatVstup requestParams, Guid? messageId = null)
            : base(department, specialization, requestParams, messageId)
        {
            RequestType = RequestType.DajCovidCertifikat;
        }

        protected override String CreateRequestXmlString()
        {
            // The patient is not sent by the raw id but by an ESID built from that id together
            // with SamlToken. The body therefore depends on the token held at build time.
            String esidPacienta = EpzpManager.CreateEsid(RequestParams.IdPacienta, SamlToken);

            // Fully qualified because this class has the same name as the generated schema type.
            Xsd.CovidCertifikat.DajCovidCertifikatRequest request = new Xsd.CovidCertifikat.DajCovidCertifikatRequest()
            {
                IdPacienta = new IdPrZS()
                {
                    extension = esidPacienta,
                    root = new OIDPrZS()
                    {
                        oid = OIDPrZSOid.Item131580016538710040110,
                    },
                },
                TypCertifikatu = RequestParams.TypCertifikatu.ToEHealthCovidType(),
                IdCertifikatu = RequestParams.IdCertifikatu,
            };

            String requestBodyXml = SerializerHelper.SerializeObjectToXml(request, indent: true);
            return requestBodyXml;
        }

        protected override void ParseResponseXmlString()
        {
            var response = SerializerHelper.DeserializeXmlToObject<DajCovidCertifikatResponse>(ResponseBodyXml);

            // Only the document is copied into the result. Any other content of the reply is
            // dropped.
            ResponseParams = new DajCovidCertifikatVystup()
            {
                Dokument = response.Dokument,
            };
        }
    }
}
