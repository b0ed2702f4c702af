/*
 * Asks for a calendar's validity to end, optionally cancelling its orders, and maps the reply to
 * the calendar's state change. CreateRequestXmlString copies the input into the schema request and
 * serializes it. ParseResponseXmlString reads ResponseBodyXml and writes the calendar id, the
 * external id and the colliding orders into ResponseParams.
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
    internal class UkonciPlatnostKalendaraRequest : EhRequestGeneric<UkonciPlatnostKalendaraVstup, UkonciPlatnostKalendaraVystup>
    {
        public override string ReadableName { get; } = "Ukonči platnosť kalendára";
        public override string MessageClassName { get; } = "UkonciPlatnostKalendara_v2";

        public UkonciPlatnostKalendaraRequest(JruzEntity department, JruzCodingSchemeEntry specialization,
            UkonciPlatnostKalendaraVstup requestParams, Guid? messageId = null) : base(department, specialization, requestParams, messageId)
        {
            // Like the other state-changing order requests, this one is flagged queueable, and the
            // optional messageId goes to the base constructor.
            IsQueueable = true;
            RequestType = RequestType.UkonciPlatnostKalendara;
        }


        /// <inheritdoc />
        protected override string CreateRequestXmlString()
        {
            // DovodZruseniaObjednavok is converted only when present, so a null reason stays null.
            // IdKalendaraNaUkoncenie and ZrusitObjednavky are copied as given. PlatnostKalendaraDo
            // carries a Specified flag set from HasValue.
            var requestType = new Xsd.Objednania.UkonciPlatnostKalendaraRequest
            {
                DovodZruseniaObjednavok = RequestParams.DovodZruseniaObjednavok?.ToEHealthObjednaniaType(),
                IdKalendaraNaUkoncenie = RequestParams.IdKalendaraNaUkoncenie,
                IdOUPZS = RequestParams.IdOupzs.ToEHealthObjednaniaType(),
                IdZPr = RequestParams.IdZPr.ToEHealthObjednaniaType(),
                PlatnostKalendaraDo = RequestParams.PlatnostKalendaraDo,
                PlatnostKalendaraDoSpecified = RequestParams.PlatnostKalendaraDo.HasValue,
                ZrusitObjednavky = RequestParams.ZrusitObjednavky
            };

            var resultXml = SerializerHelper.SerializeObjectToXml(requestType, true);
            return resultXml;
        }

        /// <inheritdoc />
        protected override void ParseResponseXmlString()
        {
            var result = SerializerHelper.DeserializeXmlToObject<UkonciPlatnostKalendaraResponse>(ResponseBodyXml);

            // ExterneId and IdKalendara are copied straight from the reply.
            // ZoznamKolidujucichObjednavok is converted item by item, and a reply without that
            // list yields an empty list.
            var returned = new UkonciPlatnostKalendaraVystup
            {
                ZmenaStavuKalendara = new ZmenaStavuKalendara
                {
                    ExterneId = result.ExterneId,
                    IdKalendara = result.IdKalendara,
                    ZoznamKolidujucichObjednavok = result.ZoznamKolidujucichObjednavok
                        ?.Select(kolidujucaObjednavka=>kolidujucaObjednavka.FromEHealthObjednaniaType()).ToList() ?? 
                        new System.Collections.Generic.List<Api.KolidujucaObjednavka>()
                }
            };

            ResponseParams = returned;
        }
    }
}
