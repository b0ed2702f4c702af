/*
 * Converts values between the library's API types and the generated notification-service schema
 * types, in both directions. Outgoing request values (read-state filter, paging, and professional
 * plus department identity) become schema objects. Incoming message details and their parameters
 * become API objects. A private generic helper builds the identifier objects used for both the
 * professional and the department.
 */
using System;
using System.Linq;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Xsd.Notifikacie;
using ACV = SelroLor.EHealth.Xsd.Vysetrenia.ACV;
using Strankovanie_Metadata = SelroLor.EHealth.Xsd.Vysetrenia.Strankovanie_Metadata;

namespace SelroLor.EHealth.Extensions
{
    internal static class NotifikacieExtensions
    {
        /// <summary>
        /// T must derive from II and have a parameterless constructor, so this one helper can
        /// return either identifier subtype. Value goes into extension, and Oid is wrapped in an
        /// OID for root.
        /// </summary>
        private static T ToNotifikacieII<T>(this JruzEntity jruzEntity) where T : II, new()
        {
            return new T
            {
                extension = jruzEntity.Value,
                root = new OID {oid = jruzEntity.Oid}
            };
        }

        private static ACV ToEHealthAcvType(this JruzCodingSchemeEntry jruz)
        {
            return new ACV
            {
                CV = jruz.Value,
                CSV = jruz.Version.ToString(),
                OID = jruz.Oid,
            };
        }

        public static StavPrecitaniaEnum ToEHealthNotifikacieType(this StavPrecitania stavPrecitania)
        {
            switch (stavPrecitania)
            {
                case StavPrecitania.Vsetky:
                    return StavPrecitaniaEnum.VSETKY;
                case StavPrecitania.Precitane:
                    return StavPrecitaniaEnum.PRECITANE;
                case StavPrecitania.Neprecitane:
                    return StavPrecitaniaEnum.NEPRECITANE;
                default:
                    // Any value outside the three named members, such as an integer cast to the
                    // enum, throws rather than falling back to a default.
                    throw new ArgumentOutOfRangeException(nameof(stavPrecitania), stavPrecitania, null);
            }
        }

        public static Strankovanie_Metadata ToEHealthNotifikacieType(this Strankovanie strankovanie)
        {
            return new Strankovanie_Metadata {Index = strankovanie.Index, VelkostStranky = strankovanie.VelkostStranky};
        }

        public static PracovnikOdbornehoUtvaru ToEHealthNotifikacieType(this HealthProfessionalInformations zpr)
        {
            return new PracovnikOdbornehoUtvaru
            {
                IdentifikaciaZPrac = zpr.HealthProfessional.ToNotifikacieII<IdZdrPrac>(),
                IdentifikaciaOUPZS = zpr.Department.ToNotifikacieII<IdOUPZS>()
            };
        }

        public static Api.DetailSpravy FromEHealthNotifikacieType(this DetailSpravy_v2 detail)
        {
            return new Api.DetailSpravy
            {
                DatumOdoslania = detail.DatumOdoslania,
                IdSpravy = detail.IdSpravy,
                Parametre = detail.Parametre?.Select(parameter => parameter.FromEHealthNotifikacieType()).ToList() ?? new System.Collections.Generic.List<Api.ParameterSpravy>(),
                PredmetSpravy = detail.PredmetSpravy,
                StavPrecitania = detail.StavPrecitania,
                TeloSpravy = detail.TeloSpravy
            };
        }
        private static Api.ParameterSpravy FromEHealthNotifikacieType(this Xsd.Notifikacie.ParameterSpravy parameter)
        {
            return new Api.ParameterSpravy
            {
                Hodnota = parameter.Hodnota,
                Nazov = parameter.Nazov
            };
        }
    }
}
