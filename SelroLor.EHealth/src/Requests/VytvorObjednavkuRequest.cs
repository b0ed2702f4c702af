/*
 * Creates new orders and maps the reply into their resulting states. CreateRequestXmlString
 * combines the global system identifier, the department and provider ids, the optional creation
 * date and the converted new orders, then serializes them. ParseResponseXmlString deserializes
 * ResponseBodyXml and stores the converted states in ResponseParams.
 */
using System;
using System.Linq;
using System.Net.Http.Headers;
using System.Xml.Serialization;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Extensions;
using SelroLor.EHealth.Modules;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Xsd.Objednania;
using SelroLor.Utils.Xml;

namespace SelroLor.EHealth.Requests
{
    /// <inheritdoc />
    internal class VytvorObjednavkuRequest : EhRequestGeneric<VytvorObjednavkuVstup, VytvorObjednavkuVystup>
    {
        public override string ReadableName { get; } = "Vytvor objednávku";
        public override string MessageClassName { get; } = "VytvorObjednavku_v2";

        public VytvorObjednavkuRequest(JruzEntity department, JruzCodingSchemeEntry specialization,
            VytvorObjednavkuVstup requestParams, Guid? messageId = null) : base(department, specialization, requestParams, messageId)
        {
            // Flagged queueable; the optional messageId is passed to the base constructor.
            IsQueueable = true;
            RequestType = RequestType.VytvorObjednavku;
        }


        /// <inheritdoc />
        protected override string CreateRequestXmlString()
        {
            // ehr_system is read from the static EHealthClient.GlobalConfiguration when the body
            // is built, not when the request is constructed, so a change made in between is picked
            // up. NoveObjednavky must be non-null for Select.
            var requestType = new Xsd.Objednania.VytvorObjednavkuRequest
            {
                ehr_system = EHealthClient.GlobalConfiguration.EhSystemUid.ToEHealthObjednaniaEhrSystem(),
                IdOUPZS = RequestParams.IdOupzs.ToEHealthObjednaniaType(),
                IdZPr = RequestParams.IdZPr.ToEHealthObjednaniaType(),
                DatumVytvorenia = RequestParams.DatumVytvorenia,
                DatumVytvoreniaSpecified = RequestParams.DatumVytvorenia.HasValue,
                NoveObjednavky = RequestParams.NoveObjednavky
                    .Select(novaObjednavka => novaObjednavka.ToEHealthObjednaniaType()).ToArray()
            };

            var resultXml = SerializerHelper.SerializeObjectToXml(requestType, true);
            return resultXml;
        }

        /// <inheritdoc />
        protected override void ParseResponseXmlString()
        {
            var result = SerializerHelper.DeserializeXmlToObject<VytvorObjednavkuResponse>(ResponseBodyXml);

            // A null NovyStavObjednavok becomes an empty list, so the output never holds a null
            // NoveStavyObjednavok.
            var returned = new VytvorObjednavkuVystup
            {
                ZmenaStavuObjednavky = new ZmenaStavuObjednavky
                {
                    NoveStavyObjednavok =
                        result.NovyStavObjednavok?.Select(novyStavObjednavky => novyStavObjednavky.FromEHealthObjednaniaType())
                            .ToList() ?? new System.Collections.Generic.List<Api.NovyStavObjednavky>()
                }
            };

            ResponseParams = returned;
        }
    }
}
