/*
 * Searches a patient's COVID certificates, optionally narrowed to one type, and returns their
 * metadata. The patient is sent as an ESID built from the id and SAML token. The reply's patient
 * extension and metadata list are mapped into the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
    internal class VyhladajCovidCertifikatyRequest : EhRequestGeneric<VyhladajCovidCertifikatyVstup, VyhladajCovidCertifikatyVystup>
    {
        public override String ReadableName { get; } = "Vyhľadaj COVID certifikáty";
        public override String MessageClassName { get; } = "VyhladajCovidCertifikaty";

        public VyhladajCovidCertifikatyRequest(JruzEntity department, JruzCodingSchemeEntry specialization, VyhladajCovidCertifikatyVstup requestParams, Guid? messageId = null)
            : base(department, specialization, requestParams, messageId)
        {
            RequestType = RequestType.VyhladajCovidCertifikaty;
        }

        protected override String CreateRequestXmlString()
        {
            // The ESID is derived from IdPacienta and SamlToken, the same way as when fetching a
            // single certificate.
            String esidPacienta = EpzpManager.CreateEsid(RequestParams.IdPacienta, SamlToken);

            Xsd.CovidCertifikat.VyhladajCovidCertifikatyRequest request = new Xsd.CovidCertifikat.VyhladajCovidCertifikatyRequest()
            {
                IdPacienta = new IdPrZS()
                {
                    extension = esidPacienta,
                    root = new OIDPrZS()
                    {
                        oid = OIDPrZSOid.Item131580016538710040110,
                    },
                },
                TypCertifikatu = RequestParams.TypCertifikatu?.ToEHealthCovidType() ?? null,
                TypCertifikatuSpecified = RequestParams.TypCertifikatu != null,
            };

            String requestBodyXml = SerializerHelper.SerializeObjectToXml(request, indent: true);
            return requestBodyXml;
        }

        protected override void ParseResponseXmlString()
        {
            var response = SerializerHelper.DeserializeXmlToObject<VyhladajCovidCertifikatyResponse>(ResponseBodyXml);

            var vystup = new VyhladajCovidCertifikatyVystup()
            {
                IdPacienta = new JruzEntity("1.3.158.00165387.100.40.110", response.IdPacienta.extension),
            };

            // A reply with no metadata yields an empty list rather than null. A null entry inside
            // the list maps to a null item.
            vystup.Certifikaty = response.Metadata?.Select(certifikat => certifikat?.FromEHealthCovidType())?.ToList() ?? new List<Api.CovidCertifikatMetadata>();

            ResponseParams = vystup;
        }
    }
}
