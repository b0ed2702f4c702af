/*
 * Builds the outgoing XML and reads the reply XML for five eHealth requests, each a subclass of
 * EhRequestGeneric bound to its own input and output parameter types. Each constructor sets
 * RequestType. The two vaccination writes also mark the request queueable and stamp a sensitivity
 * flag onto the caller's parameter objects. Their CreateRequestXmlString follows a fixed chain:
 * build an EHR extract, wrap it in an EhTalk message core, pass that message to
 * EpzpManager.CreateEsid, store the result in the extract's subject_of_care.extension, and
 * serialize the extract again. The JRUZ lookups instead build a typed request whose patient id
 * comes from CreateEsid with no payload. Each ParseResponseXmlString maps ResponseBodyXml into
 * ResponseParams.
 */
using System.Linq;
using System.Xml;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Extensions;
using SelroLor.EHealth.Helpers;
using SelroLor.EHealth.Modules.SmartCard;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Xsd.Common;
using SelroLor.EHealth.Xsd.EhrExtract;
using SelroLor.EHealth.Xsd.Jruz;
using SelroLor.EHealth.Xsd.Ockovanie;
using SelroLor.Utils.Xml;
using System;
using System.Collections.Generic;

namespace SelroLor.EHealth.Requests
{

    #region  Ockovanie

    /// <summary>
    ///     Zapísať očkovací záznam.
    /// </summary>
    internal class ZapisOckovanieRequest : EhRequestGeneric
            <ZapisOckovanieVstup, ZapisOckovanieVystup>
    {
        /// <summary>
        ///     Očkovanie
        /// </summary>
        /// <param name="department">Oddelenie/pracovisko - kód z číselníka JRUZ, je uložené v databáze</param>
        /// <param name="specialization">Zdravotný odbor (alebo Odborný zdravotný výkon) – kód z číselníka JRUZ, je uložené v databáze</param>
        /// <param name="requestParams">Parametre pre generovanie správy (Id PrZs, IdŠtOČk, NázovOčk, ...)</param>
        /// <param name="messageId">GUID spávy</param>
        public ZapisOckovanieRequest(JruzEntity department, JruzCodingSchemeEntry specialization, ZapisOckovanieVstup requestParams, Guid? messageId = null) 
            : base(department, specialization, requestParams, messageId)
        {
            // Only the two vaccination write requests in this file set this flag; the JRUZ lookups
            // leave it at whatever the base class defaults to.
            IsQueueable = true;

            RequestType = RequestType.ZapisOckovanie;
            // This overwrites Citlivost on the caller's own parameter object inside the
            // constructor, so the flag is already set before any XML is built. It is Citlivost.je
            // when the inherited Specialization equals any entry of
            // GlobalConstants.SensitiveSpecializations, and nie_je otherwise, including when that
            // list is empty.
            requestParams.Ockovanie.Citlivost = GlobalConstants.SensitiveSpecializations.Any((specialisation) => specialisation.Equals(this.Specialization)) ? Citlivost.je : Citlivost.nie_je;

            // The reactions collection is optional; when it is null the loop is skipped and only
            // the vaccination record itself carries the flag.
            if (requestParams.Ockovanie.ReakcieNaOckovanie != null)
            {
                foreach (var reakciaNaOckovanie in requestParams.Ockovanie.ReakcieNaOckovanie)
                {
                    // Every attached reaction gets the same value as the vaccination record,
                    // because the same specialization test is repeated for each one.
                    reakciaNaOckovanie.Citlivost = GlobalConstants.SensitiveSpecializations.Any((specialisation) => specialisation.Equals(this.Specialization)) ? Citlivost.je : Citlivost.nie_je;
                }
            }
        }
        /// <summary>
        ///     ReadableName
        /// </summary>
        public override string ReadableName { get; } = "Zapíš očkovací záznam";

        /// <summary>
        ///     MessageClassName
        /// </summary>
        public override string MessageClassName { get; } = "ZapisOckovanie";

        /// <summary>
        /// The extract is serialized twice. The first copy, made before the extension is assigned
        /// below, becomes the message body. The second copy is the return value and carries the
        /// sealed message in subject_of_care.extension. Changing the order of these steps would
        /// change which copy contains what.
        /// </summary>
        protected override string CreateRequestXmlString()
        {
            //Create core for request
            var compositionRequest = EhrExtractHelper.CreateZapisOckovanieComposition(Timestamp, RequestParams);
            // The composition built from the timestamp and the request parameters is the extract's
            // only composition.
            var ehrExtract = EhrExtractHelper.CreateEhrExtract(Timestamp, new List<COMPOSITION> { compositionRequest });
            var requestXmlString = SerializerHelper.SerializeObjectToXml(ehrExtract, true);

            //Add core to the request
            XmlDocument requestData;
            try
            {
                // PreserveWhitespace keeps the serialized text exactly as produced when its root
                // element is later embedded in the message body.
                requestData = new XmlDocument { PreserveWhitespace = true };
                requestData.LoadXml(requestXmlString);
            }
            catch (Exception ex)
            {
                // A parse failure is reported as EHC-30104 with this request's ReadableName. It is
                // logged only when a Logger is present and rethrown with the original exception as
                // the inner exception.
                var error = EhErrorManager.GetErrorFromCode("EHC-30104", ReadableName);
                Logger?.Error(ex, error.Message);
                throw new EhException(error, ex, false);
            }

            var requestMessage = GetEhTalkMessageCore();
            // The message body holds a single element, the extract's root node taken from the
            // parsed document.
            requestMessage.Body.Data.Any = new[] { requestData.DocumentElement };
            var requestMessageString = SerializerHelper.SerializeObjectToXml(requestMessage, true);

            // The patient id check comes only after the message has been built and serialized, so
            // a request without IdPrZs still does that work before failing with EHC-30106.
            if (RequestParams.IdPrZs == default(JruzEntity))
                throw new EhException(
                    EhErrorManager.GetErrorFromCode("EHC-30106", null), false);

            //Add request message into security envelope
            var messageSecurityString = EpzpManager.CreateEsid(RequestParams.IdPrZs, SamlToken, requestMessageString);
            // The sealed string returned by CreateEsid for this patient and SAML token is stored
            // in the same extract object that was serialized earlier, so only the final
            // serialization contains it.
            ehrExtract.subject_of_care.extension = messageSecurityString;

            // The returned XML is the extract, not the EhTalk message; the message travels only
            // inside the extension value.
            return SerializerHelper.SerializeObjectToXml(ehrExtract, true);
        }

        /// <summary>
        ///     Parse response values from XML string into properties.
        /// </summary>
        protected override void ParseResponseXmlString()
        {
            // The reply body must deserialize as OckovanieID. Its IdOckovania is wrapped by
            // JruzExtId.ZaznamOOckovani into the record id returned to the caller.
            var ockovanieId = SerializerHelper.DeserializeXmlToObject<OckovanieID>(ResponseBodyXml);
            ResponseParams = new ZapisOckovanieVystup
            {
                IdOckovaciehoZaznamu = JruzExtId.ZaznamOOckovani(ockovanieId.IdOckovania)
            };
        }
    }

    /// <summary>
    ///     Zapísať reakciu na očkovanie do IS ZOVS.
    /// </summary>
    internal class ZapisReakcieNaOckovanieRequest : EhRequestGeneric
        <ZapisReakcieNaOckovanieVstup, ZapisReakcieNaOckovanieVystup>
    {
        /// <summary>
        /// ReakcieNaOckovánie
        /// </summary>
        /// <param name="department">Oddelenie/pracovisko - kód z číselníka JRUZ, je uložené v databáze</param>
        /// <param name="specialization">Zdravotný odbor (alebo Odborný zdravotný výkon) – kód z číselníka JRUZ, je uložené v databáze</param>
        /// <param name="requestParams">Parametre pre generovanie správy (Id PrZs, IdŠtOČk, NázovOčk, ..., Reakcie na očkovanie)</param>
        /// <param name="messageId">GUID spávy</param>
        public ZapisReakcieNaOckovanieRequest(JruzEntity department, JruzCodingSchemeEntry specialization
            , ZapisReakcieNaOckovanieVstup requestParams, Guid? messageId = null) :
            base(department, specialization, requestParams, messageId)
        {
            // Queueable like the vaccination write, unlike the JRUZ lookups below.
            IsQueueable = true;

            RequestType = RequestType.ZapisReakcieNaOckovanie;
            // Unlike ZapisOckovanieRequest there is no null guard here: ReakciaNaOckovanie must be
            // set, or the constructor throws a NullReferenceException. The flag follows the same
            // sensitive-specialization test.
            RequestParams.ReakciaNaOckovanie.Citlivost = GlobalConstants.SensitiveSpecializations.Any((specialisation) => specialisation.Equals(this.Specialization)) ? Citlivost.je : Citlivost.nie_je;
        }
        /// <summary>
        ///     ReadableName
        /// </summary>
        public override string ReadableName { get; } = "Zapíš reakcie na očkovanie";

        /// <summary>
        ///     MessageClassName
        /// </summary>
        public override string MessageClassName { get; } = "ZapisReakcieNaOckovanie";

        /// <summary>
        /// Same build-wrap-seal-reserialize chain as ZapisOckovanieRequest, except that the
        /// composition is built from the single reaction and not from the whole parameter object.
        /// </summary>
        protected override string CreateRequestXmlString()
        {
            //Create core for request
            var compositionRequest = EhrExtractHelper.CreateZapisReakcieNaOckovanieComposition(Timestamp, RequestParams.ReakciaNaOckovanie);
            
            // The reaction's composition is the extract's only composition.
            var ehrExtract = EhrExtractHelper.CreateEhrExtract(Timestamp, new List<COMPOSITION> { compositionRequest });
            var requestXmlString = SerializerHelper.SerializeObjectToXml(ehrExtract, true);

            //Add core to the request
            XmlDocument requestData;
            try
            {
                requestData = new XmlDocument { PreserveWhitespace = true };
                requestData.LoadXml(requestXmlString);
            }
            catch (Exception ex)
            {
                // Load failures map to the same EHC-30104 code as the vaccination write,
                // distinguished only by ReadableName.
                var error = EhErrorManager.GetErrorFromCode("EHC-30104", ReadableName);
                Logger?.Error(ex, error.Message);
                throw new EhException(error, ex, false);
            }

            var requestMessage = GetEhTalkMessageCore();
            requestMessage.Body.Data.Any = new[] { requestData.DocumentElement };
            var requestMessageString = SerializerHelper.SerializeObjectToXml(requestMessage, true);

            // As in the vaccination write, a missing patient id is detected only after the message
            // string already exists.
            if (RequestParams.IdPrZs == default(JruzEntity))
                throw new EhException(
                    EhErrorManager.GetErrorFromCode("EHC-30106", null), false);

            //Add request message into security envelope
            var messageSecurityString = EpzpManager.CreateEsid(RequestParams.IdPrZs, SamlToken, requestMessageString);
            // The extension receives the sealed message, so the returned extract carries the
            // earlier, unextended copy of itself inside the envelope.
            ehrExtract.subject_of_care.extension = messageSecurityString;

            return SerializerHelper.SerializeObjectToXml(ehrExtract, true);
        }

        /// <summary>
        ///     Parse response values from XML string into properties.
        /// </summary>
        protected override void ParseResponseXmlString()
        {
            // The reply deserializes as ZapisReakcieNaOckovanie_Response, and its IdZaznamu is
            // wrapped by JruzExtId.ReakciaNaOckovanie.
            var reakciaNaOckovanieId = SerializerHelper.DeserializeXmlToObject<ZapisReakcieNaOckovanie_Response>(ResponseBodyXml);
            ResponseParams = new ZapisReakcieNaOckovanieVystup
            {
                IdReakcieNaOckovanie = JruzExtId.ReakciaNaOckovanie(reakciaNaOckovanieId.IdZaznamu)
            };
        }
    }

    #endregion

    #region JRUZ
    /// <summary>
    /// Request to get 'Rodné číslo prijímateľa zdravotnej starostlivosti (RČ PrZS)' from National JRUZ.
    /// </summary>
    internal class DajRodneCisloPrZsRequest : EhRequestGeneric
        <DajRodneCisloPrZsVstup, DajRodneCisloPrZsVystup>
    {
        /// <summary>
        /// Request to get the birth number of the healthcare recipient.
        /// </summary>
        public DajRodneCisloPrZsRequest(JruzEntity department
            , JruzCodingSchemeEntry specialization
            , DajRodneCisloPrZsVstup requestParams) :
            base(department, specialization, requestParams)
        {
            // This constructor accepts no message id, so the base receives only the department,
            // specialization and parameters.
            RequestType = RequestType.DajRodneCisloPrZs;
        }

        /// <summary>
        ///     ReadableName
        /// </summary>
        public override string ReadableName { get; } = "Daj rodné číslo prijímateľa zdravotnej starotslivosti";

        /// <summary>
        ///     MessageClassName
        /// </summary>
        public override string MessageClassName { get; } = "DajRodneCisloPrZS_GW_v2";

        protected override string CreateRequestXmlString()
        {
            // CreateEsid is called with a null message, so its result is used only as an
            // identifier string for the patient and not as an envelope around a payload.
            var idPrZsString = EpzpManager.CreateEsid(RequestParams.IdPrZs, SamlToken, null);

            // The string from CreateEsid becomes the patient id through JruzEntity.RcPrZs, and
            // that id is then converted to the JRUZ schema type for the request.
            var idPrZs = JruzEntity.RcPrZs(idPrZsString);
            // The freshness date is always the local current time, with DatumSpecified set so that
            // it is serialized.
            var request = new DajRodneCisloPrZS_Request
            {
                Aktualnost_Metadata = new Aktualnost_Metadata
                {
                    Datum = DateTime.Now,
                    DatumSpecified = true
                },
                IdPrZS = idPrZs.ToEHealthJruzIdPrZS()
            };

            return SerializerHelper.SerializeObjectToXml(request, true);
        }

        /// <summary>
        /// The reply is unwrapped in three layers: an EncryptedData body, then decryption by
        /// EpzpManager, then an SDS envelope whose Data element holds the actual
        /// DajRodneCisloPrZS_Response.
        /// </summary>
        protected override void ParseResponseXmlString()
        {
            var responseEncrypted = SerializerHelper.DeserializeXmlToObject<EncryptedData>(ResponseBodyXml);
            var responseDecrypted = EpzpManager.DecryptPatientExtension(responseEncrypted.Text);

            var responseDecode = SerializerHelper.DeserializeXmlToObject<SDSEnvelopeV1>(responseDecrypted);

            // The envelope's Data is re-serialized through OuterXml and deserialized again into
            // the typed response.
            var response = SerializerHelper.DeserializeXmlToObject<DajRodneCisloPrZS_Response>(responseDecode.Data.OuterXml);

            // The birth number is built from the response ID's IdentifierValue.
            ResponseParams = new DajRodneCisloPrZsVystup { RodneCisloPrZs = new BirthNumber(response.ID.IdentifierValue, false) };
        }
    }

    /// <summary>
    ///     Request to get 'Zdravotné poisťovne prijímateľa zdravotnej starostlivosti (ZP PrZS)' from National JRUZ. 
    /// </summary>
    internal class DajZdravotnuPoistovnuPrZsRequest : EhRequestGeneric
        <DajZdravotnuPoistovnuPrZsVstup, DajZdravotnuPoistovnuPrZsVystup>
    {
        /// <summary>
        ///     Request to get the health insurers of the healthcare recipient.
        /// </summary>
        public DajZdravotnuPoistovnuPrZsRequest(JruzEntity department
            , JruzCodingSchemeEntry specialization
            , DajZdravotnuPoistovnuPrZsVstup requestParams, Guid? messageId = null) :
            base(department, specialization, requestParams, messageId)
        {
            // This constructor forwards the optional message id to the base, unlike
            // DajRodneCisloPrZsRequest.
            RequestType = RequestType.DajZdravotnuPoistovnuPrZs;
        }

        /// <summary>
        ///     ReadableName
        /// </summary>
        public override string ReadableName { get; } = "Daj zdravotnú poisťovňu prijímateľa zdravotnej poisťovne";

        /// <summary>
        ///     MessageClassName
        /// </summary>
        public override string MessageClassName { get; } = "DajZP_PrZS_GW_v2";

        /// <summary>
        /// The patient id is built the same way as in the birth-number request, by a payload-less
        /// CreateEsid followed by RcPrZs.
        /// </summary>
        protected override string CreateRequestXmlString()
        {
            var idPrZsString = EpzpManager.CreateEsid(RequestParams.IdPrZs, SamlToken, null);

            var idPrZs = JruzEntity.RcPrZs(idPrZsString);
            // Each date range bound is optional. A null bound is replaced by a default DateTime
            // with its Specified flag left false, which XmlSerializer's Specified pattern uses to
            // omit the element. For example, with DatumOd set and DatumDo null, only DatumOd is
            // written.
            var request = new DajZP_PrZS_Request
            {
                Aktualnost_Metadata = new Aktualnost_Metadata
                {
                    Datum = DateTime.Now,
                    DatumSpecified = true
                },
                DajZP_PrZS_Kriteria = new DajZP_PrZS_Kriteria
                {
                    DatumDo = RequestParams.DatumDo ?? new DateTime(),
                    DatumDoSpecified = RequestParams.DatumDo != null,
                    DatumOd = RequestParams.DatumOd ?? new DateTime(),
                    DatumOdSpecified = RequestParams.DatumOd != null,
                    IdPrZS = idPrZs.ToEHealthJruzIdPrZS()
                }
            };

            return SerializerHelper.SerializeObjectToXml(request, true);
        }

        protected override void ParseResponseXmlString()
        {
            // Unlike the birth-number reply, this body is read directly with no decryption step.
            var response = SerializerHelper.DeserializeXmlToObject<DajZP_PrZS_Response>(ResponseBodyXml);

            // When ZP_PrZS is absent, ZdravotnePoistovne stays null rather than becoming an empty
            // list. Each insurer's Platnost is null when the source value is missing.
            ResponseParams = new DajZdravotnuPoistovnuPrZsVystup
            {
                ZdravotnePoistovne = response.ZP_PrZS?.Select(zp => new Api.ZdravotnaPoistovna
                {
                    Platnost = zp.Platnost?.FromEHealthJruzType(),
                    IdZp = zp.IdZP.JruzEntityFromEHealthJruzType()
                }).ToList()
            };
        }
    }
    #endregion

    /// <summary>
    /// Request to get 'Zdravotnícky pracovník (ZPr)' from National JRUZ.
    /// </summary>
    internal class DajZPrRequest : EhRequestGeneric<DajZPrVstup, DajZPrVystup>
    {
        /// <summary>
        /// Request to get the health worker record.
        /// </summary>
        public DajZPrRequest(JruzEntity department
            , JruzCodingSchemeEntry specialization
            , DajZPrVstup requestParams) :
            base(department, specialization, requestParams)
        {
            RequestType = RequestType.DajZPr;
        }
        /// <summary>
        ///     ReadableName
        /// </summary>
        public override string ReadableName { get; } = "Daj zdravotníckeho pracovníka";

        /// <summary>
        ///     MessageClassName
        /// </summary>
        public override string MessageClassName { get; } = "DajZPr_v1";

        /// <summary>
        /// Freshness defaults to the current local time only when RequestParams.Aktualnost is null.
        /// RequestParams.IdZPr must be non-null because its Value and Oid are read directly.
        /// </summary>
        protected override string CreateRequestXmlString()
        {
            var request = new DajZPr_Request
            {
                Aktualnost_Metadata = new Aktualnost_Metadata
                {
                    Datum = RequestParams.Aktualnost ?? DateTime.Now,
                    DatumSpecified = true
                },
                IdZPr = new IdZPr
                {
                    extension = RequestParams.IdZPr.Value,
                    root = new Xsd.Jruz.OID
                    {
                        oid = RequestParams.IdZPr.Oid
                    }
                }
            };

            // Serialized with the same flag as the other requests, and returned without any
            // security envelope.
            var dajZPrResult = SerializerHelper.SerializeObjectToXml(request, true);

            return dajZPrResult;
        }

        protected override void ParseResponseXmlString()
        {
            // The reply must contain a ZdravotnickyPracovnik element, since its members are read
            // without a null check on the worker itself.
            var response = SerializerHelper.DeserializeXmlToObject<DajZPr_Response>(ResponseBodyXml);

            var zdravotnickyPracovnik = response.ZdravotnickyPracovnik;

            // Every collection-valued field falls back to an empty list when the source is
            // missing, while single-valued fields such as IdZPr, OsobneUdaje or Tituly become
            // null. Callers can therefore iterate the lists without checks but must null-check the
            // others.
            ResponseParams = new DajZPrVystup
            {
                ZdravotnickyPracovnik = new Api.ZdravotnickyPracovnik
                {
                    IdentifikacnePredmety = zdravotnickyPracovnik.IdentifikacnyPredmetZPr?.Select(identifikacnyPredmet =>
                                                identifikacnyPredmet.FromEHealthJruzType()).ToList() ??
                                                new List<Api.IdentifikacnyPredmet>(),
                    IdLicencii = zdravotnickyPracovnik.IdLicenciaZPr?.Select(idLicencie =>
                                                            idLicencie.JruzEntityFromEHealthJruzType()).ToList() ??
                                                new List<JruzEntity>(),
                    IdZPr = zdravotnickyPracovnik.IdZPr?.JruzEntityFromEHealthJruzType(),
                    KodyZPr = zdravotnickyPracovnik.KodZPr?.Select(kodZpr =>
                                            kodZpr.FromEHealthJruzType()).ToList() ??
                                            new List<ZPrKod>(),
                    MedzinarodnyIdentifikator = zdravotnickyPracovnik.MedzinarodnyIDZPr?.FromEHealthJruzType(),
                    OdborneSposobilotsti = zdravotnickyPracovnik.OdbornaSposobilost?.Select(odbornaSposobilost =>
                                                    odbornaSposobilost.FromEHealthJruzType()).ToList() ??
                                                    new List<ZPrOdbornaSposobilost>(),
                    OsobneUdaje = zdravotnickyPracovnik.PersonData?.FromEHealthJruzType(),
                    RegistraciaVKomore = zdravotnickyPracovnik.RegistraciaVKomore?.FromEHealthJruzType(),
                    Tituly = zdravotnickyPracovnik.TitulyZPr?.FromEHealthJruzType(),
                    VztahySoSubjektami = zdravotnickyPracovnik.PravnyVztahZPr_Subjekt?.Select(vztah =>
                                                vztah.FromEHealthJruzType()).ToList() ??
                                                new List<ZPrPravnyVztahSubjekt>(),
                    VztahySOupzs = zdravotnickyPracovnik.ZmluvnyVztahZPr_OUPZS_ZP?.Select(vztah =>
                                        vztah.FromEHealthJruzType()).ToList() ??
                                        new List<ZPrZmluvnyVztahOupzsZp>()
                }
            };
        }
    }
}
