/*
 * Converts abuse (abúzus) records between the Abuzus domain object and EN 13606 ENTRY nodes of the
 * Abuzy_zivotospravy.v2 archetype, in both directions. On the read side, ParseComposition picks
 * the matching entries out of a composition and hands each one to ParseAbuzusEntry.
 * ParseAbuzusEntry routes each item by the at-code suffix of its archetype id, and
 * ParseObdobieCluster reads the nested period cluster. On the write side, CreateCompositionEntry
 * and CreateObdobieCluster build the same structure with the same at-codes, written as full
 * literal archetype ids. The only state shared by the methods is the static logger.
 */
using System.Collections.Generic;
using NLog;
using SelroLor.EHealth.Adl;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Extensions;
using SelroLor.EHealth.Xsd.EhrExtract;
using SelroLor.Utils.Extensions;
using CLUSTER = SelroLor.EHealth.Xsd.EhrExtract.CLUSTER;
using CV = SelroLor.EHealth.Xsd.EhrExtract.CV;
using DATE = SelroLor.EHealth.Xsd.EhrExtract.DATE;
using ELEMENT = SelroLor.EHealth.Xsd.EhrExtract.ELEMENT;
using ENTRY = SelroLor.EHealth.Xsd.EhrExtract.ENTRY;
using ITEM = SelroLor.EHealth.Xsd.EhrExtract.ITEM;
using PQ = SelroLor.EHealth.Xsd.EhrExtract.PQ;
using SIMPLE_TEXT = SelroLor.EHealth.Xsd.EhrExtract.SIMPLE_TEXT;

namespace SelroLor.EHealth.Helpers
{
    public class SocialnaAnamnezaHelper
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Parsing compares these at-codes with EndsWith against item archetype ids, so only the
        /// final segment must match. For example, "at0001" matches ".../at0001" but not
        /// ".../at0010".
        /// </summary>
        private const string IdAbuzus = "at0000";
        private const string IdAbuzusTyp = "at0004";
        private const string IdAbuzusPoznamka = "at0003";
        private const string IdAbuzusPocet = "at0001";
        private const string IdAbuzusObdobie = "at0023";
        private const string IdAbuzusObdobieDatumOd = "at0010";
        private const string IdAbuzusObdobieDatumDo = "at0017";
        private const string IdAbuzusZmenaStavuZaznamu = "at0500";

        public static IList<PacientskySumarSocialnaAnamnezaAbuzy> ParseComposition(COMPOSITION composition)
        {
            var result = new List<PacientskySumarSocialnaAnamnezaAbuzy>();
            foreach (var contentItem in composition.content)
            {
                // Content items that are not ENTRY nodes are skipped without a warning.
                if (!(contentItem is ENTRY entry)) continue;

                // This is a prefix match, so an entry qualifies with any at-code after the slash.
                // The ".../at0000" id written by CreateCompositionEntry passes this check, so
                // created entries round-trip.
                if (entry.archetype_id.StartsWith("CEN-EN13606-ENTRY.Abuzy_zivotospravy.v2/"))
                {
                    var abuzus = ParseAbuzusEntry(entry);
                    // ParseAbuzusEntry has already applied the entry's own metadata. This second
                    // call adds metadata taken from the enclosing composition.
                    EhrExtractHelper.UpdateEhrMetadata(abuzus, composition);
                    result.TryAdd(abuzus);
                }
            }
            return result;
        }

        public static ENTRY CreateCompositionEntry(Abuzus abuzus)
        {
            var items = new List<ITEM>();

            // The items are written in the order type, note, quantity, period. Parsing does not
            // depend on this order, because it routes each item by suffix.
            items.TryAdd(new EhJruzCodingSchemeEntryElement(
                    "Typ abúz", "CEN-EN13606-ENTRY.Abuzy_zivotospravy.v2/at0004", false, abuzus.TypAbuz, true)
                .GetNode());
            items.TryAdd(new EhSimpleTextElement(
                    "Poznámka", "CEN-EN13606-ENTRY.Abuzy_zivotospravy.v2/at0003", false, abuzus.Poznamka, false)
                .GetNode());
            items.TryAdd(new EhQuantityElement(
                    "Počet", "CEN-EN13606-ENTRY.Abuzy_zivotospravy.v2/at0001", false, abuzus.Mnozstvo, false)
                .GetNode());
            items.TryAdd(CreateObdobieCluster(abuzus.Obdobie));

            // The at0000 suffix marks the root entry. rc_id carries the record's identifier,
            // converted with ToEhealthII.
            var entry = new ENTRY
            {
                archetype_id = "CEN-EN13606-ENTRY.Abuzy_zivotospravy.v2/at0000",
                name = new SIMPLE_TEXT { originalText = "Abúzus" },
                rc_id = abuzus.Id.ToEhealthII(),
                synthesised = false,
                uncertainty_expressed = false,
                items = items.ToArray()
            };

            return entry;
        }

        public static Abuzus ParseAbuzusEntry(ENTRY abuzusEntry)
        {
            var abuzus = new Abuzus();
            // Items are read in document order. Each branch assigns its property outright, so if
            // an at-code repeats, the later item overwrites the earlier value. Items with an
            // unknown suffix are ignored without a warning.
            foreach (var item in abuzusEntry.items)
            {
                if (item.archetype_id.EndsWith(IdAbuzusTyp))
                {
                    {
                        // Each failed check logs a warning and skips only the current item. The
                        // rest of the entry is still parsed, and TypAbuz keeps its default value.
                        if (!(item is ELEMENT element))
                        {
                            Logger?.Warn("Typ abúz nie je typu ELEMENT.");
                            continue;
                        }

                        if (!(element.value is CV cv) || string.IsNullOrWhiteSpace(cv.codeValue))
                        {
                            Logger?.Warn("Hodnota Typ abúz nie je typu CV alebo má prázdny codeValue.");
                            continue;
                        }

                        // The scheme version must parse as a whole number. For example, "2" gives
                        // 2, while "1.0" or a missing version causes the whole type item to be
                        // dropped.
                        if (!int.TryParse(cv.codingSchemeVersion, out var verzia))
                        {
                            Logger?.Warn("Hodnota Typ abúz má neplatný codingSchemeVersion.");
                            continue;
                        }

                        abuzus.TypAbuz = new JruzCodingSchemeEntry(
                            oid: cv.codingScheme.oid,
                            value: cv.codeValue,
                            displayName: cv.displayName,
                            version: verzia,
                            schemeName: cv.codingSchemeName);
                    }
                }
                else if (item.archetype_id.EndsWith(IdAbuzusPoznamka))
                {
                    if (!(item is ELEMENT element))
                    {
                        Logger?.Warn("Poznámka nie je typu ELEMENT.");
                        continue;
                    }

                    // The note is taken from originalText.
                    if (!(element.value is SIMPLE_TEXT simpleText))
                    {
                        Logger?.Warn("Hodnota Poznámka nie je typu SIMPLE_TEXT.");
                        continue;
                    }

                    abuzus.Poznamka = simpleText.originalText;
                }
                else if (item.archetype_id.EndsWith(IdAbuzusPocet))
                {
                    if (!(item is ELEMENT element))
                    {
                        Logger?.Warn("Počet nie je typu ELEMENT.");
                        continue;
                    }

                    if (!(element.value is PQ pq))
                    {
                        Logger?.Warn("Hodnota Počet nie je typu PQ.");
                        continue;
                    }

                    int.TryParse(pq.precision, out var precision);

                    // The unit keeps only the coding-scheme oid and the code value. Its display
                    // name and scheme name are null and its version is 0, so these details are
                    // lost when the quantity is read.
                    abuzus.Mnozstvo = new Mnozstvo(
                        hodnota: pq.value,
                        jednotka: new JruzCodingSchemeEntry(
                            oid: pq.units.codingScheme.oid,
                            value: pq.units.codeValue,
                            displayName: null,
                            version: 0,
                            schemeName: null));
                }
                else if (item.archetype_id.EndsWith(IdAbuzusObdobie))
                {
                    // A period cluster without parts is rejected, which leaves Obdobie unset. This
                    // guard also keeps ParseObdobieCluster from iterating a null array.
                    if (!(item is CLUSTER element) || element.parts == null)
                    {
                        Logger?.Warn("Obdobie nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
                        continue;
                    }

                    abuzus.Obdobie = ParseObdobieCluster(element);
                }
                else if (item.archetype_id.EndsWith(IdAbuzusZmenaStavuZaznamu))
                {
                    // The same guard applies to the record-status-change cluster. Reading that
                    // cluster is delegated to the shared EhrExtractHelper parser.
                    if (!(item is CLUSTER element) || element.parts == null)
                    {
                        Logger?.Warn("Zmena stavu záznamu nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
                        continue;
                    }

                    abuzus.ZmenaStavuZaznamu = EhrExtractHelper.ParseZmenaStavuZaznamuCluster(element);
                }
            }

            // Entry-level metadata is applied after all items have been read. The object that
            // UpdateEhrMetadata returns is the one passed back to the caller.
            return EhrExtractHelper.UpdateEhrMetadata(abuzus, abuzusEntry);
        }

        private static CLUSTER CreateObdobieCluster(Obdobie obdobie)
        {
            // A record without a period yields no cluster at all.
            if (obdobie == null) return null;

            // The start date is always written, while the end date is added only when DatumDo has
            // a value. A period that is still open therefore produces a cluster with a single
            // part.
            var parts = new List<ITEM>
            {
                new EhDateElement(
                        "Dátum od", "CEN-EN13606-ENTRY.Abuzy_zivotospravy.v2/at0010", false, obdobie.DatumOd, true)
                    .GetNode()
            };
            if (obdobie.DatumDo.HasValue)
            {
                parts.Add(new EhDateElement(
                        "Dátum do", "CEN-EN13606-ENTRY.Abuzy_zivotospravy.v2/at0017", false, obdobie.DatumDo, true)
                    .GetNode());
            }

            // The cluster is wrapped with the at0023 id, which is the suffix that ParseAbuzusEntry
            // checks before it calls ParseObdobieCluster.
            var obdobieCluster = new EhCluster("Obdobie", "CEN-EN13606-ENTRY.Abuzy_zivotospravy.v2/at0023", false, parts.ToArray(), false)
                .GetNode();

            return obdobieCluster;
        }

        private static Obdobie ParseObdobieCluster(CLUSTER obdobieCluster)
        {
            // Parts that are not ELEMENT nodes, or whose value is not a DATE, are skipped with a
            // warning. Elements with any other suffix are ignored without a warning. A date that
            // is not found stays at the default of a new Obdobie.
            var obdobie = new Obdobie();
            foreach (var item in obdobieCluster.parts)
            {
                if (!(item is ELEMENT element))
                {
                    Logger?.Warn("Obdobie od / do nie je typu ELEMENT.");
                    continue;
                }

                // The start and end dates are told apart only by the at0010 and at0017 suffixes.
                // If a date repeats, the last one wins.
                if (element.archetype_id.EndsWith(IdAbuzusObdobieDatumOd))
                {
                    if (!(element.value is DATE date))
                    {
                        Logger?.Warn("Hodnota Obdobie - Dátum od nie je typu DATE.");
                        continue;
                    }

                    obdobie.DatumOd = date.date;
                }
                else if (element.archetype_id.EndsWith(IdAbuzusObdobieDatumDo))
                {
                    if (!(element.value is DATE date))
                    {
                        Logger?.Warn("Hodnota Obdobie - Dátum do nie je typu DATE.");
                        continue;
                    }

                    obdobie.DatumDo = date.date;
                }
            }
            return obdobie;
        }
    }
}
