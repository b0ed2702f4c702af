/*
 * Builds the StornujZaznamOVysetreni_v7 request for one of four kinds of examination record and
 * parses the identifiers the reply returns. CreateRequestXmlString puts the composition into an
 * EHR extract and embeds the extract in an eHtalk message to compute an esid. It then writes the
 * esid onto the extract and returns the extract's XML. ReadableName depends on the type of the
 * record being cancelled, so it needs RequestParams.IdStornovanehoZaznamu. The reply yields the
 * examination record id and, when present, an exchange slip id.
 */
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Extensions;
using SelroLor.EHealth.Helpers;
using SelroLor.EHealth.Modules.SmartCard;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Xsd.EhrExtract;
using SelroLor.EHealth.Xsd.Vysetrenia;
using SelroLor.Utils.Xml;
using System;
using System.Xml;

namespace SelroLor.EHealth.Requests
{
    internal class StornujZaznamOVysetreniRequest :
        EhRequestGeneric<StornujZaznamOVysetreniVstup, StornujZaznamOVysetreniVystup>
    {
        #region Construcor(s)
        public StornujZaznamOVysetreniRequest(JruzEntity department, JruzCodingSchemeEntry specialization, StornujZaznamOVysetreniVstup requestParams, Guid? messageId = null)
            : base(department, specialization, requestParams, messageId)
        {
            // Of the requests built in these classes, only this one sets IsQueueable.
            IsQueueable = true;
            RequestType = RequestType.StornujZaznamOVysetreni;
        }
        #endregion

        #region EhRequestCore's implementation
        public override string ReadableName
        {
            get
            {
                // The name is derived from the JruzType of the cancelled record's identifier, for
                // example ZaznamOZobrazovacomVysetreni gives the imaging examination title.
                switch (RequestParams.IdStornovanehoZaznamu.JruzType)
                {
                    case JruzType.ZaznamOOdbornomVysetreni:
                        return "Stornuj záznam o vyšetrení - Odborné vyšetrenie";
                    case JruzType.LekarskaPrepustaciaSprava:
                        return "Stornuj záznam o vyšetrení - Lekárska prepúšťacia správa";
                    case JruzType.ZaznamOZobrazovacomVysetreni:
                        return "Stornuj záznam o vyšetrení - Zobrazovacie vyšetrenie";
                    case JruzType.VymennyListok:
                        return "Stornuj záznam o vyšetrení - Výmenný lístok";
                    default:
                        // Any other record type throws here. This also applies when ReadableName
                        // is read for the EHC-30104 error in CreateRequestXmlString.
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        public override string MessageClassName => "StornujZaznamOVysetreni_v7";
        #endregion


        protected override string CreateRequestXmlString()
        {
            COMPOSITION composition = EhrExtractHelper.CreateStornujZaznamOVysetreniComposition(Timestamp, RequestParams);
            EHR_EXTRACT ehrExtract = EhrExtractHelper.CreateEhrExtract(Timestamp, new System.Collections.Generic.List<COMPOSITION>() { composition });
            string requestDataXml = SerializerHelper.SerializeObjectToXml(ehrExtract, true);

            XmlDocument requestDataXmlDoc;
            try
            {
                // Reloads the serialized extract so its root element can be placed into the eHtalk
                // body.
                requestDataXmlDoc = new XmlDocument { PreserveWhitespace = true };
                requestDataXmlDoc.LoadXml(requestDataXml);
            }
            catch (Exception ex)
            {
                EhError eHealthError = EhErrorManager.GetErrorFromCode("EHC-30104", ReadableName);
                Logger?.Error(ex, eHealthError.Message);
                throw new EhException(eHealthError, ex, false);
            }

            eHtalkMessage eHealthMessageObj = GetEhTalkMessageCore();
            eHealthMessageObj.Body.Data.Any = new[] { requestDataXmlDoc.DocumentElement };

            string eHealthMessage = SerializerHelper.SerializeObjectToXml(eHealthMessageObj, true);

            // The esid is computed over the serialized message after the body has been filled in.
            // It is assigned to the extract afterwards, so it does not appear in the text it was
            // computed from.
            string esid = EpzpManager.CreateEsid(RequestParams.IdPrZs, SamlToken, eHealthMessage);

            ehrExtract.subject_of_care.extension = esid;

            // The returned XML is the extract now carrying the esid.
            string eHealthMessageSigned = SerializerHelper.SerializeObjectToXml(ehrExtract, true);

            return eHealthMessageSigned;
        }

        protected override void ParseResponseXmlString()
        {
            var prijmaci = SerializerHelper.DeserializeXmlToObject<IdZaznamuVysetrenia>(ResponseBodyXml);

            ResponseParams = new StornujZaznamOVysetreniVystup()
            {
                IdZaznamuVysetrenia = new JruzExtId(prijmaci.IdLekarskehoVysetrenia.root.oid, prijmaci.IdLekarskehoVysetrenia.extension),
                IdVymennehoListku = string.IsNullOrWhiteSpace(prijmaci.ExternyIDVymennehoListku) ? null : (JruzExtId?) JruzExtId.VymennyListok(prijmaci.ExternyIDVymennehoListku)
            };
        }
    }
}
