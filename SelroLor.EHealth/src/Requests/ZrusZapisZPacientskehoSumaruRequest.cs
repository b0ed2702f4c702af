/*
 * Cancels an entry in the patient summary and returns the identifiers of the cancelled record. It
 * takes the same steps as the cancel-medication-record request. The extract is serialized, loaded
 * and embedded in the message from GetEhTalkMessageCore. The ESID is derived from that message XML
 * and stored in subject_of_care.extension, and the extract is serialized again for return.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Extensions;
using SelroLor.EHealth.Helpers;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Xsd.PacientskySumar;
using SelroLor.Utils.Xml;
using SelroLor.EHealth.Xsd.EhrExtract;
using COMPOSITION = SelroLor.EHealth.Xsd.EhrExtract.COMPOSITION;
using SelroLor.EHealth.Modules.SmartCard;

namespace SelroLor.EHealth.Requests
{
	internal class ZrusZapisZPacientskehoSumaruRequest : EhRequestGeneric<ZrusZapisZPacientskehoSumaruVstup, ZrusZapisZPacientskehoSumaruVystup>
	{
		public override string ReadableName { get; } = "Zruš zápis z pacientského sumáru";
		public override string MessageClassName { get; } = "ZrusZapisZPacientskehoSumaru_v2";
		
		public ZrusZapisZPacientskehoSumaruRequest(JruzEntity department, JruzCodingSchemeEntry specialization,
			ZrusZapisZPacientskehoSumaruVstup requestParams, Guid? messageId = null) : base(department, specialization,
			requestParams, messageId)
		{
			IsQueueable = true;
			RequestType = RequestType.ZrusZapisZPacientskehoSumaru;
		}

		protected override string CreateRequestXmlString()
		{
			var ehrComposition = EhrExtractHelper.CreateZrusZapisZPacientskehoSumaruComposition(Timestamp, RequestParams);
			var ehrExtract = EhrExtractHelper.CreateEhrExtract(Timestamp, new List<COMPOSITION> { ehrComposition });
			var ehrExtractXml = ehrExtract.SerializeObjectToXml();

			XmlDocument ehrExtractDocument;
			try
			{
				// Preserving whitespace keeps the serializer's text layout in the embedded
				// element.
				ehrExtractDocument = new XmlDocument { PreserveWhitespace = true };
				ehrExtractDocument.LoadXml(ehrExtractXml);
			}
			catch (Exception ex)
			{
				// Load failures are logged and surface as EhException with code EHC-30104, with
				// the original exception inside.
				var error = EhErrorManager.GetErrorFromCode("EHC-30104", ReadableName);
				Logger?.Error(ex, error.Message);
				throw new EhException(error, ex, false);
			}
			var eHealthMessage = GetEhTalkMessageCore();

			eHealthMessage.Body.Data.Any = new[] { ehrExtractDocument.DocumentElement };

			var eHealthMessageXml = eHealthMessage.SerializeObjectToXml();
			// The message XML is taken before the extension is set, so the ESID is computed over
			// the extract without it.
			var esid = EpzpManager.CreateEsid(RequestParams.IdPrZs, SamlToken, eHealthMessageXml);
			ehrExtract.subject_of_care.extension = esid;
			var ehrExtractString = ehrExtract.SerializeObjectToXml();
			return ehrExtractString;
		}

		protected override void ParseResponseXmlString()
		{
			// A response without Rc_Id leaves IdentifikatorZaznamu null, while InternalRecordId is
			// still copied.
			var identifikatorZaznamu = ResponseBodyXml.DeserializeXmlToObject<IdentifikatorZaznamu>();
			ResponseParams = new ZrusZapisZPacientskehoSumaruVystup
			{
				IdZrusenehoPacientskhoSumaru = new IdPacientskehoSumaru
				{
					IdentifikatorZaznamu = identifikatorZaznamu.Rc_Id?.JruzExtIdFromEHealthPacientskySumarType(),
					InternyIdentifikator = identifikatorZaznamu.InternalRecordId
				}
			};
		}
	}
}
