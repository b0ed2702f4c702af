/*
 * Builds the examination-record search request from a typed input with many optional filters and
 * parses the EHR extract that comes back. Each optional filter is copied only when present.
 * Nullable values are written with a default and paired with their Specified flag, so a missing
 * value is marked unspecified rather than sent. Optional coded entries become nested objects or
 * stay null.
 */
using System;
using SelroLor.EHealth.Modules.SmartCard;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Xsd.Vysetrenia;
using NLog;
using SelroLor.Utils.Xml;
using SelroLor.EHealth.Helpers;
using SelroLor.EHealth.Extensions;

namespace SelroLor.EHealth.Requests
{
    internal class VyhladajZaznamyOVysetreniachRequest : EhRequestGeneric<VyhladajZaznamyOVysetreniachVstup, VyhladajZaznamyOVysetreniachVystup>
    {
        public override string ReadableName { get; } = "Vyhľadaj záznamy o vyšetreniach";

        public override string MessageClassName { get; } = "VyhladajZaznamyOVysetreniach_v7";

        public VyhladajZaznamyOVysetreniachRequest(Api.JruzEntity department, Api.JruzCodingSchemeEntry specialization, VyhladajZaznamyOVysetreniachVstup requestParams)
            : base(department, specialization, requestParams)
        {
            RequestType = RequestType.VyhladajZaznamyOVysetreniach;
        }

        protected override string CreateRequestXmlString()
        {
            // The patient ESID needs SamlToken, so this method runs correctly only after
            // Initialize has set it; the root OID is fixed.
            var vstup = new ZaznamOVysetreniCriteria_v5
            {
                Pacient = new IdPrjZS
                {
                    extension = EpzpManager.CreateEsid(RequestParams.IdPrZs, SamlToken),
                    root = new OID
                    {
                        oid = "1.3.158.00165387.100.40.110"
                    }
                }
            };
            
            // Sensitivity is sent as its decimal number, or null when absent.
            vstup.Citlivost = RequestParams.Citlivost?.ToString("D");
            // For example, a null DatumOd gives DateTime.MinValue with DatumOdSpecified false,
            // while a date gives that date with the flag true. The same pattern applies to the
            // other dates and the boolean options below.
            vstup.DatumOd = RequestParams.DatumOd ?? default(DateTime);
            vstup.DatumOdSpecified = RequestParams.DatumOd.HasValue;
            vstup.DatumDo = RequestParams.DatumDo ?? default(DateTime);
            vstup.DatumDoSpecified = RequestParams.DatumDo.HasValue;
            vstup.DatumVysetreniaOd = RequestParams.DatumVysetreniaOd ?? default(DateTime);
            vstup.DatumVysetreniaOdSpecified = RequestParams.DatumVysetreniaOd.HasValue;
            vstup.DatumVysetreniaDo = RequestParams.DatumVysetreniaDo ?? default(DateTime);
            vstup.DatumVysetreniaDoSpecified = RequestParams.DatumVysetreniaDo.HasValue;
            vstup.KompletnyZaznam = RequestParams.VratitKompletnyZaznam ?? default(bool);
            vstup.KompletnyZaznamSpecified = RequestParams.VratitKompletnyZaznam.HasValue;
            vstup.NazovVysetrenia = RequestParams.NazovVysetrenia;
            // Coded entries copy the value, scheme OID, display name and version, with the version
            // converted to a string.
            vstup.OdborneZameranie = RequestParams.OdborneZameranieVysetrujucehoOupzs == null ? null : new IdOdborneZameranieUtvaru
            {
                codeValue = RequestParams.OdborneZameranieVysetrujucehoOupzs.Value.Value,
                codingScheme = new OID
                {
                    oid = RequestParams.OdborneZameranieVysetrujucehoOupzs.Value.Oid,
                },
                displayName = RequestParams.OdborneZameranieVysetrujucehoOupzs.Value.DisplayName,
                codingSchemeVersion = RequestParams.OdborneZameranieVysetrujucehoOupzs.Value.Version.ToString(),
            };
            // Provider unit and provider identifiers map Value to extension and Oid to the root
            // OID.
            vstup.OdbornyUtvarPZS = RequestParams.VysetrujuciOupzs == null ? null : new IdOUPZS 
                {
                    extension = RequestParams.VysetrujuciOupzs.Value.Value,
                    root = new OID
                    {
                        oid = RequestParams.VysetrujuciOupzs.Value.Oid,
                    },
                };
            // A missing response type is cast from 0 and marked unspecified by the flag on the
            // next line.
            vstup.Odporucanie_Odpoved = (Odporucanie_Odpoved)(RequestParams.TypOdpovedeOdporucanehoVysetrenia?.ToEHealthVysetreniaType() ?? 0);
            vstup.Odporucanie_OdpovedSpecified = RequestParams.TypOdpovedeOdporucanehoVysetrenia != null;
            vstup.PopisMedikacnychZaznamov = RequestParams.VratitPopisMedikacnychZaznamov ?? default(bool);
            vstup.PopisMedikacnychZaznamovSpecified = RequestParams.VratitPopisMedikacnychZaznamov.HasValue;
            vstup.PoskytovatelZS = RequestParams.VysetrujuciPzs == null ? null : new IdPZS 
                {
                    extension = RequestParams.VysetrujuciPzs.Value.Value,
                    root = new OID
                    {
                        oid = RequestParams.VysetrujuciPzs.Value.Oid,
                    },
                };
            // The list of examination types is converted by an extension method and stays null
            // when absent.
            vstup.TypVysetrenia = RequestParams.TypyHladanychVysetreni?.ToEHealthVysetreniaEnumType();
            vstup.VlastneZaznamy = RequestParams.LenVlastneZaznamy ?? default(bool);
            vstup.VlastneZaznamySpecified = RequestParams.LenVlastneZaznamy.HasValue;
            vstup.ZdravotnickaOdbornost = RequestParams.ZdravotnickaOdbornostVysetrujucehoLekara == null ? null : new CVZdravotnickaOdbornost
            {
                codeValue = RequestParams.ZdravotnickaOdbornostVysetrujucehoLekara.Value.Value,
                codingScheme = new OID
                {
                    oid = RequestParams.ZdravotnickaOdbornostVysetrujucehoLekara.Value.Oid,
                },
                displayName = RequestParams.ZdravotnickaOdbornostVysetrujucehoLekara.Value.DisplayName,
                codingSchemeVersion = RequestParams.ZdravotnickaOdbornostVysetrujucehoLekara.Value.Version.ToString(),
            };
            // Referral and record identifiers send both Value (_EX) and Oid (_RT), unlike the
            // requester search, which sends only the referral value.
            vstup.IDVymennehoListku =  RequestParams.IdVymennehoListku == null ? null : new AIIIDVymennehoListku
            {
                IDVymennehoListku_EX = RequestParams.IdVymennehoListku.Value.Value,
                IDVymennehoListku_RT = RequestParams.IdVymennehoListku.Value.Oid,
            };
            vstup.IDZaznamuVysetrenia = RequestParams.IdZaznamuVysetrenia == null ? null : new AIIIDZaznamuVysetrenia
            {
                IDZaznamuVysetrenia_EX = RequestParams.IdZaznamuVysetrenia.Value.Value,
                IDZaznamuVysetrenia_RT = RequestParams.IdZaznamuVysetrenia.Value.Oid,
            };
            // Unlike the requester search, no default paging is applied here, so without input the
            // field stays null. Sorting is never sent.
            vstup.Strankovanie_Metadata = RequestParams.Strankovanie?.ToEHealthVysetreniaType();
            vstup.Triedenie_Metadata = null;

            return vstup.SerializeObjectToXml(true);
        }
        
        protected override void ParseResponseXmlString()
        {
            // Parsed the same way as the requester search, through
            // EhrExtractHelper.ParseVyhladajZaznamyOVysetreniachExtract.
            var responseParams = ResponseBodyXml.DeserializeXmlToObject<Xsd.EhrExtract.EHR_EXTRACT>();

            ResponseParams = new VyhladajZaznamyOVysetreniachVystup()
            {
                ZaznamyOVysetreniach = EhrExtractHelper.ParseVyhladajZaznamyOVysetreniachExtract(responseParams),
            };
        }
    }
}
