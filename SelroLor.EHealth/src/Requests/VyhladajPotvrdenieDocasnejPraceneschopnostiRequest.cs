/*
 * Searches confirmations of temporary work incapacity (DPN) for a patient and returns the records
 * parsed from an EHR extract. CreateRequestXmlString converts the patient id into an ESID with the
 * inherited SamlToken, then builds a VyhladajPotvrdenieDPN_Criteria in which every filter is
 * optional. Reference filters are left null when their input is null, and scalar filters carry
 * Specified flags. Paging is always sent and falls back to a default page. Reading the EHR_EXTRACT
 * reply is delegated to EhrExtractHelper.
 */
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Modules.SmartCard;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Xsd.Dpn;
using SelroLor.Utils.Xml;
using System;
using SelroLor.EHealth.Helpers;

namespace SelroLor.EHealth.Requests
{
    internal class VyhladajPotvrdenieDocasnejPraceneschopnostiRequest : EhRequestGeneric<VyhladajPotvrdenieDocasnejPraceneschopnostiVstup, VyhladajPotvrdenieDocasnejPraceneschopnostiVystup>
    {
        public override string ReadableName { get; } = "Vyhľadaj potvrdenie DPN";
        public override string MessageClassName { get; } = "VyhladajPotvrdenieDPN_v1";

        public VyhladajPotvrdenieDocasnejPraceneschopnostiRequest(
            JruzEntity department, 
            JruzCodingSchemeEntry specialization,
            VyhladajPotvrdenieDocasnejPraceneschopnostiVstup requestParams)
            : base(department, specialization, requestParams)
        {
            RequestType = RequestType.VyhladajPotvrdenieDocasnejPraceneschopnosti;
        }

        protected override string CreateRequestXmlString()
        {
            // As in the other patient-scoped requests, the patient is sent as an ESID derived from
            // IdPrZs and the current SAML token, placed under a fixed OID root.
            var esid = EpzpManager.CreateEsid(RequestParams.IdPrZs, SamlToken);
            
            // The identifier filters (confirmation id, department and professional) become null
            // elements when their inputs are null, so no empty wrapper is serialized. The boolean
            // and date filters use the default-plus-Specified pattern. For example, with
            // KoniecPlatnostiOd null the field gets new DateTime() and KoniecPlatnostiOdSpecified
            // is false, so XmlSerializer omits the element. Without Strankovanie the request asks
            // for Index 1 with page size 15. Triedenie has no default and is omitted when null.
            var request = new VyhladajPotvrdenieDPN_Criteria
            {
                Pacient = new IdPrjZS
                {
                    extension = esid,
                    root = new OID
                    {
                        oid = "1.3.158.00165387.100.40.110"
                    }
                },
                IdPotvrdeniaDPN = RequestParams.IdPotvrdeniaDdocasnejPraceneschopnosti == null
                    ? null
                    : new IdPotvrdeniaDPN
                        {
                            extension = RequestParams.IdPotvrdeniaDdocasnejPraceneschopnosti?.Value,
                            root = new OID
                            {
                                oid = RequestParams.IdPotvrdeniaDdocasnejPraceneschopnosti?.Oid
                            }
                        },
                OdbornyUtvar = RequestParams.Oupzs == null
                    ? null
                    : new AIIComHealthcareFacility
                        {
                            ComHealthcareFacility_EX = RequestParams.Oupzs?.Value,
                            ComHealthcareFacility_RT = RequestParams.Oupzs?.Oid
                        },
                ZdravotnickyPracovnik = RequestParams.ZPr == null
                    ? null
                    : new AIIIdentifikaciaZPrac
                        {
                            IdentifikaciaZPrac_EX = RequestParams.ZPr?.Value,
                            IdentifikaciaZPrac_RT = RequestParams.ZPr?.Oid
                        },
                AjStornovaneZaznamy = RequestParams.AjStornovaneZaznamy ?? false,
                AjStornovaneZaznamySpecified = RequestParams.AjStornovaneZaznamy.HasValue,
                BezKoncaPlatnosti = RequestParams.BezKoncaPlatnosti ?? false,
                BezKoncaPlatnostiSpecified = RequestParams.BezKoncaPlatnosti.HasValue,
                KoniecPlatnostiDo = RequestParams.KoniecPlatnostiDo ?? new DateTime(),
                KoniecPlatnostiDoSpecified = RequestParams.KoniecPlatnostiDo.HasValue,
                KoniecPlatnostiOd = RequestParams.KoniecPlatnostiOd ?? new DateTime(),
                KoniecPlatnostiOdSpecified = RequestParams.KoniecPlatnostiOd.HasValue,
                ZaciatokPlatnostiDo = RequestParams.ZaciatokPlatnostiDo ?? new DateTime(),
                ZaciatokPlatnostiDoSpecified = RequestParams.ZaciatokPlatnostiDo.HasValue,
                ZaciatokPlatnostiOd = RequestParams.ZaciatokPlatnostiOd ?? new DateTime(),
                ZaciatokPlatnostiOdSpecified = RequestParams.ZaciatokPlatnostiOd.HasValue,
                DatumVznikuZaznamuDo = RequestParams.DatumVznikuZaznamuDo ?? new DateTime(),
                DatumVznikuZaznamuDoSpecified = RequestParams.DatumVznikuZaznamuDo.HasValue,
                DatumVznikuZaznamuOd = RequestParams.DatumVznikuZaznamuOd ?? new DateTime(),
                DatumVznikuZaznamuOdSpecified = RequestParams.DatumVznikuZaznamuOd.HasValue,
                Strankovanie_Metadata = RequestParams.Strankovanie == null
                    ? new Strankovanie_Metadata
                        {
                            Index = 1,
                            VelkostStranky = 15
                        }
                    : new Strankovanie_Metadata
                        {
                            Index = RequestParams.Strankovanie.Index,
                            VelkostStranky = RequestParams.Strankovanie.VelkostStranky
                        },
                Triedenie_Metadata = RequestParams.Triedenie == null
                    ? null
                    : new Triedenie_Metada_DPN
                        {
                            Pole = RequestParams.Triedenie.Pole,
                            Typ = RequestParams.Triedenie.Typ
                        }
            };

            // The serialized criteria object is the whole request body; no envelope or encryption
            // step is applied here, unlike the write request for the same document type.
            var requestXmlString = SerializerHelper.SerializeObjectToXml(request, true);
            return requestXmlString;
        }

        protected override void ParseResponseXmlString()
        {
            // The reply is a whole EHR_EXTRACT rather than a DPN-specific type. EhrExtractHelper
            // pulls the confirmations out of it, so any change to the extract layout has to be
            // handled in that helper.
            var response = SerializerHelper.DeserializeXmlToObject<Xsd.EhrExtract.EHR_EXTRACT>(ResponseBodyXml);

            ResponseParams = new VyhladajPotvrdenieDocasnejPraceneschopnostiVystup
            {
                PotvrdeniaDocasnejPraceneschopnosti = EhrExtractHelper.ParseVyhladajPotvrdenieDocasnejPraceneschopnostiExtract(response)
            };
        }
    }
}
