/*
 * Maps examination (Vysetrenia) data between Api types and the eHealth service's XSD types.
 * Outgoing searches convert paging (with a default page), sorting, the expected response type and
 * the requested examination kinds. The kinds come out either as enum values or as code strings, in
 * the same fixed order. Incoming restriction records are mapped back with their validity window
 * and access logs, and each log reuses the ACV converter for its reason. Coding scheme entries go
 * out either as ACV (value, version, OID) or as a CV subtype that also carries the display name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ServiceStack;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Xsd.Vysetrenia;

using AIIIDZaznamuVysetrenia = SelroLor.EHealth.Xsd.Vysetrenia.AIIIDZaznamuVysetrenia;
using RestrikciaLogPristupu = SelroLor.EHealth.Xsd.Vysetrenia.RestrikciaLogPristupu;
using Strankovanie = SelroLor.EHealth.Api.Strankovanie;

namespace SelroLor.EHealth.Extensions
{
    /// <summary>
    /// Metody pre konverziu údajov rezortu týkajúcich sa vyšetrení.
    /// </summary>
    internal static class VysetreniaExtensions
    {
        internal static Strankovanie_Metadata ToEHealthVysetreniaType(this Strankovanie strankovanie)
        {
            // Null paging yields a page size of 15 at index 1, matching the other conversion
            // classes.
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

        internal static Triedenie_VysetreniaPacienta GetTriedenie(this Api.Triedenie triedenie)
        {
            return new Triedenie_VysetreniaPacienta
            {
                Pole = triedenie.Pole,
                Typ = triedenie.Typ
            };
        }

        internal static Odporucanie_Odpoved ToEHealthVysetreniaType(this TypOdpovedeOdporucanehoVysetrenia typOdpovede)
        {
            // Each Api response type has exactly one XSD counterpart. An undefined value, such as
            // an integer cast to the enum, throws ArgumentOutOfRangeException instead of falling
            // back to a default.
            switch (typOdpovede)
            {
                case TypOdpovedeOdporucanehoVysetrenia.VymennyListok:
                    return Odporucanie_Odpoved.VYMENNYLISTOK;
                case TypOdpovedeOdporucanehoVysetrenia.Vysledok:
                    return Odporucanie_Odpoved.VYSLEDOK;
                case TypOdpovedeOdporucanehoVysetrenia.VymennyListokVysledok:
                    return Odporucanie_Odpoved.VYMENNYLISTOK_VYSLEDOK;
                default:
                    throw new ArgumentOutOfRangeException(nameof(typOdpovede), typOdpovede, null);
            }
        }

        internal static TypLekarskehoVysetreniaEnum[] ToEHealthVysetreniaEnumType(this HladanyTypVysetrenia hladanyTypVysetrenia)
        {
            // A null filter means no kinds were requested, so null is returned.
            if (hladanyTypVysetrenia == null)
            {
                return null;
            }
            var result = new List<TypLekarskehoVysetreniaEnum>();
            if (hladanyTypVysetrenia.OdborneVysetrenie)
            {
                result.Add(TypLekarskehoVysetreniaEnum.ZAZNAM_O_ODBORNOM_VYSETRENI);
            }
            if (hladanyTypVysetrenia.LekarskaPrepustaciaSprava)
            {
                result.Add(TypLekarskehoVysetreniaEnum.ZAZNAM_PREPUSTACIA_SPRAVA);
            }
            if (hladanyTypVysetrenia.ZobrazovacieVysetrenie)
            {
                result.Add(TypLekarskehoVysetreniaEnum.ZAZNAM_O_ZOBRAZOVACOM_VYSETRENI);
            }
            // The flags are checked in a fixed order. For example, if OdborneVysetrenie and
            // ZobrazovacieVysetrenie are set, the result has two items: the odborne value first,
            // then the zobrazovacie one. If no flag is set, the result is null rather than an
            // empty array, so an all-false filter gives the same result as a null one.
            return result.Count > 0 ? result.ToArray() : null;
        }

        internal static string[] ToEHealthVysetreniaArrayType(this HladanyTypVysetrenia hladanyTypVysetrenia)
        {
            if (hladanyTypVysetrenia == null)
            {
                return null;
            }
            // Mirrors ToEHealthVysetreniaEnumType, producing code strings in the same order. It
            // also returns null for null or all-false input.
            var result = new List<string>();
            if (hladanyTypVysetrenia.OdborneVysetrenie)
            {
                result.Add("1.3.158.00165387.100.60.90");
            }
            if (hladanyTypVysetrenia.LekarskaPrepustaciaSprava)
            {
                result.Add("1.3.158.00165387.100.60.100");
            }
            if (hladanyTypVysetrenia.ZobrazovacieVysetrenie)
            {
                result.Add("1.3.158.00165387.100.60.80");
            }
            return result.Count > 0 ? result.ToArray() : null;
        }

        /// <summary>
        /// Generic over CV subtypes, so a single method can fill any coded XSD field; the new()
        /// constraint lets it create the target instance. The integer version is written back as
        /// text, the reverse of the int.Parse used when reading ACV.
        /// </summary>
        internal static T ToEHealthVysetreniaType<T>(this JruzCodingSchemeEntry jruzCodingSchemeEntry) where T : CV, new()
        {
            var t = new T();
            t.codeValue = jruzCodingSchemeEntry.Value;
            t.displayName = jruzCodingSchemeEntry.DisplayName;
            t.codingSchemeVersion = jruzCodingSchemeEntry.Version.ToString();
            t.codingScheme = new OID
            {
                oid = jruzCodingSchemeEntry.Oid
            };
            return t;
        }

        internal static JruzExtId FromEHealthVysetreniaType(this AIIIDZaznamuVysetrenia id)
        {
            return new JruzExtId(id.IDZaznamuVysetrenia_RT, id.IDZaznamuVysetrenia_EX);
        }

        /// <summary>
        /// ACV carries no display name, so the entry gets a null DisplayName. CSV goes through
        /// int.Parse, which throws if CSV is missing or non-numeric.
        /// </summary>
        internal static JruzCodingSchemeEntry FromEHealthVysetreniaType(this Xsd.Vysetrenia.ACV jruz)
        {
            return new JruzCodingSchemeEntry(
                jruz.OID,
                jruz.CV,
                null,
                int.Parse(jruz.CSV));
        }

        internal static LogPristupu FromEHealthVysetreniaType(this RestrikciaLogPristupu logPristupu)
        {
            // Only the extension parts of the OUPZS and health worker ids are read; their root
            // OIDs are not passed on.
            return new LogPristupu
            {
                Dovod = logPristupu.Dovod.FromEHealthVysetreniaType(),
                DatumPristupu = logPristupu.DatumPristupu,
                IdOupzs = JruzEntity.Oupzs(logPristupu.IdOUPZS.extension),
                IdZPr = JruzEntity.ZPr(logPristupu.IdZdrPrac.extension)
            };
        }

        internal static RestrikcnyZaznam FromEHealthVysetreniaType(this Xsd.Vysetrenia.RestrikciaZaznamu restrikciaZaznamuEh)
        {
            // Each validity bound is null when its Specified flag is clear, leaving that side of
            // the window open. A missing Pristupy collection becomes an empty list, so
            // LogyPristupov is never null.
            return new RestrikcnyZaznam
            {
                Id = restrikciaZaznamuEh.IdZaznamu.FromEHealthVysetreniaType(),
                IdZaznamu = restrikciaZaznamuEh.IdZaznamu.FromEHealthVysetreniaType(),
                TypPristupu = restrikciaZaznamuEh.TypPristupu,
                CasPlatnostiPristupovejPolitiky =
                    new Platnost
                    {
                        Do =
                            restrikciaZaznamuEh.PlatnostRestrikcieDoSpecified
                                ? restrikciaZaznamuEh.PlatnostRestrikcieDo
                                : (DateTime?) null,
                        Od =
                            restrikciaZaznamuEh.PlatnostRestrikcieOdSpecified
                                ? restrikciaZaznamuEh.PlatnostRestrikcieOd
                                : (DateTime?) null
                    },
                LogyPristupov = restrikciaZaznamuEh.Pristupy?.Select(pristup => pristup.FromEHealthVysetreniaType()).ToList() ??
                                new List<LogPristupu>()
            };
        }
    }
}
