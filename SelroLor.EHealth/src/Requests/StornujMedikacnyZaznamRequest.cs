/*
 * Builds a request that cancels a medication record as an EHR extract, and reads back whether the
 * cancel succeeded. The extract is serialized, loaded and embedded as an element in the message
 * from GetEhTalkMessageCore. That message XML goes to EpzpManager.CreateEsid. The resulting ESID
 * is written into the extract's subject_of_care extension, and the extract is serialized again as
 * the returned body.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Helpers;
using SelroLor.Utils.Xml;
using SelroLor.EHealth.Xsd.EhrExtract;
using SelroLor.EHealth.Modules.SmartCard;
using SelroLor.EHealth.Params;

namespace SelroLor.EHealth.Requests
{
	internal class StornujMedikacnyZaznamRequest : EhRequestGeneric<StornujMedikacnyZaznamVstup, StornujMedikacnyZaznamVystup>
	{
		public override string ReadableName { get; } = "Stornuj medikačný záznam";
		public override string MessageClassName { get; } = "StornujMedikacnyZaznam";

		public StornujMedikacnyZaznamRequest(JruzEntity department, JruzCodingSchemeEntry specialization, 
			StornujMedikacnyZaznamVstup requestParams, Guid? messageId = null) : base(department, specialization, requestParams, messageId)
		{
			IsQueueable = true;
			RequestType = RequestType.StornujMedikacnyZaznam;
		}

		protected override string CreateRequestXmlString()
		{
			var ehrComposition = EhrExtractHelper.CreateStornujMedikacnyZaznamComposition(Timestamp, RequestParams);
			var ehrExtract = EhrExtractHelper.CreateEhrExtract(Timestamp, new List<COMPOSITION> { ehrComposition });
			var ehrExtractXmlString = ehrExtract.SerializeObjectToXml();
			XmlDocument ehrExtractDocument;
			try
			{
				// PreserveWhitespace keeps the whitespace nodes of the serialized extract inside
				// the embedded element.
				ehrExtractDocument = new XmlDocument { PreserveWhitespace = true };
				ehrExtractDocument.LoadXml(ehrExtractXmlString);
			}
			catch (Exception ex)
			{
				// If the serializer output cannot be parsed, it is logged and rethrown as
				// EhException with code EHC-30104, with the original exception kept as inner.
				var error = EhErrorManager.GetErrorFromCode("EHC-30104", ReadableName);
				Logger?.Error(ex, error.Message);
				throw new EhException(error, ex, false);
			}
			var eHealthMessage = GetEhTalkMessageCore();

			eHealthMessage.Body.Data.Any = new[] { ehrExtractDocument.DocumentElement };

			var eHealthMessageXml = eHealthMessage.SerializeObjectToXml();
			// The ESID is computed over the message before the extension is set, so it covers the
			// extract without that value.
			var esid = EpzpManager.CreateEsid(RequestParams.IdPrZs, SamlToken, eHealthMessageXml);
			ehrExtract.subject_of_care.extension = esid;
			var ehrExtractString = ehrExtract.SerializeObjectToXml();
			return ehrExtractString;
		}

		protected override void ParseResponseXmlString()
		{
			// Only the success flag is copied from the service response.
			var response = ResponseBodyXml.DeserializeXmlToObject<Xsd.Medikacie.StornujMedikacnyZaznamVystup>();
			ResponseParams = new StornujMedikacnyZaznamVystup
			{
				StornovanieUspesne = response.StornovanieUspesne
			};
		}
	}
}
