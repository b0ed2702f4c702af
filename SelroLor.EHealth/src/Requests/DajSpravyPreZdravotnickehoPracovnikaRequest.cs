/*
 * Requests the messages addressed to a health worker, filtered by a received-date range, an
 * optional read state and paging metadata. The response list is mapped into DetailSpravy objects.
 */
using System.Linq;
using SelroLor.EHealth.Extensions;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Xsd.Notifikacie;
using SelroLor.Utils.Xml;

namespace SelroLor.EHealth.Requests
{
	internal class DajSpravyPreZdravotnickehoPracovnikaRequest : EhRequestGeneric<DajSpravyPreZdravotnickehoPracovnikaVstup, DajSpravyPreZdravotnickehoPracovnikaVystup>
	{
		public override string ReadableName { get; } = "Daj správy pre zdravotníckeho pracovníka";

		public override string MessageClassName { get; } = "DajSpravyPreZdravPracovnika_v2";

		public DajSpravyPreZdravotnickehoPracovnikaRequest(Api.JruzEntity department, Api.JruzCodingSchemeEntry specialization, DajSpravyPreZdravotnickehoPracovnikaVstup requestParams)
            :base(department,specialization,requestParams)
		{
			RequestType = RequestType.DajSpravyPreZdravotnickehoPracovnika;
		}

		protected override string CreateRequestXmlString()
		{
			var request = new SpravyCriteria
			{
				DatumPrijatiaOd = RequestParams.DatumPrijatiaOd,
				DatumPrijatiaDo = RequestParams.DatumPrijatiaDo,
				StavPrecitania = RequestParams.StavPrecitania?.ToEHealthNotifikacieType() ?? default(StavPrecitaniaEnum),
				StavPrecitaniaSpecified = RequestParams.StavPrecitania.HasValue,
				Strankovanie_Metadata = RequestParams.Strankovanie?.ToEHealthNotifikacieType(),
				ZdravotnickyPracovnik = RequestParams.ZdravotnickyPracovnik?.ToEHealthNotifikacieType()
			};

			var requestXmlString = SerializerHelper.SerializeObjectToXml(request, true);

			return requestXmlString;
		}

		protected override void ParseResponseXmlString()
		{
			// The response body is read as SpravyZoznam_v2.
			var response = SerializerHelper.DeserializeXmlToObject<SpravyZoznam_v2>(ResponseBodyXml);

			ResponseParams = new DajSpravyPreZdravotnickehoPracovnikaVystup
			{
				Spravy = response.Sprava?.Select(sprava => sprava.FromEHealthNotifikacieType()).ToList() ?? new System.Collections.Generic.List<Api.DetailSpravy>()
			};
		}
	}
}
