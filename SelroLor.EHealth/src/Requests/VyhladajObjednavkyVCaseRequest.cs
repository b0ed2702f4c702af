/*
 * Searches orders within a date range and turns the reply into typed orders that carry patient
 * details. The optional dates and calendar id are sent with Specified flags, and the order state
 * and type filters are mapped element by element. When parsing, the PacientiData from the reply is
 * decrypted first, and that result is passed to the conversion of every order.
 */
using System.Linq;
using System.Net.Http.Headers;
using System.Xml.Serialization;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Extensions;
using SelroLor.EHealth.Modules;
using SelroLor.EHealth.Modules.SmartCard;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Xsd.Objednania;
using SelroLor.Utils.Xml;

namespace SelroLor.EHealth.Requests
{
    /// <inheritdoc />
    internal class VyhladajObjednavkyVCaseRequest : EhRequestGeneric<VyhladajObjednavkyVCaseVstup, VyhladajObjednavkyVCaseVystup>
    {
        public override string ReadableName { get; } = "Vyhľadaj objednávky v čase";
        public override string MessageClassName { get; } = "VyhladajObjednavkyVCase_v2";

        public VyhladajObjednavkyVCaseRequest(JruzEntity department, JruzCodingSchemeEntry specialization,
            VyhladajObjednavkyVCaseVstup requestParams) : base(department, specialization, requestParams)
        {
            // This query takes no messageId and does not set IsQueueable.
            RequestType = RequestType.VyhladajObjednavkyVCase;
        }


        /// <inheritdoc />
        protected override string CreateRequestXmlString()
        {
            // StavObjednavky and TypObjednavky are mapped with Select without a null check, so
            // both must be set. An empty list sends an empty array.
            var requestType = new Xsd.Objednania.VyhladajObjednavkyVCaseRequest
            {
                DatumObjednavkyDo = RequestParams.DatumObjednavkyDo,
                DatumObjednavkyDoSpecified = RequestParams.DatumObjednavkyDo.HasValue,
                DatumObjednavkyOd = RequestParams.DatumObjednavkyOd,
                DatumObjednavkyOdSpecified = RequestParams.DatumObjednavkyOd.HasValue,
                IdKalendara = RequestParams.IdKalendara,
                IdKalendaraSpecified = RequestParams.IdKalendara.HasValue,
                IdOUPZS = RequestParams.IdOupzs.ToEHealthObjednaniaType(),
                IdZPr = RequestParams.IdZPr.ToEHealthObjednaniaType(),
                StavObjednavky = RequestParams.StavObjednavky
                    .Select(stavObjednavky => stavObjednavky.ToEHealthObjednaniaType()).ToArray(),
                TypObjednavky = RequestParams.TypObjednavky
                    .Select(typObjednavky => typObjednavky.ToEHealthObjednaniaType()).ToArray()
            };

            var resultXml = SerializerHelper.SerializeObjectToXml(requestType, true);
            return resultXml;
        }

        /// <inheritdoc />
        protected override void ParseResponseXmlString()
        {
            var result = SerializerHelper.DeserializeXmlToObject<VyhladajObjednavkyVCaseResponse>(ResponseBodyXml);

            // Decryption runs once per reply, before the orders are mapped, and whether or not
            // ZoznamObjednavok is present. Its output is shared by all the order conversions
            // below.
            var patientsData = EpzpManager.DecryptPatientPersonalInfo(result.PacientiData);
            
            // A reply without ZoznamObjednavok gives an empty order list. Otherwise each order is
            // converted with the same decrypted patient data.
            var returned = new VyhladajObjednavkyVCaseVystup
            {
                ZoznamObjednavok = result.ZoznamObjednavok?
                    .Select(objednavka => objednavka.FromEHealthObjednaniaType(patientsData)).ToList() ??
                    new System.Collections.Generic.List<Api.Objednavka>()
            };

            ResponseParams = returned;
        }
    }
}
