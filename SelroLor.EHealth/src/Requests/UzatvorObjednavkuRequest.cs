/*
 * Closes a batch of orders and maps the reply into the new state of each order.
 * CreateRequestXmlString converts the department and provider ids and every listed order to the
 * schema types, fills in a closing date, and serializes the result. ParseResponseXmlString
 * deserializes ResponseBodyXml and stores the converted states in ResponseParams.
 */
using System;
using System.Linq;
using System.Net.Http.Headers;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Extensions;
using SelroLor.EHealth.Modules;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Xsd.Objednania;
using SelroLor.Utils.Xml;

namespace SelroLor.EHealth.Requests
{
    /// <inheritdoc />
    internal class UzatvorObjednavkuRequest : EhRequestGeneric<UzatvorObjednavkuVstup, UzatvorObjednavkuVystup>
    {
        public override string ReadableName { get; } = "Uzatvor objednávku";
        public override string MessageClassName { get; } = "UzatvorObjednavku_v2";

        public UzatvorObjednavkuRequest(JruzEntity department, JruzCodingSchemeEntry specialization,
            UzatvorObjednavkuVstup requestParams, Guid? messageId = null) : base(department, specialization, requestParams, messageId)
        {
            // Flagged queueable; the optional messageId is handed to the base constructor.
            IsQueueable = true;
            RequestType = RequestType.UzatvorObjednavku;
        }


        /// <inheritdoc />
        protected override string CreateRequestXmlString()
        {
            // UzavreteDna falls back to DateTime.Now, the local time when the XML is built, so the
            // body always carries a closing date. ZoznamObjednavok must be non-null because Select
            // is called on it directly.
            var requestType = new Xsd.Objednania.UzatvorObjednavkuRequest
            {
                IdOUPZS = RequestParams.IdOupzs.ToEHealthObjednaniaType(),
                IdZPr = RequestParams.IdZPr.ToEHealthObjednaniaType(),
                ZoznamObjednavok = RequestParams.ZoznamObjednavok
                    .Select(uzatvorenaObjednavka =>
                        uzatvorenaObjednavka.ToEHealthObjednaniaType()).ToArray(),
                UzavreteDna = RequestParams.UzavreteDna ?? DateTime.Now
            };

            var resultXml = SerializerHelper.SerializeObjectToXml(requestType, true);
            return resultXml;
        }

        /// <inheritdoc />
        protected override void ParseResponseXmlString()
        {
            var result = SerializerHelper.DeserializeXmlToObject<UzatvorObjednavkuResponse>(ResponseBodyXml);

            // The reply's ZoznamObjednavok items become NovyStavObjednavky, the same output shape
            // used by order creation and confirmation. A missing list becomes an empty one.
            var returned = new UzatvorObjednavkuVystup
            {
                ZmenaStavuObjednavky = new ZmenaStavuObjednavky
                {
                    NoveStavyObjednavok = result.ZoznamObjednavok?
                                          .Select(objednavka => objednavka.FromEHealthObjednaniaType()).ToList() ??
                                          new System.Collections.Generic.List<Api.NovyStavObjednavky>()
                }
            };

            ResponseParams = returned;
        }
    }
}
