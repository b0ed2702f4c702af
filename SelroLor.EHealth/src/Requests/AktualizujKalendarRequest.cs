/*
 * Builds the calendar-update request for the ordering (Objednania) service and reads back its
 * answer. CreateRequestXmlString copies the input parameters into the generated
 * Xsd.Objednania.AktualizujKalendarRequest, converting identifiers, the cancellation reason and
 * the interval list through the ToEHealthObjednaniaType extensions, and serializes the result to
 * XML. ParseResponseXmlString deserializes ResponseBodyXml into the matching response type and
 * wraps the calendar id, external id and colliding orders in a ZmenaStavuKalendara. The
 * constructor marks the request as queueable and forwards an optional message id to the base
 * class.
 */
using System;
using System.Linq;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Extensions;
using SelroLor.EHealth.Params;
using SelroLor.Utils.Xml;

namespace SelroLor.EHealth.Requests
{
    internal class AktualizujKalendarRequest : EhRequestGeneric<AktualizujKalendarVstup, AktualizujKalendarVystup>
    {
        public override string ReadableName { get; } = "Aktualizuj kalendár";
        public override string MessageClassName { get; } = "AktualizujKalendar_v2";

        public AktualizujKalendarRequest(JruzEntity department, JruzCodingSchemeEntry specialization, AktualizujKalendarVstup requestParams, Guid? messageId = null)
            : base(department, specialization, requestParams, messageId)
        {
            // Flagged as queueable together with its RequestType; the read-only calendar query in
            // DajKalendarRequest does not set this flag.
            IsQueueable = true;
            RequestType = RequestType.AktualizujKalendar;
        }

        protected override string CreateRequestXmlString()
        {
            // Nullable inputs follow two patterns. The nullable cancellation reason is converted
            // only when it has a value and is otherwise left null. The two validity dates are
            // paired with Specified flags, which XmlSerializer uses to omit the element when the
            // date is absent. A null interval list stays null here rather than becoming an empty
            // array.
            var requestData = new Xsd.Objednania.AktualizujKalendarRequest
            {
                DovodZruseniaObjednavok = RequestParams.DovodZruseniaObjednavok.HasValue ? RequestParams.DovodZruseniaObjednavok.Value.ToEHealthObjednaniaType() : null,
                ExterneId = RequestParams.ExterneId,
                IdKalendara = RequestParams.IdKalendara,
                IdOUPZS = RequestParams.IdOupzs.ToEHealthObjednaniaType(),
                IdZPr = RequestParams.IdZPr.ToEHealthObjednaniaType(),
                JePotrebnyVymennyListok = RequestParams.JePotrebnyVymennyListok,
                Nazov = RequestParams.Nazov,
                PlatnostKalendaraDo = RequestParams.PlatnostKalendaraDo,
                PlatnostKalendaraDoSpecified = RequestParams.PlatnostKalendaraDo.HasValue,
                PlatnostKalendaraOd = RequestParams.PlatnostKalendaraOd,
                PlatnostKalendaraOdSpecified = RequestParams.PlatnostKalendaraOd.HasValue,
                Poplatok = RequestParams.Poplatok,
                PotvrditObjednavkuAutomaticky = RequestParams.PotvrditObjednavkuAutomaticky,
                Poznamka = RequestParams.Poznamka,
                ZoznamIntervalov = RequestParams.ZoznamIntervalov?.Select(casovyInterval => casovyInterval.ToEHealthObjednaniaType()).ToArray()
            };

            var requestXmlString = SerializerHelper.SerializeObjectToXml(requestData, true);

            return requestXmlString;
        }

        protected override void ParseResponseXmlString()
        {
            // When the reply has no list of colliding orders, ZoznamKolidujucichObjednavok becomes
            // an empty list, never null, so callers can iterate it without a null check.
            var response = SerializerHelper.DeserializeXmlToObject<Xsd.Objednania.AktualizujKalendarResponse>(ResponseBodyXml);

            ResponseParams = new AktualizujKalendarVystup
            {
                ZmenaStavuKalendara = new ZmenaStavuKalendara
                {
                    IdKalendara = response.IdKalendara,
                    ExterneId = response.ExterneId,
                    ZoznamKolidujucichObjednavok = response.ZoznamKolidujucichObjednavok?.Select(kolidujucaObjednavka => kolidujucaObjednavka.FromEHealthObjednaniaType()).ToList() ?? new System.Collections.Generic.List<KolidujucaObjednavka>()
                }
            };
        }
    }
}
