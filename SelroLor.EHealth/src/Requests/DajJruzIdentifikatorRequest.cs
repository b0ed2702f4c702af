/*
 * Looks up the registry identifier of one kind of entity from an identifier of another kind.
 * RequestParams drives each step. TypZadanehoIdentifikatora picks the readable name, the input
 * type sent in the criteria and the error text. TypHladanehoIdentifikatora picks the OID that is
 * sent and the way the returned extension is turned into a JruzEntity. The request is the
 * serialized criteria, wrapped in an SDS envelope, encrypted and Base64-encoded inside an
 * EncryptedData element. No EhrExtract or ESID is built for this request.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Helpers;
using SelroLor.EHealth.Modules.SmartCard;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Xsd.Jruz;
using IdPolozkaCiselnikaIdentifierType = SelroLor.EHealth.Xsd.SocialnePoistenie.IdPolozkaCiselnikaIdentifierType;
using SelroLor.Utils.Xml;

namespace SelroLor.EHealth.Requests
{
    /// <summary>
    /// Žiadost pre službu DajJruzIdentifikator
    /// </summary>
    internal class DajJruzIdentifikatorRequest : EhRequestGeneric<DajJruzIdentifikatorVstup, DajJruzIdentifikatorVystup>
    {
        /// <summary>
        /// Fixed message class name, the same for every kind of identifier being looked up.
        /// </summary>
        public override string MessageClassName { get; } = "DajJRUZIdentifikator_GW_v2";

        public DajJruzIdentifikatorRequest(JruzEntity department, JruzCodingSchemeEntry specialization,
            DajJruzIdentifikatorVstup requestParams) : base(department, specialization, requestParams)
        {
            // Tags the request with its service kind, which the base constructor call does not
            // receive.
            RequestType = RequestType.DajJruzIdentifikator;
        }

        /// <summary>
        /// Picks a Slovak label from the code value of the input identifier type. Any value not
        /// listed falls back to the generic label.
        /// </summary>
        public override string ReadableName
        {
            get
            {
                switch (RequestParams.TypZadanehoIdentifikatora.Value)
                {
                    case "KodZpr":
                        return "Daj JRÚZ identifikátor pre zdravotníckeho pracovníka";
                    case "00000000166":
                        return "Daj JRÚZ identifikátor pre IČO poskytovateľa zdravotnej starostlivosti";
                    case "00208870220":
                        return "Daj JRÚZ identifikátor pre odborný útvar poskytovateľa zdravotnej staroslivosti";
                    case "00000000182":
                        return "Daj JRÚZ identifikátor pre rodné číslo prijímateľa zdravotnej starostlivosti";
                    // The "-" value is also special-cased when the criteria are built, where it is
                    // sent as an empty codeValue.
                    case "-":
                        return "Daj JRÚZ identifikátor pre identifikačné číslo poistenca prijímateľa zdravotnej starostlivosti";
                    case "00000600015":
                        return "Daj JRÚZ identifikátor pre zdravotnú poisťovňu";
                    default:
                        return "Daj JRÚZ identifikátor";
                }
            }
        }

        protected override string CreateRequestXmlString()
        {
            // ZadaneId carries the supplied identifier as given. TypHladanehoId is an OID resolved
            // from the requested entity kind. TypZadanehoId describes the input's coding scheme.
            // "-" becomes an empty codeValue, and a version of zero or below becomes an empty
            // codingSchemeVersion: Version 3 is sent as "3", while Version 0 or -1 is sent as "".
            var innerObject = new DajJRUZIdentifikator_Request
            {
                DajJRUZIdentifikator_Kriteria = new DajJRUZIdentifikator_Kriteria
                {
                    ZadaneId = RequestParams.ZadanyIdentifikator,
                    TypHladanehoId = new OID { oid = OidConstants.GetOidFromJruzType(RequestParams.TypHladanehoIdentifikatora) },
                    TypZadanehoId = new IdPolozkaCiselnikaIdentifierType
                    {
                        codingScheme = new OID {oid = RequestParams.TypZadanehoIdentifikatora.Oid},
                        codeValue = RequestParams.TypZadanehoIdentifikatora.Value.Equals("-")
                            ? string.Empty
                            : RequestParams.TypZadanehoIdentifikatora.Value,
                        codingSchemeVersion = RequestParams.TypZadanehoIdentifikatora.Version <= 0 ? string.Empty : RequestParams.TypZadanehoIdentifikatora.Version.ToString(),
                        displayName = RequestParams.TypZadanehoIdentifikatora.DisplayName
                    }
                }
            };

            var innerXml = innerObject.SerializeObjectToXml(true);

            // The encrypted bytes are Base64-encoded so they can sit as text in the SDS-namespaced
            // element. The criteria never appear in clear in the returned string.
            string requestXml = @"<EncryptedData xmlns=""http://eHealth.gov.sk/SDS/v1"">" +
                                Convert.ToBase64String(EpzpManager.WrapWithSdsEnvelopeAndEncrypt(innerXml)) +
                                @"</EncryptedData>";

            return requestXml;
        }

        /// <summary>
        /// Fills the output from the response Id extension. The conversion follows the requested
        /// kind, not the kind of the supplied identifier.
        /// </summary>
        protected override void ParseResponseXmlString()
        {
            // nastavíme vystupne parametre
            var deserializedXML = ResponseBodyXml.DeserializeXmlToObject<DajJRUZIdentifikator_Response>();
            // A new output object replaces any earlier ResponseParams before Identifikator is set.
            ResponseParams = new DajJruzIdentifikatorVystup();

            switch (RequestParams.TypHladanehoIdentifikatora)
            {
                case JruzType.ZdravotnickyPracovnik:
                    ResponseParams.Identifikator = JruzEntity.ZPr(deserializedXML.Id.extension);
                    break;
                case JruzType.PoskytovatelZdravotnejStarostlivosti:
                    ResponseParams.Identifikator = JruzEntity.Pzs(deserializedXML.Id.extension);
                    break;
                case JruzType.OdbornyUtvarPoskytovatelaZdravotnejStarostlivosti:
                    ResponseParams.Identifikator = JruzEntity.Oupzs(deserializedXML.Id.extension);
                    break;
                case JruzType.PrijimatelZdravotnejStarostlivosti:
                    // For a patient the extension is read as an ESID and resolved through
                    // EpzpManager instead of being passed to a plain factory.
                    string esid = deserializedXML.Id.extension;
                    ResponseParams.Identifikator = EpzpManager.GetPatientJruzEntitfyFromEsid(esid);
                    break;
                case JruzType.ZdravotnaPoistovna:
                    ResponseParams.Identifikator = JruzEntity.Zp(deserializedXML.Id.extension);
                    break;
                // Any other requested kind throws, so ResponseParams stays without an
                // Identifikator.
                default:
                    throw new ArgumentOutOfRangeException(paramName: nameof(RequestParams.TypZadanehoIdentifikatora),
                        message: "Hodnota TypZadanehoIdentifikatora pre službu DajJruzIdentifikator je mimo rozsah.");
            }
        }

        /// <summary>
        /// Only E700002 is turned into an exception here. Any other code returns without action.
        /// </summary>
        protected override void CheckSpecificResponseErrorsAndThrow(string errorCode)
        {
            if (errorCode.Equals("E700002")) // neexistuje požadovaný identifikátor v JRÚZ
            {
                string zadanyIdentifikatorString;
                // The label names the kind of identifier the user supplied, so the message can say
                // which value was not found. An unknown code gets a generic label instead of
                // failing.
                switch (RequestParams.TypZadanehoIdentifikatora.Value)
                {
                    case "KodZpr":
                        zadanyIdentifikatorString = "kód zdraovtníckeho pracovníka";
                        break;
                    case "00000000166":
                        zadanyIdentifikatorString = "IČO poskytovateľa zdravotnej starostlivosti";
                        break;
                    case "00208870220":
                        zadanyIdentifikatorString = "odborný útvar poskytovateľa zdravotnej starostlivosti";
                        break;
                    case "00000000182":
                        zadanyIdentifikatorString = "rodné číslo prijímateľa zdravotnej starostlivosti";
                        break;
                    case "-":
                        zadanyIdentifikatorString = "identifikačné číslo poistenca prijímateľa zdraovtnej starostlivosti";
                        break;
                    case "00000600015":
                        zadanyIdentifikatorString = "kód zdravotnej starostlivosti";
                        break;
                    default:
                        zadanyIdentifikatorString = "neznámy typ";
                        break;
                }
                // EHC-10403 is filled with the label and the supplied identifier, logged when a
                // Logger is present, and thrown as EhException.
                var error = EhErrorManager.GetErrorFromCode("EHC-10403", zadanyIdentifikatorString, RequestParams.ZadanyIdentifikator);
                Logger?.Error(error.Message);
                throw new EhException(error);
            }
        }
    }
}
