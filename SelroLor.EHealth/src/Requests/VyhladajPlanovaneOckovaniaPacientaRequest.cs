/*
 * Builds the VyhladajPlanovaneOckovaniaPacienta request, which carries only the patient's
 * identity, and maps the reply to a list of planned vaccinations. The patient is sent as an esid
 * derived from IdPrZs and the SAML token under a fixed OID. The reply is deserialized as
 * PlanovaneOckovanieZoznam and each entry is converted with FromEHealthOckovaniaType.
 */
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Extensions;
using SelroLor.EHealth.Modules.SmartCard;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Xsd.Ockovanie;
using SelroLor.Utils.Xml;
using System.Linq;

namespace SelroLor.EHealth.Requests
{
    internal class VyhladajPlanovaneOckovaniaPacientaRequest :
        EhRequestGeneric<VyhladajPlanovaneOckovaniaPacientaVstup, VyhladajPlanovaneOckovaniaPacientaVystup>
    {
        #region Construcor(s)
        public VyhladajPlanovaneOckovaniaPacientaRequest(JruzEntity department, JruzCodingSchemeEntry specialization, VyhladajPlanovaneOckovaniaPacientaVstup requestParams)
            : base(department, specialization, requestParams)
        {
            RequestType = RequestType.VyhladajPlanovaneOckovaniaPacienta;
        }
        #endregion

        #region EhRequestCore's implementation
        public override string ReadableName { get; } = "Vyhľadaj plánované očkovania pacienta";

        public override string MessageClassName { get; } = "VyhladajPlanovaneOckovaniaPacienta";
        #endregion


        protected override string CreateRequestXmlString()
        {
            // The esid uses only the patient id and token; no message text is involved.
            string pacient = EpzpManager.CreateEsid(RequestParams.IdPrZs, SamlToken);

            // The request has no other criteria; the patient identification is the whole request.
            var req = new IdentifikaciaPacienta
            {
                Pacient = new IdPrjZS
                {
                    extension = pacient,
                    root = new OID { oid = "1.3.158.00165387.100.40.110" }
                }
            };

            string eHealthMessage = SerializerHelper.SerializeObjectToXml(req, true);
            return eHealthMessage;
        }

        protected override void ParseResponseXmlString()
        {
            var prijmaci = SerializerHelper.DeserializeXmlToObject<PlanovaneOckovanieZoznam>(ResponseBodyXml);

            // When the reply has no Ockovania array, PlanovaneOckovania stays null rather than
            // becoming an empty list, so callers must handle null.
            ResponseParams = new VyhladajPlanovaneOckovaniaPacientaVystup
            {
                PlanovaneOckovania = prijmaci.Ockovania?.Select(planovaneOckovanie => planovaneOckovanie.FromEHealthOckovaniaType()).ToList()
            };
        }
    }
}
