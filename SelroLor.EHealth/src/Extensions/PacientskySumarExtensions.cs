/*
 * Maps patient summary (PacientskySumar) data between Api types and the eHealth service's XSD
 * types. A region request is assembled from optional pieces: a flag for including deleted records,
 * sorting that is converted only when present, and paging that falls back to a default page.
 * Identifiers are converted both ways between the Api id types and the II and IdPrjZS shapes.
 */
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Xsd.PacientskySumar;

using IdPrjZS = SelroLor.EHealth.Xsd.PacientskySumar.IdPrjZS;
using OID1 = SelroLor.EHealth.Xsd.PacientskySumar.OID;
using Radenie = SelroLor.EHealth.Xsd.PacientskySumar.Radenie;
using Strankovanie = SelroLor.EHealth.Xsd.PacientskySumar.Strankovanie;

namespace SelroLor.EHealth.Extensions
{
    /// <summary>
    /// Metody pre konverziu údajov rezortu týkajúcich sa pacientskeho sumára.
    /// </summary>
    internal static class PacientskySumarExtensions
    {
        /// <summary>
        /// Datatyp: II
        /// </summary>
        public static JruzExtId JruzExtIdFromEHealthPacientskySumarType(this II ii)
        {
            return new JruzExtId(ii.root.oid, ii.@extension);
        }

        /// <summary>
        /// Datatyp: II
        /// </summary>
        public static IdPrjZS ToEHealthPacientskySumarIdPrjZs(this JruzEntity prZs)
        {
            return new IdPrjZS
            {
                @extension = prZs.Value,
                root = new OID1
                {
                    oid = prZs.Oid
                }
            };
        }

        public static PatientSummaryRegionData ToEHealthPacientskySumarType(this PacientskySumarRegion region)
        {
            // A null AjZruseneZaznamy is sent as false with its Specified flag cleared, so the
            // serializer leaves the element out instead of sending an explicit false. Radenie may
            // be null and is passed on as null; Strankovanie may be null and gets the default
            // page.
            return new PatientSummaryRegionData
            {
                AjZruseneZaznamy = region.AjZruseneZaznamy ?? false,
                AjZruseneZaznamySpecified = region.AjZruseneZaznamy.HasValue,
                Radenie = region.Radenie?.ToEHealthPacientskySumarType(),
                Strankovanie = region.Strankovanie.ToEHealthPacientskySumarType()
            };
        }

        public static Radenie ToEHealthPacientskySumarType(this Api.Radenie radenie)
        {
            // Any TypRadenia other than Vzostupne becomes descending order, including values the
            // enum does not define.
            return new Radenie
            {
                AtributRadenia = radenie.AtributRadenia,
                ZoradenieVzostupne = radenie.TypRadenia == TypRadenia.Vzostupne
            };
        }

        public static Strankovanie ToEHealthPacientskySumarType(this Api.Strankovanie radenie)
        {
            // The same default of 15 records from index 1 as the other services, except that the
            // index goes into indexZaznamu.
            if (radenie == null)
            {
                return new Strankovanie
                {
                    velkostStranky = 15,
                    indexZaznamu = 1
                };
            }
            return new Strankovanie
            {
                velkostStranky = radenie.VelkostStranky,
                indexZaznamu = radenie.Index
            };
        }
    }
}
