/*
 * Records that a health worker has read a given message, sending the message ID and the worker in
 * an IdentifikatorSpravy. The response body is never read. Reaching ParseResponseXmlString is what
 * marks the write as successful.
 */
using System;
using SelroLor.EHealth.Extensions;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Xsd.Notifikacie;
using SelroLor.Utils.Xml;

namespace SelroLor.EHealth.Requests
{
	internal class ZapisPrecitanieSpravyRequest : EhRequestGeneric<ZapisPrecitanieSpravyVstup, ZapisPrecitanieSpravyVystup>
	{
		public override string ReadableName { get; } = "Zapíš prečítanie správy";

        public override string MessageClassName { get; } = "ZapisPrecitanieSpravy";

		public ZapisPrecitanieSpravyRequest(Api.JruzEntity department, Api.JruzCodingSchemeEntry specialization, ZapisPrecitanieSpravyVstup requestParams, Guid? messageId = null) :
            base(department, specialization, requestParams, messageId)
		{
            // Of the requests in this set, only this one sets IsQueueable.
            IsQueueable = true;
            RequestType = RequestType.ZapisPrecitanieSpravy;
		}

		protected override string CreateRequestXmlString()
		{
            var request = new IdentifikatorSpravy
            {
                IdSpravy = RequestParams.IdSpravy,
				ZdravotnickyPracovnik = RequestParams.ZdravotnickyPracovnik.ToEHealthNotifikacieType()
            };

			var requestXmlString = SerializerHelper.SerializeObjectToXml(request, true);

			return requestXmlString;
		}

		protected override void ParseResponseXmlString()
		{
            // ResponseBodyXml is not examined, so ZapisUspesny is true whenever parsing is
            // reached, whatever the body holds.
            ResponseParams = new ZapisPrecitanieSpravyVystup
            {
                ZapisUspesny = true
            };
		}
	}
}
