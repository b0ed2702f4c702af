/*
 * Converts between the application's Api types and the vaccination (Ockovanie) XSD types used by
 * the eHealth service. For outgoing requests it builds paging and sorting objects from Api values,
 * and substitutes a default page when paging is absent. For incoming data it maps planned
 * vaccinations and their code list items back into Api objects. It also maps coding scheme entries
 * and external ids into the ACV and II shapes that requests use.
 */
using System;
using System.Linq;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Xsd.Ockovanie;

using IdPolozkaCiselnika = SelroLor.EHealth.Xsd.Ockovanie.IdPolozkaCiselnika;
using OID1 = SelroLor.EHealth.Xsd.Ockovanie.OID;
using ACV = SelroLor.EHealth.Xsd.Vysetrenia.ACV;
using Strankovanie_Metadata = SelroLor.EHealth.Xsd.Vysetrenia.Strankovanie_Metadata;

namespace SelroLor.EHealth.Extensions
{
    /// <summary>
    /// Metody pre konverziu údajov rezortu týkajúcich sa očkovania.
    /// </summary>
    internal static class OckovaniaExtensions
    {
        /// <summary>
        /// When paging is null, the request still gets a page of 15 records starting at index 1.
        /// The patient summary and examination converters use the same default.
        /// </summary>
        public static Strankovanie_Metadata ToEHealthOckovaniaType(this Api.Strankovanie strankovanie)
        {
            if (strankovanie == null)
            {
                return new Strankovanie_Metadata
                {
                    VelkostStranky = 15,
                    Index = 1
                };
            }
            return new Strankovanie_Metadata
            {
                VelkostStranky = strankovanie.VelkostStranky,
                Index = strankovanie.Index
            };
        }

        public static Triedenie_OckovaniaPacienta ToEHealthOckovaniaType(this Api.Triedenie triedenie)
        {
            return new Triedenie_OckovaniaPacienta
            {
                Pole = triedenie.Pole,
                Typ = triedenie.Typ
            };
        }

        public static Api.PlanovaneOckovanie FromEHealthOckovaniaType(this Xsd.Ockovanie.PlanovaneOckovanie planovaneOckovanie)
        {
            // Termin is taken only when TerminSpecified is set, because an unspecified XSD date
            // arrives as a default value rather than null. A null DruhOckovania gives a null list,
            // not an empty one.
            return new Api.PlanovaneOckovanie
            {
                Termin = planovaneOckovanie.TerminSpecified ? planovaneOckovanie.Termin : (DateTime?) null,
                DruhyOckovania = planovaneOckovanie.DruhOckovania?.Select(druhOckovanie => druhOckovanie.FromEHealthOckovaniaType()).ToList(),
                TypOckovania = planovaneOckovanie.TypOckovania.FromEHealthOckovaniaType()
            };
        }

        public static JruzCodingSchemeEntry FromEHealthOckovaniaType(this IdPolozkaCiselnika polozkaCiselnika)
        {
            // The version text goes through int.Parse, so a null or non-numeric
            // codingSchemeVersion throws instead of yielding a default version.
            return new JruzCodingSchemeEntry(polozkaCiselnika.codingScheme.oid, polozkaCiselnika.codeValue, polozkaCiselnika.displayName, int.Parse(polozkaCiselnika.codingSchemeVersion));
        }

        /// <summary>
        /// Datatyp: ACV
        /// </summary>
        public static ACV ToEhealthOckovaniaACV(this JruzCodingSchemeEntry jruzCsv)
        {
            // The integer version is turned back into text here, the reverse of the parse in
            // FromEHealthOckovaniaType.
            return new ACV
            {
                CV = jruzCsv.Value,
                CSV = jruzCsv.Version.ToString(),
                OID = jruzCsv.Oid
            };
        }


        /// <summary>
        /// Datatyp: II
        /// </summary>
        public static II ToEhealthOckovaniaII(this JruzExtId extId)
        {
            return new II
            {
                extension = extId.Value,
                root = new OID1
                {
                    oid = extId.Oid
                }
            };
        }
    }
}
