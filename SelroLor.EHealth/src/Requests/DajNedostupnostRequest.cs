/*
 * Builds the XML body of a query for unavailability records from the typed input and turns the XML
 * reply back into a typed output. CreateRequestXmlString maps RequestParams to the schema request
 * type and serializes it. ParseResponseXmlString reads ResponseBodyXml, so the reply must already
 * be there, and stores the mapped result in ResponseParams.
 */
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
    internal class DajNedostupnostRequest : EhRequestGeneric<DajNedostupnostVstup, DajNedostupnostVystup>
    {
        public override string ReadableName { get; } = "Daj nedostupnost";
        public override string MessageClassName { get; } = "DajNedostupnost_v2";

        public DajNedostupnostRequest(JruzEntity department, JruzCodingSchemeEntry specialization,
            DajNedostupnostVstup requestParams) : base(department, specialization, requestParams)
        {
            // This query neither takes a messageId nor sets IsQueueable, unlike the order requests
            // that change state.
            RequestType = RequestType.DajNedostupnost;
        }


        /// <inheritdoc />
        protected override string CreateRequestXmlString()
        {
            // Each nullable filter is copied with a Specified flag taken from HasValue, so a
            // missing value is marked absent instead of being sent as a default; for example,
            // DatumOd null gives DatumOdSpecified false.
            var requestType = new Xsd.Objednania.DajNedostupnostRequest
            {
                DatumDo = RequestParams.DatumDo,
                DatumDoSpecified = RequestParams.DatumDo.HasValue,
                DatumOd = RequestParams.DatumOd,
                DatumOdSpecified = RequestParams.DatumOd.HasValue,
                IdNedostupnosti = RequestParams.IdNedostupnosti,
                IdNedostupnostiSpecified = RequestParams.IdNedostupnosti.HasValue,
                IdOUPZS = RequestParams.IdOupzs.ToEHealthObjednaniaType(),
                IdZPr = RequestParams.IdZPr.ToEHealthObjednaniaType()
            };

            var resultXml = SerializerHelper.SerializeObjectToXml(requestType, true);
            return resultXml;
        }

        /// <inheritdoc />
        protected override void ParseResponseXmlString()
        {
            var result = SerializerHelper.DeserializeXmlToObject<DajNedostupnostResponse>(ResponseBodyXml);

            // A reply without a Nedostupnosti collection yields an empty list rather than null, so
            // callers can enumerate the output without a null check.
            var returned = new DajNedostupnostVystup
            {
                Nedostupnosti = result.Nedostupnosti?
                    .Select(nedostupnost => nedostupnost.FromEHealthObjednaniaType()).ToList() ??
                                new System.Collections.Generic.List<Api.Nedostupnost>()
            };

            ResponseParams = returned;
        }
    }
}
