/*
 * Converts adverse-reaction records between the NeziaducaReakcia API object and EN 13606 ENTRY
 * nodes in both directions. ParseComposition filters a composition for Neziaduca_reakcia.v2
 * entries, parses each with ParseNeziaducaReakciaEntry and applies composition metadata.
 * CreateCompositionEntry builds the reverse direction: it rejects a record without an allergen,
 * assembles child ELEMENT and CLUSTER nodes through the Eh*Element builders, and wraps them in an
 * ENTRY identified by the record's Id. Both directions use the same archetype-id suffixes for the
 * allergen, date, record id, note, manifestation and reaction type. The allergen cluster is
 * handled by a matching pair of private methods, ParseAlergenCluster and CreateAlergenCluster.
 */
using NLog;
using SelroLor.EHealth.Adl;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Xsd.EhrExtract;
using SelroLor.Utils.Extensions;
using System.Collections.Generic;
using System.Linq;
using CLUSTER = SelroLor.EHealth.Xsd.EhrExtract.CLUSTER;
using ENTRY = SelroLor.EHealth.Xsd.EhrExtract.ENTRY;

namespace SelroLor.EHealth.Helpers
{
    internal static class VarovaniaHelper
    {
        #region Ids

        /// <summary>
        /// Suffixes matched by EndsWith when parsing. CreateCompositionEntry writes the same ids as
        /// full literal paths under the Neziaduca_reakcia.v2 prefix.
        /// </summary>
        private const string IdNeziaducaReakcia = "at0000";
        private const string IdNeziaducaReakciaAlergen = "at0001";
        private const string IdNeziaducaReakciaAlergenLiecivo = "at0016";
        private const string IdNeziaducaReakciaAlergenLatka = "at0021";
        private const string IdNeziaducaReakciaDatumSpozorovania = "at0051";
        private const string IdNeziaducaReakciaIdZaznamu = "at0.2";
        private const string IdNeziaducaReakciaPoznamka = "at0100";
        private const string IdNeziaducaReakciaPrejav = "at0041";
        private const string IdNeziaducaReakciaZmenaStavuZaznamu = "at0500";
        private const string IdNeziaducaReakciaTypReakcie = "at0003";

        #endregion Ids

        private static readonly NLog.Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Unlike the medication helper, this method has no null guard: it iterates
        /// composition.content directly and always returns a list, possibly empty.
        /// </summary>
        public static IList<PacientskySumarVarovania> ParseComposition(COMPOSITION composition)
        {
            var varovania = new List<PacientskySumarVarovania>();

            foreach (var contentItem in composition.content)
            {
                if (!(contentItem is ENTRY neziaducaReakciaEntry))
                {
                    continue;
                }

                // Entries of other archetypes are skipped silently. Composition metadata is
                // applied after the entry's own metadata, and the call's return value is ignored.
                if (neziaducaReakciaEntry.archetype_id.StartsWith("CEN-EN13606-ENTRY.Neziaduca_reakcia.v2/"))
                {
                    var neziaducaReakcia = ParseNeziaducaReakciaEntry(neziaducaReakciaEntry);
                    EhrExtractHelper.UpdateEhrMetadata(neziaducaReakcia, composition);

                    varovania.TryAdd(neziaducaReakcia);
                }
            }

            return varovania;
        }

        /// <summary>
        /// The passed record is not read-only input: when its Id is unset, this method assigns a
        /// new one to it, so the caller sees the generated Id afterwards.
        /// </summary>
        public static ENTRY CreateCompositionEntry(NeziaducaReakcia neziaducaReakcia)
        {
            var items = new List<ITEM>();

            // The allergen is the only mandatory field. Without it, error EHC-30105 is logged and
            // thrown as EhException before any node is built.
            if (neziaducaReakcia.Alergen == null)
            {
                var ehError = EhErrorManager.GetErrorFromCode("EHC-30105", "Alergén");
                Logger?.Error(ehError.Message);
                throw new EhException(ehError);
            }

            // CreateAlergenCluster returns null for an allergen whose Typ is neither Latka nor
            // Liecivo. That null is what gets passed to TryAdd in that case.
            items.TryAdd(CreateAlergenCluster(neziaducaReakcia.Alergen));

            // The items are added in a fixed order: allergen, date, record id, note,
            // manifestation, reaction type. Each builder receives the full archetype path whose
            // suffix ParseNeziaducaReakciaEntry later matches, so an entry built here parses back
            // into the same fields.
            items.TryAdd(new EhDateElement("Dátum spozorovania",
                                        "CEN-EN13606-ENTRY.Neziaduca_reakcia.v2/at0051",
                                        false,
                                        neziaducaReakcia.DatumSpozorovania)
                                      .GetNode());

            items.TryAdd(new EhJruzExtIdElement("ID záznamu",
                                             "CEN-EN13606-ENTRY.Neziaduca_reakcia.v2/at0.2",
                                             false,
                                             neziaducaReakcia.IdOckovaciehoZaznamu)
                                          .GetNode());

            items.TryAdd(new EhSimpleTextElement("Poznámka",
                                              "CEN-EN13606-ENTRY.Neziaduca_reakcia.v2/at0100",
                                              false,
                                              neziaducaReakcia.Poznamka)
                                          .GetNode());

            items.TryAdd(new EhJruzCodingSchemeEntryElement("Prejav nežiadúcej reakcie",
                                                       "CEN-EN13606-ENTRY.Neziaduca_reakcia.v2/at0041",
                                                       false,
                                                       neziaducaReakcia.PrejavNeziaducejReakcie)
                                                   .GetNode());

            items.TryAdd(new EhJruzCodingSchemeEntryElement("Typ reakcie",
                                                       "CEN-EN13606-ENTRY.Neziaduca_reakcia.v2/at0003",
                                                       false,
                                                       neziaducaReakcia.TypReakcie)
                                                   .GetNode());

            // A default Id gets a fresh one from JruzExtId.PsNeziaducaReakcia(). This assignment
            // must come before the ENTRY below, whose rc_id reads Id.Value and Id.Oid.
            if (neziaducaReakcia.Id == default)
            {
                neziaducaReakcia.Id = JruzExtId.PsNeziaducaReakcia();
            }

            // The entry's own archetype id ends in at0000, and the record identity travels in
            // rc_id as extension plus root OID.
            var import = new ENTRY
            {
                archetype_id = "CEN-EN13606-ENTRY.Neziaduca_reakcia.v2/at0000",
                name = new SIMPLE_TEXT { originalText = "Nežiadúca alergická reakcia" },
                rc_id = new II
                {
                    extension = neziaducaReakcia.Id.Value,
                    root = new OID { oid = neziaducaReakcia.Id.Oid }
                },
                synthesised = false,
                uncertainty_expressed = false,
                items = items.ToArray()
            };

            return import;
        }

        /// <summary>
        /// Each item sets at most one field, and a later item with the same suffix overwrites an
        /// earlier one. The record-id element fills IdOckovaciehoZaznamu, the same property
        /// CreateCompositionEntry writes under that id.
        /// </summary>
        public static NeziaducaReakcia ParseNeziaducaReakciaEntry(ENTRY neziaducaReakciaEntry)
        {
            var neziaducaReakcia = new NeziaducaReakcia();

            // Unknown suffixes are ignored without a warning. Type mismatches are logged and
            // skipped, leaving the field at its default.
            foreach (var item in neziaducaReakciaEntry.items)
            {
                if (item.archetype_id.EndsWith(IdNeziaducaReakciaAlergen))
                {
                    // Alergén
                    if (!(item is CLUSTER alergenCluster) || alergenCluster.parts == null)
                    {
                        Logger?.Warn("Alergén nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
                    }
                    else
                    {
                        // Reached only for a CLUSTER with non-null parts. If no part qualifies,
                        // the returned default leaves Alergen unset.
                        neziaducaReakcia.Alergen = ParseAlergenCluster(alergenCluster);
                    }
                }
                else if (item.archetype_id.EndsWith(IdNeziaducaReakciaDatumSpozorovania))
                {
                    // Dátum spozorovania
                    if (!(item is ELEMENT element))
                    {
                        Logger?.Warn("Dátum spozorovania nie je typu ELEMENT.");
                    }
                    else
                    {
                        // The DATE value is copied as is, with no parsing.
                        if (!(element.value is DATE date))
                            Logger?.Warn("Hodnota Dátum spozorovania nie je typu DATE.");
                        else
                            neziaducaReakcia.DatumSpozorovania = date.date;
                    }
                }
                else if (item.archetype_id.EndsWith(IdNeziaducaReakciaIdZaznamu))
                {
                    // ID záznamu
                    if (!(item is ELEMENT element))
                    {
                        Logger?.Warn("ID záznamu nie je typu ELEMENT.");
                    }
                    else
                    {
                        // A blank extension is rejected. A null root would still fail on the
                        // dereference.
                        if (!(element.value is II ii) || string.IsNullOrWhiteSpace(ii?.extension))
                            Logger?.Warn("Hodnota ID záznamu  nie je typu II alebo má prázdnu extension.");
                        else
                            neziaducaReakcia.IdOckovaciehoZaznamu = new JruzExtId(ii.root.oid, ii.extension);
                    }
                }
                else if (item.archetype_id.EndsWith(IdNeziaducaReakciaPoznamka))
                {
                    // Poznámka
                    if (!(item is ELEMENT element))
                    {
                        Logger?.Warn("Poznámka nie je typu ELEMENT.");
                    }
                    else
                    {
                        if (!(element.value is SIMPLE_TEXT stText))
                            Logger?.Warn("Hodnota Poznámka nie je typu SIMPLE_TEXT.");
                        else
                            neziaducaReakcia.Poznamka = stText.originalText;
                    }
                }
                else if (item.archetype_id.EndsWith(IdNeziaducaReakciaPrejav))
                {
                    // Prejav nežiadúcej reakcie
                    if (!(item is ELEMENT element))
                    {
                        Logger?.Warn("Prejav nežiadúcej reakcie nie je typu ELEMENT.");
                    }
                    else
                    {
                        // int.Parse on codingSchemeVersion throws for a missing or non-numeric
                        // version, so an invalid CV aborts the entry parse instead of being
                        // logged.
                        if (!(element.value is CV cv) || string.IsNullOrWhiteSpace(cv.codeValue))
                            Logger?.Warn("Hodnota Prejav nežiadúcej reakcie nie je typu CV alebo má prázdny codeValue.");
                        else
                            neziaducaReakcia.PrejavNeziaducejReakcie = new JruzCodingSchemeEntry(
                                           cv.codingScheme.oid,
                                           cv.codeValue,
                                           cv.displayName,
                                           int.Parse(cv.codingSchemeVersion),
                                           cv.codingSchemeName);
                    }
                }
                else if (item.archetype_id.EndsWith(IdNeziaducaReakciaTypReakcie))
                {
                    // Typ reakcie
                    if (!(item is ELEMENT element))
                    {
                        Logger?.Warn("Typ reakcie nie je typu ELEMENT.");
                    }
                    else
                    {
                        if (!(element.value is CV cv) || string.IsNullOrWhiteSpace(cv.codeValue))
                            Logger?.Warn("Hodnota Typ reakcie nie je typu CV alebo má prázdny codeValue.");
                        else
                            neziaducaReakcia.TypReakcie = new JruzCodingSchemeEntry(
                                           cv.codingScheme.oid,
                                           cv.codeValue,
                                           cv.displayName,
                                           int.Parse(cv.codingSchemeVersion),
                                           cv.codingSchemeName);
                    }
                }
                else if (item.archetype_id.EndsWith(IdNeziaducaReakciaZmenaStavuZaznamu))
                {
                    // The status-change cluster is only read here; CreateCompositionEntry never
                    // writes it.
                    if (!(item is CLUSTER zmenaStavuZaznamuCluster) || zmenaStavuZaznamuCluster.parts == null)
                    {
                        Logger?.Warn("Zmena stavu záznamu nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
                    }
                    else
                    {
                        neziaducaReakcia.ZmenaStavuZaznamu = EhrExtractHelper.ParseZmenaStavuZaznamuCluster(zmenaStavuZaznamuCluster);
                    }
                }
            }

            // The entry metadata is applied to the finished object, and that call's return value
            // is what the caller gets.
            return EhrExtractHelper.UpdateEhrMetadata(neziaducaReakcia, neziaducaReakciaEntry);
        }

        /// <summary>
        /// Returns the first part that is a CV with a non-blank code and whose archetype id ends in
        /// the Liečivo or Látka suffix. Returns default when none qualifies. For example, parts
        /// [Látka with code "X"] give Typ Latka with code "X".
        /// </summary>
        private static SelroLor.EHealth.Api.Alergen ParseAlergenCluster(CLUSTER alergenCluster)
        {
            var retVal = default(SelroLor.EHealth.Api.Alergen);

            // Each part is cast directly to ELEMENT, so a nested CLUSTER among the parts throws
            // InvalidCastException rather than being skipped.
            foreach (var item in alergenCluster.parts)
            {
                // Látka alebo Liečivo
                var element = (ELEMENT)item;

                if (!(element.value is CV cv) || string.IsNullOrWhiteSpace(cv.codeValue))
                    continue;

                // The coding entry is built, including int.Parse of the version, before the suffix
                // is checked. So a CV part with an unrelated suffix can still throw on a bad
                // version.
                var jruzCodingSchemeEntry = new JruzCodingSchemeEntry(
                                                   cv.codingScheme.oid,
                                                   cv.codeValue,
                                                   cv.displayName,
                                                   int.Parse(cv.codingSchemeVersion),
                                                   cv.codingSchemeName);

                // Break makes the first qualifying part win, whichever kind it is. Any later Látka
                // or Liečivo parts are ignored.
                if (element.archetype_id.EndsWith(IdNeziaducaReakciaAlergenLiecivo))
                {
                    retVal = new SelroLor.EHealth.Api.Alergen
                    {
                        Identifikator = jruzCodingSchemeEntry,
                        Typ = AlergenTyp.Liecivo
                    };
                    break;
                }
                else if (element.archetype_id.EndsWith(IdNeziaducaReakciaAlergenLatka))
                {
                    retVal = new SelroLor.EHealth.Api.Alergen
                    {
                        Identifikator = jruzCodingSchemeEntry,
                        Typ = AlergenTyp.Latka
                    };
                    break;
                }
            }

            // Stays default when the parts hold no usable coded element; the caller assigns it
            // anyway.
            return retVal;
        }

        /// <summary>
        /// Inverse of ParseAlergenCluster: wraps the allergen's Identifikator in a single child
        /// element whose suffix, at0021 or at0016, records the type so parsing can recover it.
        /// </summary>
        private static CLUSTER CreateAlergenCluster(SelroLor.EHealth.Api.Alergen alergen)
        {
            CLUSTER alergenCluster = null;

            if (alergen == null)
            {
                return alergenCluster;
            }

            // Typ alone selects the child archetype; the Identifikator is passed through unchanged
            // in both cases.
            switch (alergen.Typ)
            {
                case AlergenTyp.Latka:
                    {
                        alergenCluster = new EhCluster("Alergén",
                                                   "CEN-EN13606-ENTRY.Neziaduca_reakcia.v2/at0001",
                                                   false,
                                                   new EhJruzCodingSchemeEntryElement("Látka",
                                                                                   "CEN-EN13606-ENTRY.Neziaduca_reakcia.v2/at0021",
                                                                                   false,
                                                                                   alergen.Identifikator).GetNode(),
                                                   true).GetNode();
                        break;
                    }
                case AlergenTyp.Liecivo:
                    {
                        alergenCluster = new EhCluster("Alergén",
                                                   "CEN-EN13606-ENTRY.Neziaduca_reakcia.v2/at0001",
                                                   false,
                                                   new EhJruzCodingSchemeEntryElement("Liečivo",
                                                                                   "CEN-EN13606-ENTRY.Neziaduca_reakcia.v2/at0016",
                                                                                   false,
                                                                                   alergen.Identifikator).GetNode(),
                                                   true).GetNode();
                        break;
                    }
                // Any other Typ leaves the result null, just as a null allergen does.
                default:
                    {
                        break;
                    }
            }

            return alergenCluster;
        }
    }
}
