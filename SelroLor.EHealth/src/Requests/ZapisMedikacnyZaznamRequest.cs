/*
 * Writes one medication record as an EhrExtract holding a single composition. The constructor sets
 * the record's sensitivity from the department specialization. Building the request serializes the
 * extract and embeds it in an EhTalk message to derive an ESID. It then stores that ESID as
 * subject of care and serializes the extract again as the final payload. The response supplies the
 * new record id, a success flag and any warnings.
 */
using Newtonsoft.Json;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Extensions;
using SelroLor.EHealth.Helpers;
using SelroLor.EHealth.Modules.SmartCard;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Xsd.EhrExtract;
using SelroLor.Utils.Xml;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SelroLor.EHealth.Requests
{
    internal class ZapisMedikacnyZaznamRequest : EhRequestGeneric<ZapisMedikacnyZaznamVstup, ZapisMedikacnyZaznamVystup>
    {
        public override string ReadableName { get; } = "Zapíš medikačný záznam";
        public override string MessageClassName { get; } = "ZapisMedikacnyZaznam";

        public ZapisMedikacnyZaznamRequest(
            JruzEntity department,
            JruzCodingSchemeEntry specialization,
            ZapisMedikacnyZaznamVstup requestParams,
            Guid? messageId = null)
            : base(department, specialization, requestParams, messageId)
        {
            IsQueueable = true;
            RequestType = RequestType.ZapisMedikacnyZaznam;

            // Writes sensitivity into the caller's input record: 5 when the specialization equals
            // any entry of SensitiveSpecializations, otherwise 3. This class computes it only
            // here, at construction.
            RequestParams.MedikacnyZaznam.Citlivost
                = GlobalConstants.SensitiveSpecializations.Any(specialisation => specialisation.Equals(Specialization))
                    ? Citlivost._5
                    : Citlivost._3;
        }

        protected override string CreateRequestXmlString()
        {
            var composition = EhrExtractHelper.CreateZapisMedikacnyZaznamComposition(Timestamp,
                RequestParams.MedikacnyZaznam);
            var ehr = EhrExtractHelper.CreateEhrExtract(Timestamp, new List<COMPOSITION> { composition });
            var ehrXmlString = ehr.SerializeObjectToXml(true);
            XmlDocument ehrXmlDoc;
            try
            {
                // The extract is parsed back into a DOM so its root element can be embedded in the
                // EhTalk body. A parse failure becomes EHC-30104, logged and thrown with the
                // original exception attached.
                ehrXmlDoc = new XmlDocument { PreserveWhitespace = true };
                ehrXmlDoc.LoadXml(ehrXmlString);
            }
            catch (Exception ex)
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-30104", ReadableName);
                Logger?.Error(ex, error.Message);
                throw new EhException(error, ex);
            }

            var ehTalkMessage = GetEhTalkMessageCore();
            ehTalkMessage.Body.Data.Any = new[] { ehrXmlDoc.DocumentElement };

            var ehTalkXmlString = ehTalkMessage.SerializeObjectToXml(true);
            // The ESID is derived from the provider id, the SAML token and the full EhTalk XML, so
            // the extract must be complete before this call.
            var esid = EpzpManager.CreateEsid(RequestParams.IdPrZs, SamlToken, ehTalkXmlString);
            // The extract is serialized a second time, now carrying the ESID. The first string
            // served only to build the EhTalk message.
            ehr.subject_of_care.extension = esid;
            var finalXml = ehr.SerializeObjectToXml(true);

            return finalXml;
        }

        protected override void ParseResponseXmlString()
        {
            var winXmlModel = ResponseBodyXml.DeserializeXmlToObject<Xsd.Medikacie.ZapisMedikacnyZaznamVystup>();
            // A missing Varovanie list yields an empty warnings list instead of null.
            ResponseParams = new ZapisMedikacnyZaznamVystup
            {
                IdMedikacnehoZaznamu = new JruzExtId(winXmlModel.IdMedikacnehoZaznamu.root.oid,
                    winXmlModel.IdMedikacnehoZaznamu.extension),
                ZapisUspesny = winXmlModel.ZapisUspesny,
                VystupneVarovania = winXmlModel.Varovanie?.Select(x => x.FromEHealthMedikacieType()).ToList() ??
                                    new List<VystupneVarovanie>()
            };
        }
    }
}
