/*
 * Builds the calendar lookup request for the ordering service and turns its reply into a list of
 * Kalendar objects. The request carries the facility and professional identifiers plus an optional
 * validity date and calendar id. The returned calendars are mapped through
 * FromEHealthObjednaniaType.
 */
using System.Linq;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Extensions;
using SelroLor.EHealth.Params;
using SelroLor.Utils.Xml;

#pragma warning disable 1591
namespace SelroLor.EHealth.Requests
{
    internal class DajKalendarRequest : EhRequestGeneric<DajKalendarVstup, DajKalendarVystup>
    {
        public override string ReadableName { get; } = "Daj kalendár";
        public override string MessageClassName { get; } = "DajKalendar_v2";

        public DajKalendarRequest(
            JruzEntity department,
            JruzCodingSchemeEntry specialization,
            DajKalendarVstup requestParams)
            : base(department, specialization, requestParams)
        {
            RequestType = RequestType.DajKalendar;
        }

        protected override string CreateRequestXmlString()
        {
            // Both filters are optional. When DatumPlatnosti or IdKalendara is null, its Specified
            // flag is false and XmlSerializer leaves that element out of the request.
            var requestData = new Xsd.Objednania.DajKalendarRequest
            {
                DatumPlatnosti = RequestParams.DatumPlatnosti,
                DatumPlatnostiSpecified = RequestParams.DatumPlatnosti.HasValue,
                IdKalendara = RequestParams.IdKalendara,
                IdKalendaraSpecified = RequestParams.IdKalendara.HasValue,
                IdOUPZS = RequestParams.IdOupzs.ToEHealthObjednaniaType(),
                IdZPr = RequestParams.IdZPr.ToEHealthObjednaniaType()
            };

            var requestXmlString = SerializerHelper.SerializeObjectToXml(requestData, true);

            return requestXmlString;
        }

        protected override void ParseResponseXmlString()
        {
            // An absent ZoznamKalendarov in the reply yields an empty list rather than null.
            var response = SerializerHelper.DeserializeXmlToObject<Xsd.Objednania.DajKalendarResponse>(ResponseBodyXml);

            ResponseParams = new DajKalendarVystup
            {
                ZoznamKalendarov = response.ZoznamKalendarov?.Select(kalendar => kalendar.FromEHealthObjednaniaType()).ToList() ?? new System.Collections.Generic.List<Kalendar>()
            };
        }
    }
}
