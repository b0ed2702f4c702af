/*
 * Queries social insurance records for a patient through the SP gateway message and maps each
 * returned record to Api.Poistenie. The patient identifier is not sent as given.
 * CreateRequestXmlString first turns RequestParams.IdPrZs into an ESID using the inherited
 * SamlToken, then places it under a fixed OID root together with the optional insurance ids,
 * insurance relationship ids and date. ParseResponseXmlString rebuilds JruzEntity identifiers from
 * the root/extension pairs in the reply.
 */
using System;
using System.Linq;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Extensions;
using SelroLor.EHealth.Modules.SmartCard;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Xsd.SocialnePoistenie;
using OID = SelroLor.EHealth.Xsd.Jruz.OID;
using SelroLor.Utils.Xml;

#pragma warning disable 1591
namespace SelroLor.EHealth.Requests
{
    internal class VyhladajPoisteniaSocialnejPoistovneRequest : EhRequestGeneric<VyhladajPoisteniaSocialnejPoistovneVstup, VyhladajPoisteniaSocialnejPoistovneVystup>
    {
        public override string ReadableName { get; } = "Vyhľadaj poistenia sociálnej poisťovne";
        public override string MessageClassName { get; } = "VyhladajPoisteniaSP_GW_v1";

        public VyhladajPoisteniaSocialnejPoistovneRequest(
            JruzEntity department, 
            JruzCodingSchemeEntry specialization, 
            VyhladajPoisteniaSocialnejPoistovneVstup requestParams)
            : base(department, specialization, requestParams)
        {
            RequestType = RequestType.VyhladajPoisteniaSocialnejPoistovne;
        }

        protected override string CreateRequestXmlString()
        {
            // The ESID, not the raw patient id, becomes the extension of IdPrZS. Because it is
            // derived from the current SamlToken, it is computed each time the request XML is
            // built.
            var esid = EpzpManager.CreateEsid(RequestParams.IdPrZs, SamlToken);

            // Each optional list stays null when its input list is null. When Datum is null,
            // default DateTime is only a placeholder: DatumSpecified is false, so XmlSerializer
            // does not emit the element.
            var request = new VyhladajPoisteniaSP_Request
            {
                IdPrZS = new Xsd.SocialnePoistenie.IdPrZS
                {
                    extension = esid,
                    root = new OID
                    {
                        oid = "1.3.158.00165387.100.40.110"
                    }
                },
                IdSocialnePoistenie = RequestParams.IdSocialnychPoisteni?
                    .Select(sp => new IdSocialnePoistenie
                    {
                        extension = sp.Value,
                        root = new OID
                        {
                            oid = sp.Oid
                        }
                    })
                    .ToArray(),
                ICR = RequestParams.IdPoistnychVztahov?.ToArray(),
                Datum = RequestParams.Datum ?? new DateTime(),
                DatumSpecified = RequestParams.Datum.HasValue
            };

            var requestXmlString = SerializerHelper.SerializeObjectToXml(request, true);

            return requestXmlString;
        }

        protected override void ParseResponseXmlString()
        {
            // PlatnostDo is copied only when PlatnostDoSpecified is set. Otherwise the record
            // holds default(DateTime), which is DateTime.MinValue, so an open-ended insurance
            // shows up with that value. If the reply has no Poistenie elements, Poistenia is left
            // null rather than set to an empty list.
            var response = SerializerHelper.DeserializeXmlToObject<VyhladajPoisteniaSP_Response>(ResponseBodyXml);

            ResponseParams = new VyhladajPoisteniaSocialnejPoistovneVystup
            {
                Poistenia = response.Poistenie?
                    .Select(sp => new Api.Poistenie
                    {
                        IdSocialnehoPoistenia = new JruzEntity(sp.IdSocialnePoistenie.root.oid, sp.IdSocialnePoistenie.extension),
                        IdPoistnehoVztahu = sp.ICR,
                        TypPoistnehoVztahu = sp.TypRole,
                        PlatnostOd = sp.PlatnostOd,
                        PlatnostDo = sp.PlatnostDoSpecified ? sp.PlatnostDo : new DateTime(),
                        Odvadzatel = sp.Odvadzatel.FromEHealthDpnType()
                    })
                    .ToList()
            };
        }
    }
}
