/*
 * Writes one examination record as an EhrExtract, with an optional restriction record that limits
 * access to it. The concrete record type picks the readable name, and the department
 * specialization sets sensitivity at construction. Building the request serializes the extract and
 * embeds it in an EhTalk message to derive an ESID. It then stores that ESID as subject of care
 * and serializes again. The response yields the new examination record id and, when one is
 * present, an exchange ticket id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Newtonsoft.Json;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Helpers;
using SelroLor.EHealth.Modules.SmartCard;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Xsd.EhrExtract;
using SelroLor.Utils.Xml;
using OdborneVysetrenie = SelroLor.EHealth.Api.OdborneVysetrenie;

namespace SelroLor.EHealth.Requests
{
    /// <summary>
    /// Žiadost pre službu ZapisZaznamVysetrenia_v7
    /// </summary>
    internal class ZapisZaznamOVysetreniRequest : EhRequestGeneric<ZapisZaznamOVysetreniVstup, ZapisZaznamOVysetreniVystup>
    {
        public ZapisZaznamOVysetreniRequest(
            JruzEntity department,
            JruzCodingSchemeEntry specialization,
            ZapisZaznamOVysetreniVstup requestParams,
            Guid? messageId = null)
            : base(department, specialization, requestParams, messageId)
        {
            IsQueueable = true;
            RequestType = RequestType.ZapisZaznamOVysetreni;

            // Sensitivity 5 for specializations found in SensitiveSpecializations, otherwise 3. It
            // is stored on the input record and later copied to any restriction record.
            RequestParams.ZaznamOVysetreni.Citlivost
                = GlobalConstants.SensitiveSpecializations.Any(specialisation => specialisation.Equals(Specialization))
                    ? Citlivost._5
                    : Citlivost._3;
        }

        /// <summary>
        /// Only the three listed record types are accepted. Any other type, or null, throws
        /// ArgumentOutOfRangeException. The EHC-30104 error below also reads this name.
        /// </summary>
        public override string ReadableName
        {
            get
            {
                switch (RequestParams.ZaznamOVysetreni)
                {
                    case OdborneVysetrenie _:
                        return "Zapíš záznam o vyšetrení - Odborné vyšetrenie";
                    case LekarskaPrepustaciaSprava _:
                        return "Zapíš záznam o vyšetrení - Lekárska prepúšťacia správa";
                    case ZobrazovacieVysetrenie _:
                        return "Zapíš záznam o vyšetrení - Zobrazovacie vyšetrenie";
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        public override string MessageClassName => "ZapisZaznamOVysetreni_v7";

        protected override string CreateRequestXmlString()
        {
            // vytvorenie záznamu o vyšetrení
            var composition = EhrExtractHelper.CreateZapisZaznamOVysetreniComposition(Timestamp,
                RequestParams.ZaznamOVysetreni, RequestParams.RestrikcnyZaznam);
            // The examination composition comes first, and a restriction composition is appended
            // after it when present. The restriction record is also passed to the examination
            // builder above.
            var compositions = new List<COMPOSITION> { composition };

            // vytvorenie záznamu o obmedzení prístupu k záznamu o vyšetrení
            if (RequestParams.RestrikcnyZaznam != null)
            {
                // The restriction points at the examination record just built, so it takes that
                // record's id, sensitivity and performer. This overwrites whatever the caller set
                // on those three fields.
                RequestParams.RestrikcnyZaznam.IdZaznamu = RequestParams.ZaznamOVysetreni.Id;
                RequestParams.RestrikcnyZaznam.Citlivost = RequestParams.ZaznamOVysetreni.Citlivost;
                RequestParams.RestrikcnyZaznam.Performer = RequestParams.ZaznamOVysetreni.Performer;
                compositions.Add(EhrExtractHelper.CreateNastavRestrikciuZaznamuComposition(Timestamp,
                    RequestParams.RestrikcnyZaznam));
            }

            // compositions holds one entry, or two when a restriction was given.
            var ehr = EhrExtractHelper.CreateEhrExtract(Timestamp, compositions);
            var ehrXmlString = ehr.SerializeObjectToXml(true);
            XmlDocument ehrXmlDoc;
            try
            {
                // Parses the extract into a DOM so its root can go into the EhTalk body. A failure
                // is reported as EHC-30104 using ReadableName, which throws for an unsupported
                // record type.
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
            // The ESID depends on the complete EhTalk XML, so both compositions must already be in
            // the extract.
            var esid = EpzpManager.CreateEsid(RequestParams.IdPrZs, SamlToken, ehTalkXmlString);
            // Reserializes the extract with the ESID as subject of care. The earlier string is
            // used only for the EhTalk message.
            ehr.subject_of_care.extension = esid;
            var finalXml = ehr.SerializeObjectToXml(true);
            return finalXml;
        }

        protected override void ParseResponseXmlString()
        {
            var winXmlModel = ResponseBodyXml.DeserializeXmlToObject<Xsd.Vysetrenia.IdZaznamuVysetrenia>();
            // IdVymennehoListku is null when ExternyIDVymennehoListku is missing, empty or
            // whitespace. Otherwise it is wrapped with JruzExtId.VymennyListok.
            ResponseParams = new ZapisZaznamOVysetreniVystup
            {
                IdZaznamuVysetrenia = new JruzExtId(winXmlModel.IdLekarskehoVysetrenia.root.oid,
                    winXmlModel.IdLekarskehoVysetrenia.extension),
                IdVymennehoListku = !string.IsNullOrWhiteSpace(winXmlModel.ExternyIDVymennehoListku)
                    ? JruzExtId.VymennyListok(winXmlModel.ExternyIDVymennehoListku)
                    : (JruzExtId?)null
            };
        }
    }
}
