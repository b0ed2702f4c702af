/*
 * Sends confirmation of planned order dates and maps the reply into a list of new order states.
 * CreateRequestXmlString converts the department and provider ids and each planned order to the
 * schema types, then serializes them. ParseResponseXmlString deserializes ResponseBodyXml and
 * stores the converted states in ResponseParams.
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
    internal class PotvrdTerminObjednavkyRequest : EhRequestGeneric<PotvrdTerminObjednavkyVstup, PotvrdTerminObjednavkyVystup>
    {
        public override string ReadableName { get; } = "Potvrď termín objednávky";
        public override string MessageClassName { get; } = "PotvrdTerminObjednavky_v2";

        public PotvrdTerminObjednavkyRequest(JruzEntity department, JruzCodingSchemeEntry specialization,
            PotvrdTerminObjednavkyVstup requestParams, Guid? messageId = null) : base(department, specialization, requestParams, messageId)
        {
            // The request is flagged queueable, and the optional messageId is passed to the base
            // constructor together with the department, specialization and input.
            IsQueueable = true;
            RequestType = RequestType.PotvrdTerminObjednavky;
        }


        /// <inheritdoc />
        protected override string CreateRequestXmlString()
        {
            // DatumPotvrdenia is marked specified only when it has a value. NaplanovaneObjednavky
            // has no null guard, so it must be set or Select throws; an empty list gives an empty
            // array.
            var requestType = new Xsd.Objednania.PotvrdTerminObjednavkyRequest
            {
                DatumPotvrdenia = RequestParams.DatumPotvrdenia,
                DatumPotvrdeniaSpecified = RequestParams.DatumPotvrdenia.HasValue,
                IdOUPZS = RequestParams.IdOupzs.ToEHealthObjednaniaType(),
                IdZPr = RequestParams.IdZPr.ToEHealthObjednaniaType(),
                NaplanovaneObjednavky = RequestParams.NaplanovaneObjednavky
                    .Select(naplanovanaObjednavka => naplanovanaObjednavka.ToEHealthObjednaniaType()).ToArray()
            };

            var resultXml = SerializerHelper.SerializeObjectToXml(requestType, true);
            return resultXml;
        }

        /// <inheritdoc />
        protected override void ParseResponseXmlString()
        {
            var result = SerializerHelper.DeserializeXmlToObject<PotvrdTerminObjednavkyResponse>(ResponseBodyXml);

            // A null NovyStavObjednavok in the reply becomes an empty NoveStavyObjednavok list.
            // Otherwise each returned state is converted one to one and keeps its order.
            var returned = new PotvrdTerminObjednavkyVystup
            {
                ZmenaStavuObjednavky = new ZmenaStavuObjednavky
                {
                    NoveStavyObjednavok = result.NovyStavObjednavok?.Select(novyStavObjednavky=>novyStavObjednavky.FromEHealthObjednaniaType()).ToList()??
                        new System.Collections.Generic.List<Api.NovyStavObjednavky>()
                }
            };

            ResponseParams = returned;
        }
    }
}
