/*
 * Builds the VyhladajMojeRestrikcieZaznamov_v2 search over record restrictions and maps the
 * results. The patient is sent as an esid derived from RequestParams.Pacient and the SAML token
 * under a fixed OID. Each optional criterion is copied into the request object only when the input
 * has it. Unlike the storno requests, the request object is serialized directly, with no EHR
 * extract and no esid written back. The reply is mapped to a list of RestrikcnyZaznam.
 */
using System;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Extensions;
using SelroLor.EHealth.Helpers;
using SelroLor.EHealth.Modules.SmartCard;
using SelroLor.EHealth.Xsd.EhrExtract;
using SelroLor.EHealth.Params;
using System.Linq;
using SelroLor.EHealth.Xsd.Vysetrenia;
using SelroLor.Utils.Xml;

namespace SelroLor.EHealth.Requests
{
    internal class VyhladajMojeRestrikcieZaznamovRequest :
        EhRequestGeneric<VyhladajMojeRestrikcieZaznamovVstup, VyhladajMojeRestrikcieZaznamovVystup>
    {
        #region Construcor(s)
        public VyhladajMojeRestrikcieZaznamovRequest(JruzEntity department, JruzCodingSchemeEntry specialization, VyhladajMojeRestrikcieZaznamovVstup requestParams, Guid? messageId = null)
            : base(department, specialization, requestParams, messageId)
        {
            RequestType = RequestType.VyhladajMojeRestrikcieZaznamov;
        }
        #endregion

        #region EhRequestCore's implementation
        public override string ReadableName => "Vyhľadaj moje reštrikcie záznamov";

        public override string MessageClassName => "VyhladajMojeRestrikcieZaznamov_v2";
        #endregion


        protected override string CreateRequestXmlString()
        {
            #region Vytvorenie Request dátovej štruktúry

            // This CreateEsid overload takes no message text; the esid depends only on the patient
            // and the token.
            string pacient = EpzpManager.CreateEsid(RequestParams.Pacient, SamlToken);

            // Nullable inputs follow one rule: the value field gets GetValueOrDefault() and the
            // paired Specified flag records whether the input had a value. For example, a null
            // DatumRestrikcie sends the type's default with DatumRestrikcieSpecified false.
            // Reference-typed ids are built only when present and stay null otherwise. Their Value
            // and Oid parts go into the _EX and _RT fields.
            var comp = new VyhladajMojeRestrikcieZaznamov_v2_Request
            {
                Pacient = new IdPrjZS
                {
                    extension = pacient,
                    root = new Xsd.Vysetrenia.OID { oid = "1.3.158.00165387.100.40.110" }
                },
                DatumRestrikcie = RequestParams.DatumRestrikcie.GetValueOrDefault(),
                DatumRestrikcieSpecified = RequestParams.DatumRestrikcie != null,
                TypVysetrenia = RequestParams.TypyHladanychVysetreni?.ToEHealthVysetreniaArrayType(),
                IdRestrikcie = RequestParams.IdRestrikcnehoZaznamu == null ? null : new AIIIDRestrikcieZaznamu
                {
                    IDRestrikcieZaznamu_EX = RequestParams.IdRestrikcnehoZaznamu.Value.Value,
                    IDRestrikcieZaznamu_RT = RequestParams.IdRestrikcnehoZaznamu.Value.Oid
                },
                IdRestrikcieSpecified = RequestParams.IdRestrikcnehoZaznamu != null,
                IdZaznamu = RequestParams.IdZaznamuZVysetrenia == null ? null : new AIIIDZaznamuVysetrenia
                {
                    IDZaznamuVysetrenia_EX = RequestParams.IdZaznamuZVysetrenia.Value.Value,
                    IDZaznamuVysetrenia_RT = RequestParams.IdZaznamuZVysetrenia.Value.Oid
                },
                IdZaznamuSpecified = RequestParams.IdZaznamuZVysetrenia != null,
                Strankovanie_Metadata = RequestParams.Strankovanie.ToEHealthVysetreniaType()
            };

            #endregion

            string eHealthMessage = SerializerHelper.SerializeObjectToXml(comp, true);
            // The serialized search object itself is the request returned to the caller.
            return eHealthMessage;
        }

        protected override void ParseResponseXmlString()
        {
            var prijmaci = SerializerHelper.DeserializeXmlToObject<VyhladajMojeRestrikcieZaznamov_Response>(ResponseBodyXml);
            ResponseParams = new VyhladajMojeRestrikcieZaznamovVystup()
            {
                RestrikcneZaznamy = (prijmaci?.RestrikciaZaznamu?.Select(restrikciaZaznamu => restrikciaZaznamu.FromEHealthVysetreniaType()).ToList()) ?? new System.Collections.Generic.List<RestrikcnyZaznam>()
            };
        }
    }
}
