/*
 * Builds the v7 request that searches examination records for a requester. It fills the request
 * object from the typed input, identifies the patient by an ESID derived from the input and the
 * SAML token, and serializes the object to XML. The response body XML is deserialized as an EHR
 * extract and converted into the output's examination records.
 */
using System;
using SelroLor.EHealth.Modules.SmartCard;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Xsd.Vysetrenia;
using NLog;
using SelroLor.Utils.Xml;
using SelroLor.EHealth.Helpers;
using SelroLor.EHealth.Extensions;

namespace SelroLor.EHealth.Requests
{
    internal class VyhladajZaznamyOVysetreniPreZiadatelaRequest : EhRequestGeneric<VyhladajZaznamyOVysetreniPreZiadatelaVstup, VyhladajZaznamyOVysetreniPreZiadatelaVystup>
    {
        public override string ReadableName { get; } = "Vyhľadaj záznamy o vyšetrení pre žiadateľa";

        public override string MessageClassName { get; } = "VyhladajZaznamyOVysetreniPreZiadatela_v7";

        public VyhladajZaznamyOVysetreniPreZiadatelaRequest(Api.JruzEntity department, Api.JruzCodingSchemeEntry specialization, VyhladajZaznamyOVysetreniPreZiadatelaVstup requestParams)
            : base(department, specialization, requestParams)
        {
            RequestType = RequestType.VyhladajZaznamyOVysetreniPredZiadatela;
        }

        protected override string CreateRequestXmlString()
        {
            var vstup = new VyhladajZaznamyOVysetreniachPreZiadatela_v7_Request()
            {
                ExternyIDVymennehoListku = RequestParams.IdOdporucaniaNaVysetrenie == null ? null : (RequestParams.IdOdporucaniaNaVysetrenie.Value.Value),
                Odporucanie_Odpoved = RequestParams.TypOdpovede.ToEHealthVysetreniaType(),
                Pacient = new IdPrjZS
                {
                    extension = EpzpManager.CreateEsid(RequestParams.IdPrZs, SamlToken),
                    root = new OID
                    {
                        oid = "1.3.158.00165387.100.40.110"
                    }
                }
            };

            // When the caller gives no paging, the first page with 15 entries is requested (Index
            // 1, VelkostStranky 15).
            vstup.Strankovanie_Metadata = RequestParams.Strankovanie?.ToEHealthVysetreniaType();
            if (vstup.Strankovanie_Metadata == null)
            {
                vstup.Strankovanie_Metadata = new Strankovanie_Metadata()
                {
                    Index = 1,
                    VelkostStranky = 15,
                };
            }
            
            return vstup.SerializeObjectToXml(true);
        }

        protected override void ParseResponseXmlString()
        {
            // The whole ResponseBodyXml is read as a single EHR_EXTRACT.
            var responseParams = ResponseBodyXml.DeserializeXmlToObject<Xsd.EhrExtract.EHR_EXTRACT>();

            ResponseParams = new VyhladajZaznamyOVysetreniPreZiadatelaVystup()
            {
                ZaznamyOVysetreniach = EhrExtractHelper.ParseVyhladajZaznamyOVysetreniachExtract(responseParams),
            };
        }
    }
}
