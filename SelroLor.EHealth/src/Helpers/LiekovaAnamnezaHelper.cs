/*
 * Turns the ENTRY items of an EN 13606 EHR extract COMPOSITION into LiekovaAnamneza objects.
 * ParseComposition keeps only entries whose archetype id starts with the Liekova_Anamneza.v1
 * prefix and passes each one to ParseLiekovaAnamnezaEntry. That method routes every child item by
 * the suffix of its archetype id to one field, and hands the diagnosis, medicine and health-worker
 * clusters to EhrExtractHelper. EhrExtractHelper.UpdateEhrMetadata runs twice on each result:
 * first with the entry at the end of the entry parse, then with the enclosing composition. Items
 * with an unexpected node or value type are logged as warnings and skipped, so one malformed item
 * does not stop the rest of the entry.
 */
using NLog;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Xsd.EhrExtract;
using SelroLor.Utils.Extensions;
using System;
using System.Collections.Generic;

namespace SelroLor.EHealth.Helpers
{
    /// <summary>
    /// Stateless helper; its only static field is the class logger, so calls need no setup or
    /// ordering.
    /// </summary>
    internal static class LiekovaAnamnezaHelper
    {
        #region Ids

        /// <summary>
        /// Archetype-id suffixes matched with EndsWith against each item of the entry, so the full
        /// id prefix of an item is never checked.
        /// </summary>
        private const string IdAktivnyOd = "at0007";
        private const string IdAtc = "at0015";
        private const string IdIdZaznamu = "at0013";
        private const string IdMnozstvo = "at0009";
        private const string IdPopis = "at0004";
        private const string IdPovod = "at0011";
        private const string IdDiagnoza = "at0027";
        private const string IdDuplicita = "at0026";
        private const string IdLiek = "at0025";
        private const string IdZdravotnickyPracovnik = "at0002";

        #endregion Ids

        /// <summary>
        /// Every logging call uses ?., so a null logger just suppresses the warnings.
        /// </summary>
        private static readonly NLog.Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Returns null, not an empty list, when the composition or its content is null. A
        /// composition with content but no matching entries returns an empty list.
        /// </summary>
        public static IList<PacientskySumarLiekovaAnamneza> ParseComposition(COMPOSITION composition)
            {
            if (composition?.content == null)
            {
                return null;
            }

            var liekoveAnamnezy = new List<PacientskySumarLiekovaAnamneza>();

            foreach (var contentItem in composition.content)
            {
                // Non-ENTRY content and entries of other archetypes are skipped silently, without
                // any warning.
                if (!(contentItem is ENTRY liekovaAnamnezaEntry)
                   || !liekovaAnamnezaEntry.archetype_id.StartsWith("CEN-EN13606-ENTRY.Liekova_Anamneza.v1/"))
                {
                    continue;
                }

                var liekovaAnamneza = ParseLiekovaAnamnezaEntry(liekovaAnamnezaEntry);
                // The result of this call is not used here. The composition-level metadata is
                // applied after the entry-level metadata already set inside
                // ParseLiekovaAnamnezaEntry.
                EhrExtractHelper.UpdateEhrMetadata(liekovaAnamneza, composition);

                liekoveAnamnezy.TryAdd(liekovaAnamneza);
            }

            return liekoveAnamnezy;
        }

        /// <summary>
        /// Always returns a new object, even when no item matches, in which case only the metadata
        /// step has touched it. The if/else-if chain means each item fills at most one field. For
        /// single-valued fields, a later item with the same suffix overwrites an earlier one.
        /// </summary>
        public static LiekovaAnamneza ParseLiekovaAnamnezaEntry(ENTRY liekovaAnamnezaEntry)
        {
            var liekovaAnamneza = new LiekovaAnamneza();

            // Items whose archetype id ends in none of the known suffixes fall through every
            // branch and are ignored without a warning.
            foreach (var item in liekovaAnamnezaEntry.items)
            {
                if (item.archetype_id.EndsWith(IdAktivnyOd))
                {
                    // Aktívny od
                    if (!(item is ELEMENT element))
                    {
                        Logger?.Warn("Aktívny od nie je typu ELEMENT.");
                    }
                    else
                    {
                        // DateTime.Parse uses the current culture and throws FormatException on
                        // unparsable text, which aborts the whole entry parse rather than logging
                        // a warning.
                        if (!(element.value is TS ts))
                            Logger?.Warn("Hodnota Aktívny od nie je typu TS.");
                        else
                            liekovaAnamneza.AktivnyOd = DateTime.Parse(ts.time);
                    }
                }
                else if (item.archetype_id.EndsWith(IdAtc))
                {
                    // ATC
                    if (!(item is ELEMENT element))
                    {
                        Logger?.Warn("ATC nie je typu ELEMENT.");
                    }
                    else
                    {
                        // int.Parse on codingSchemeVersion throws for a null or non-numeric
                        // version. For example, "1" becomes 1, but "" ends the parse with an
                        // exception.
                        if (!(element.value is CV cv) || string.IsNullOrWhiteSpace(cv.codeValue))
                            Logger?.Warn("Hodnota ATC nie je typu CV alebo má prázdny codeValue.");
                        else
                            liekovaAnamneza.Atc = new JruzCodingSchemeEntry(
                               cv.codingScheme.oid,
                                           cv.codeValue,
                                           cv.displayName,
                                           int.Parse(cv.codingSchemeVersion),
                                           cv.codingSchemeName);
                    }
                }
                else if (item.archetype_id.EndsWith(IdIdZaznamu))
                {
                    // ID záznamu
                    if (!(item is ELEMENT element))
                    {
                        Logger?.Warn("ID záznamu nie je typu ELEMENT.");
                    }
                    else
                    {
                        // The blank-extension check rejects the value. The root is dereferenced
                        // without a null check.
                        if (!(element.value is II ii) || string.IsNullOrWhiteSpace(ii?.extension))
                            Logger?.Warn("Hodnota ID záznamu nie je typu II alebo má prázdnu extension.");
                        else
                            liekovaAnamneza.IdZaznamu = new JruzExtId(ii.root.oid, ii.extension);
                    }
                }
                else if (item.archetype_id.EndsWith(IdMnozstvo))
                {
                    // Množstvo
                    if (!(item is ELEMENT element))
                    {
                        Logger?.Warn("Množstvo nie je typu ELEMENT.");
                    }
                    else
                    {
                        if (!(element.value is PQ pq))
                            Logger?.Warn("Hodnota Množstvo nie je typu PQ.");
                        else
                        {
                            // The unit code is stored with no display name and version 0, because
                            // PQ units carry only the scheme OID and the code value here.
                            liekovaAnamneza.Mnozstvo = new Mnozstvo(pq.value, new JruzCodingSchemeEntry(pq.units.codingScheme.oid, pq.units.codeValue, null, 0));
                        }
                    }
                }
                else if (item.archetype_id.EndsWith(IdPopis))
                {
                    // Popis medikácie
                    if (!(item is ELEMENT element))
                    {
                        Logger?.Warn("Popis medikácie je typu ELEMENT.");
                    }
                    else
                    {
                        // The warning text here reads as the opposite of the check, but the branch
                        // logic matches the other fields: non-ELEMENT or non-SIMPLE_TEXT is
                        // skipped.
                        if (!(element.value is SIMPLE_TEXT stText))
                            Logger?.Warn("Hodnota Popis medikácie je typu SIMPLE_TEXT.");
                        else
                            liekovaAnamneza.PopisMedikacie = stText.originalText;
                    }
                }
                else if (item.archetype_id.EndsWith(IdPovod))
                {
                    // Pôvod
                    if (!(item is ELEMENT element))
                    {
                        Logger?.Warn("Pôvod nie je typu ELEMENT.");
                    }
                    else
                    {
                        if (!(element.value is SIMPLE_TEXT stText))
                            Logger?.Warn("Hodnota Pôvod nie je typu SIMPLE_TEXT.");
                        else
                            liekovaAnamneza.Povod = stText.originalText;
                    }
                }
                else if (item.archetype_id.EndsWith(IdDiagnoza))
                {
                    // Diagnóza
                    if (!(item is CLUSTER diagnozaCluster))
                    {
                        Logger?.Warn("Diagnóza nie je typu CLUTER.");
                    }
                    else
                    {
                        // Cluster content is parsed entirely by EhrExtractHelper; only the CLUSTER
                        // type is checked here.
                        liekovaAnamneza.Diagnoza = EhrExtractHelper.ParseDiagnozaCluster(diagnozaCluster);
                    }
                }
                else if (item.archetype_id.EndsWith(IdDuplicita))
                {
                    // Duplicita
                    if (liekovaAnamneza.DuplicitaLieku == null)
                    {
                        // The list is created as soon as any duplicity item is seen, even one that
                        // is not a CLUSTER. So DuplicitaLieku stays null only when no such item
                        // appears at all.
                        liekovaAnamneza.DuplicitaLieku = new List<RegistrovanyLiek>();
                    }

                    if (!(item is CLUSTER duplicitaCluster))
                    {
                        Logger?.Warn("Duplicita nie je typu CLUTER.");
                    }
                    else
                    {
                        // Unlike the other fields, duplicities accumulate: every matching CLUSTER
                        // adds one RegistrovanyLiek to the list.
                        liekovaAnamneza.DuplicitaLieku.TryAdd(EhrExtractHelper.ParseRegistrovanyLiekCluster(duplicitaCluster));
                    }
                }
                else if (item.archetype_id.EndsWith(IdLiek))
                {
                    // Liek
                    if (!(item is CLUSTER liekCluster))
                    {
                        Logger?.Warn("Liek nie je typu CLUTER.");
                    }
                    else
                    {
                        liekovaAnamneza.Liek = EhrExtractHelper.ParseRegistrovanyLiekCluster(liekCluster);
                    }
                }
                else if (item.archetype_id.EndsWith(IdZdravotnickyPracovnik))
                {
                    // Zdravotnícky pracovník
                    if (!(item is CLUSTER zdravotnickyPracovnikCluster))
                    {
                        Logger?.Warn("Zdravotnícky pracovník nie je typu CLUTER.");
                    }
                    else
                    {
                        liekovaAnamneza.ZdravotnickyPracovnik = EhrExtractHelper.ParseZdravotnickyPracovnikCluster(zdravotnickyPracovnikCluster);
                    }
                }
            }

            // The entry-level metadata step runs last, and its return value is what callers
            // receive.
            return EhrExtractHelper.UpdateEhrMetadata(liekovaAnamneza, liekovaAnamnezaEntry);
        }
    }
}
