/*
 * Builds one request to search medication records and reads back its answer. The constructor fixes
 * the request type. CreateRequestXmlString copies the caller's VyhladajMedikacneZaznamyVstup
 * parameters into the generated XSD type and serializes it to XML. ParseResponseXmlString later
 * deserializes ResponseBodyXml as an EHR_EXTRACT and stores the parsed records in ResponseParams.
 * Both overrides read state held by EhRequestGeneric (RequestParams, SamlToken, ResponseBodyXml).
 */
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Xsd.Medikacie;
using System;
using SelroLor.Utils.Xml;
using SelroLor.EHealth.Helpers;
using SelroLor.EHealth.Extensions;
using System.Linq;
using SelroLor.EHealth.Modules.SmartCard;

namespace SelroLor.EHealth.Requests
{
    /// <summary>
    /// The generic arguments tie RequestParams to the input type and ResponseParams to the output
    /// type for this request.
    /// </summary>
    internal class VyhladajMedikacneZaznamyRequest : EhRequestGeneric<Params.VyhladajMedikacneZaznamyVstup, Params.VyhladajMedikacneZaznamyVystup>
    {

        public override string ReadableName { get; } = "Vyhľadaj medikačné záznamy";

        public override string MessageClassName { get; } = "VyhladajMedikacneZaznamy";

        public VyhladajMedikacneZaznamyRequest(JruzEntity department, JruzCodingSchemeEntry specialization, Params.VyhladajMedikacneZaznamyVstup requestParams)
            : base(department, specialization, requestParams)
        {
            // The base constructor runs first with the department, specialization and parameters,
            // and only then is RequestType set.
            base.RequestType = RequestType.VyhladajMedikacneZaznamy;
        }

        protected override string CreateRequestXmlString()
        {
            // The identifier is derived from both the parameter value and the base SamlToken, so
            // the token must already be present when the XML is built.
            var idPrZs = EpzpManager.CreateEsid(base.RequestParams.IdPrZs, base.SamlToken);
            // Each nullable flag or date falls back to false or default(DateTime), and its paired
            // Specified flag records whether the caller gave a value. For example, a null
            // AktivnyDo becomes default(DateTime) with AktivnyDoSpecified false, so the
            // placeholder is marked as not given. Each list goes through ?. so a null list stays
            // null, while an empty list becomes an empty array.
            var xRequestParams = new Xsd.Medikacie.VyhladajMedikacneZaznamyVstup
            {
                AjStornovane = base.RequestParams.AjStornovane,
                AktivnaMedikacia = base.RequestParams.AktivnaMedikacia ?? false,
                AktivnaMedikaciaSpecified = base.RequestParams.AktivnaMedikacia.HasValue,
                AktivnyDo = base.RequestParams.AktivnyDo ?? default(DateTime),
                AktivnyDoSpecified = base.RequestParams.AktivnyDo.HasValue,
                AktivnyOd = base.RequestParams.AktivnyOd ?? default(DateTime),
                AktivnyOdSpecified = base.RequestParams.AktivnyOd.HasValue,
                Atc = base.RequestParams.AtcSkupiny?.Select(atc => atc.ToEhealthMedikacieCV<IdPolozkaCiselnikaATC>()).ToArray(),
                Diagnoza = base.RequestParams.Diagnozy?.Select(diagnoza => diagnoza.ToEhealthMedikacieCV<IdPolozkaCiselnikaDiagnoza>()).ToArray(),
                DietPotId = base.RequestParams.IdDietetickychPotravin?.Select(diet => diet.ToEhealthMedikacieII<IdDietetickaPotravina>()).ToArray(),
                FarmaceutickaSurovinaId = base.RequestParams.IdFarmaceutickychSurovin?.Select(farm => farm.ToEhealthMedikacieCV<IdPolozkaCiselnikaFarmaceutickaSurovina>()).ToArray(),
                IdERecept = base.RequestParams.IdEReceptov?.Select(recept => recept.ToEhealthMedikacieII()).ToArray(),
                IdMedikacnyZaznam = base.RequestParams.IdMedikacnychZaznamov?.Select(mz => mz.ToEhealthMedikacieII()).ToArray(),
                IdPrijimatelZS = new IdPrZS
                {
                    @extension = idPrZs,
                    root = new OID
                    {
                        oid = "1.3.158.00165387.100.40.110"
                    }
                },
                IgnorujDietPotr = base.RequestParams.IgnorujDietetickePotraviny,
                IgnorujIPL = base.RequestParams.IgnorujIpl,
                IgnorujLieky = base.RequestParams.IgnorujLieky,
                IgnorujZdravPom = base.RequestParams.IgnorujZdravotnickePomocky,
                LiekId = base.RequestParams.IdLiekov?.Select(liek => liek.ToEhealthMedikacieII<IdLiek>()).ToArray(),
                LiekReferencnaSkupinaId = base.RequestParams.IdReferencnychSkupinLiekov?.Select(id => id.ToEhealthMedikacieII<IdReferencnaSkupina>()).ToArray(),
                OdporucajuciOdb = base.RequestParams.OdporucajuceOdbornosti?.Select(odb => odb.ToEhealthMedikacieCV<IdPolozkaCiselnikaZdravotnickaOdbornost>()).ToArray(),
                OdporucajuciPZS = base.RequestParams.OdporucajuciPzs?.Select(pzs => pzs.ToEhealthMedikacieII<IdOUPZS>()).ToArray(),
                OdporucajuciZPrac = base.RequestParams.OdporucajuciZPr?.Select(zpr => zpr.ToEhealthMedikacieII<IdZPr>()).ToArray(),
                PredpisujuciOdb = base.RequestParams.PredpisujuceOdbornosti?.Select(odb => odb.ToEhealthMedikacieCV<IdPolozkaCiselnikaZdravotnickaOdbornost>()).ToArray(),
                PredpisujuciPZS = base.RequestParams.PredpisujuciPzs?.Select(pzs => pzs.ToEhealthMedikacieII<IdOUPZS>()).ToArray(),
                PredpisujuciZPrac = base.RequestParams.PredpisujuciZPr?.Select(zpr => zpr.ToEhealthMedikacieII<IdZPr>()).ToArray(),
                Strankovanie = base.RequestParams.Strankovanie?.ToEHealthMedikacieType(),
                VykonavajuciOdb = base.RequestParams.VykonavajuceOdbornosti?.Select(odb => odb.ToEhealthMedikacieCV<IdPolozkaCiselnikaZdravotnickaOdbornost>()).ToArray(),
                VykonavajuciPZS = base.RequestParams.VykonavajuciPzs?.Select(pzs => pzs.ToEhealthMedikacieII<IdOUPZS>()).ToArray(),
                VykonavajuciZPrac = base.RequestParams.VykonavajuciZPr?.Select(zpr => zpr.ToEhealthMedikacieII<IdZPr>()).ToArray(),
                ZastupovanyOdb = base.RequestParams.ZastupovaneOdbornosti?.Select(odb => odb.ToEhealthMedikacieCV<IdPolozkaCiselnikaZdravotnickaOdbornost>()).ToArray(),
                ZastupovanyPZS = base.RequestParams.ZastupovaniPzs?.Select(pzs => pzs.ToEhealthMedikacieII<IdOUPZS>()).ToArray(),
                ZastupovanyZPrac = base.RequestParams.ZastupovaniZPr?.Select(zpr => zpr.ToEhealthMedikacieII<IdZPr>()).ToArray(),
                ZdravPomId = base.RequestParams.IdZdravotnickychPomocok?.Select(zpr => zpr.ToEhealthMedikacieII<IdZdravotnickaPomocka>()).ToArray()
            };
            // The filled XSD object is passed to SerializerHelper with true as the second
            // argument, and the resulting string is the request body.
            return SerializerHelper.SerializeObjectToXml(xRequestParams, true);
        }

        protected override void ParseResponseXmlString()
        {
            // The response body is expected to be an EHR_EXTRACT document rather than a type
            // specific to this request.
            var ehrExtract = SerializerHelper.DeserializeXmlToObject<Xsd.EhrExtract.EHR_EXTRACT>(ResponseBodyXml);
            var ehrResponse = new Params.VyhladajMedikacneZaznamyVystup
            {
                MedikacneZaznamy = EhrExtractHelper.ParseVzhladajMedikacneZaznamyExtract(ehrExtract)
            };
            // ResponseParams is assigned only after deserialization and parsing have both
            // returned, so an exception in either step leaves it unset here.
            this.ResponseParams = ehrResponse;
        }
    }
}
