/*
 * Builds the VyhladajOckovaniaPacienta_v2 search for a patient's vaccinations and parses the EHR
 * extract that comes back. The patient is identified by an esid computed from IdPrZs and the SAML
 * token, under a fixed OID. Every other search criterion is optional and is copied from the input
 * parameters into VyhladajOckovaniaCriteria_v2. The search object is serialized as the request
 * with no envelope or esid step. The reply extract is handed to EhrExtractHelper for conversion
 * into the output list.
 */
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Extensions;
using SelroLor.EHealth.Helpers;
using SelroLor.EHealth.Modules.SmartCard;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Xsd.EhrExtract;
using SelroLor.EHealth.Xsd.Ockovanie;
using SelroLor.Utils.Xml;

namespace SelroLor.EHealth.Requests
{
    internal class VyhladajOckovaniaPacientaRequest :
        EhRequestGeneric<VyhladajOckovaniaPacientaVstup, VyhladajOckovaniaPacientaVystup>
    {
        /// <summary>
        /// This constructor has no messageId parameter, so the base is always called without one.
        /// </summary>
        public VyhladajOckovaniaPacientaRequest(JruzEntity department, JruzCodingSchemeEntry specialization, VyhladajOckovaniaPacientaVstup requestParams)
            : base(department, specialization, requestParams)
        {
            RequestType = RequestType.VyhladajOckovaniaPacienta;
        }

        public override string ReadableName { get; } = "Vyhľadaj očkovania pacienta";

        public override string MessageClassName { get; } = "VyhladajOckovaniaPacienta_v2";

        protected override string CreateRequestXmlString()
        {
            // The esid is computed from the patient id and token alone, with no message text
            // involved.
            string pacient = EpzpManager.CreateEsid(RequestParams.IdPrZs, SamlToken);

            // Coded criteria and the record id go through their converters only when non-null and
            // otherwise stay null. Dates and flags use GetValueOrDefault() paired with a
            // ...Specified flag set from the null check. For example, AjStornovaneZaznamy null
            // sends the default value with AjStornovaneZaznamySpecified false. AjStornovaneZaznamy
            // true sends true with the flag true. Each Od/Do pair is handled separately, so a
            // range may be open on either side.
            var req = new VyhladajOckovaniaCriteria_v2()
            {
                Pacient = new IdPrjZS
                {
                    extension = pacient,
                    root = new Xsd.Ockovanie.OID { oid = "1.3.158.00165387.100.40.110" }
                },
                AtcSkupina = RequestParams.AtcSkupina?.ToEhealthOckovaniaACV(),
                DruhOckovania = RequestParams.DruhOckovania?.ToEhealthOckovaniaACV(),
                IdVakcina = RequestParams.IdVakcina,
                IdZaznamu = RequestParams.IdZaznamu?.ToEhealthOckovaniaII(),
                Strankovanie_Metadata = RequestParams.Strankovanie.ToEHealthOckovaniaType(),
                TypOckovania = RequestParams.TypOckovania?.ToEhealthOckovaniaACV(),
                AjStornovaneZaznamy = RequestParams.AjStornovaneZaznamy.GetValueOrDefault(),
                AjStornovaneZaznamySpecified = RequestParams.AjStornovaneZaznamy != null,
                DatumVykonaniaDo = RequestParams.DatumVykonaniaDo.GetValueOrDefault(),
                DatumVykonaniaDoSpecified = RequestParams.DatumVykonaniaDo != null,
                DatumVykonaniaOd = RequestParams.DatumVykonaniaOd.GetValueOrDefault(),
                DatumVykonaniaOdSpecified = RequestParams.DatumVykonaniaOd != null,
                DatumSpozorovaniaReakcieDo = RequestParams.DatumSpozorovaniaReakcieDo.GetValueOrDefault(),
                DatumSpozorovaniaReakcieDoSpecified = RequestParams.DatumSpozorovaniaReakcieDo != null,
                DatumSpozorovaniaReakcieOd = RequestParams.DatumSpozorovaniaReakcieOd.GetValueOrDefault(),
                DatumSpozorovaniaReakcieOdSpecified = RequestParams.DatumSpozorovaniaReakcieOd != null,
                DatumZapisuOckovaniaDo = RequestParams.DatumZapisuOckovaniaDo.GetValueOrDefault(),
                DatumZapisuOckovaniaDoSpecified = RequestParams.DatumZapisuOckovaniaDo != null,
                DatumZapisuOckovaniaOd = RequestParams.DatumZapisuOckovaniaOd.GetValueOrDefault(),
                DatumZapisuOckovaniaOdSpecified = RequestParams.DatumZapisuOckovaniaOd != null,
                LenVlastneZaznamy = RequestParams.LenVlastneZaznamy.GetValueOrDefault(),
                LenVlastneZaznamySpecified = RequestParams.LenVlastneZaznamy != null,
                LenOckovanieSReakciou = RequestParams.LenOckovanieSReakciou.GetValueOrDefault(),
                LenOckovanieSReakciouSpecified = RequestParams.LenOckovanieSReakciou != null,
            };

            string eHealthMessage = SerializerHelper.SerializeObjectToXml(req, true);
            // Returns the criteria XML as the request body.
            return eHealthMessage;
        }

        protected override void ParseResponseXmlString()
        {
            // The reply is a full EHR extract rather than a flat list; EhrExtractHelper walks it
            // to build OckovaniaPacienta.
            var prijmaci = SerializerHelper.DeserializeXmlToObject<EHR_EXTRACT>(ResponseBodyXml);

            ResponseParams = new VyhladajOckovaniaPacientaVystup
            {
                OckovaniaPacienta = EhrExtractHelper.ParseVyhladajOckovaniaPacientaExtract(prijmaci)
            };
        }
    }
}
