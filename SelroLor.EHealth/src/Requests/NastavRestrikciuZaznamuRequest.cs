/*
 * Builds the request that sets a restriction on a record, sent as an EHR extract around a single
 * composition. The constructor fixes the record's sensitivity from the specialization.
 * CreateRequestXmlString serializes the extract and embeds it in the message wrapper to get the
 * full message text. It derives the patient identifier from that text, then serializes the extract
 * again with the identifier in subject_of_care. The response carries no data, so parsing yields an
 * empty output object.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SelroLor.EHealth.Helpers;
using SelroLor.EHealth.Modules.SmartCard;
using SelroLor.EHealth.Params;
using SelroLor.Utils.Xml;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Extensions;
using SelroLor.EHealth.Xsd.EhrExtract;

namespace SelroLor.EHealth.Requests
{
	internal class NastavRestrikciuZaznamuRequest : EhRequestGeneric<NastavRestrikciuZaznamuVstup, NastavRestrikciuZaznamuVystup>
	{
		public NastavRestrikciuZaznamuRequest(JruzEntity department, JruzCodingSchemeEntry specialization, NastavRestrikciuZaznamuVstup requestParams, System.Guid? messageId = null) : base(department, specialization, requestParams, messageId)
		{
			RequestType = RequestType.NastavRestrikciuZaznamu;

			// Sensitivity is Vysoka when Specialization equals any entry of
			// GlobalConstants.SensitiveSpecializations, otherwise Nizka; it is written into
			// RequestParams.RestrikcnyZaznam before any XML is built, so the composition picks it
			// up.
			RequestParams.RestrikcnyZaznam.Citlivost = GlobalConstants.SensitiveSpecializations.Any(specialisation => specialisation.Equals(Specialization))
				? Citlivost.Vysoka : Citlivost.Nizka;
		}

		#region EHealthRequest

		public override string ReadableName => "Nastav reštrikciu záznamu";
		public override string MessageClassName => "NastavRestrikciuZaznamu_v1";

		protected override string CreateRequestXmlString()
		{
			string requestXmlString;
			{
				var record = EhrExtractHelper.CreateNastavRestrikciuZaznamuComposition(Timestamp, RequestParams.RestrikcnyZaznam);
				var ehrExtract = EhrExtractHelper.CreateEhrExtract(Timestamp, new List<COMPOSITION>
				{
					record
				});
				var recordXmlString = SerializerHelper.SerializeObjectToXml(ehrExtract, true);
				XmlDocument requestXmlDoc;
				// The serialized extract is reloaded as an XmlDocument with whitespace preserved
				// so its root element can be placed unchanged into the wrapper body; a load
				// failure is logged and rethrown as EhException with code EHC-30104.
				try
				{
					requestXmlDoc = new XmlDocument
					{
						PreserveWhitespace = true
					};
					requestXmlDoc.LoadXml(recordXmlString);
				}
				catch (System.Exception ex)
				{
					EhError error = EhErrorManager.GetErrorFromCode("EHC-30104", new object[] { ReadableName });
					Logger?.Error(ex, error.Message);
					throw new EhException(error, ex, false);
				}

				var wrapper = GetEhTalkMessageCore();
				wrapper.Body.Data.Any = new XmlElement[]
				{
					requestXmlDoc.DocumentElement
				};

				var messageXmlStringAfter = SerializerHelper.SerializeObjectToXml(wrapper, true);
				// Here the identifier is derived with the whole wrapped message text as an extra
				// input, which is why the extract is first serialized without it.
				var espiIdZaznamu = EpzpManager.CreateEsid(RequestParams.IdPrZs, SamlToken, messageXmlStringAfter);

				// Only the returned extract string carries the identifier; the wrapper built above
				// serves solely as input to CreateEsid.
				ehrExtract.subject_of_care.@extension = espiIdZaznamu;

				requestXmlString = SerializerHelper.SerializeObjectToXml(ehrExtract, true);
			}

			return requestXmlString;
		}

		protected override void ParseResponseXmlString()
		{
			ResponseParams = new NastavRestrikciuZaznamuVystup();
		}

		#endregion
	}
}
