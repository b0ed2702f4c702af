/*
 * Converts obstetric-history records to and from EN 13606 ENTRY nodes. ParseComposition keeps only
 * ENTRY content whose archetype_id starts with the Porodnicka_anamneza prefix.
 * ParsePorodnickaAnamnezaEntry reads the expected delivery date and the state-change cluster by
 * at-code suffix. CreateCompositionEntry writes the date back under the same at0001 code, so the
 * constants tie both directions together.
 */
using System.Collections.Generic;
using NLog;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Adl;
using SelroLor.EHealth.Extensions;
using SelroLor.EHealth.Xsd.EhrExtract;
using SelroLor.Utils.Extensions;

namespace SelroLor.EHealth.Helpers
{
    internal static class PorodnickaAnamnezaHelper
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// The at0001 code marks the expected-delivery-date item. The at0500 code is only read when
        /// parsing; CreateCompositionEntry writes no item for it.
        /// </summary>
        private const string IdPorodnickaAnamneza = "at0000";
        private const string IdPorodnickaAnamnezaPredpokladanyDatumPorodu = "at0001";
        private const string IdPorodnickaAnamnezaZmenaStavuZaznamu = "at0500";

        /// <summary>
        /// Non-ENTRY nodes and entries with other prefixes are skipped. For example, a SECTION plus
        /// two obstetric entries yields two records. Each record gets its entry metadata inside the
        /// parser and the composition's metadata here, and that second call's return value is
        /// discarded.
        /// </summary>
        public static IList<PacientskySumarPorodnickaAnamneza> ParseComposition(COMPOSITION composition)
        {
            var pacientskeSumarnePorodnickeAnamnezy = new List<PacientskySumarPorodnickaAnamneza>();

            foreach (var con in composition.content)
            {
                if (!(con is ENTRY entry))
                {
                    continue;
                }

                if (entry.archetype_id.StartsWith("CEN-EN13606-ENTRY.Porodnicka_anamneza.v2/"))
                {
                    var porodnickaAnamneza = ParsePorodnickaAnamnezaEntry(entry);
                    porodnickaAnamneza.UpdateEhrMetadata(composition);
                    pacientskeSumarnePorodnickeAnamnezy.TryAdd(porodnickaAnamneza);
                }
            }

            return pacientskeSumarnePorodnickeAnamnezy;
        }

        public static PorodnickaAnamneza ParsePorodnickaAnamnezaEntry(ENTRY porodnickaAnamnezaEntry)
        {
            var porodnickaAnamneza = new PorodnickaAnamneza();

            foreach (var item in porodnickaAnamnezaEntry.items)
            {
                if (item.archetype_id.EndsWith(IdPorodnickaAnamnezaPredpokladanyDatumPorodu))
                {
                    if (!(item is ELEMENT predpokladanyDatumPorovuElement))
                    {
                        Logger?.Warn("Predpokladaný dátum pôrodu nie je typu ELEMENT.");
                        continue;
                    }
                    // Unlike the health-limitation date, this field must be a DATE value; a
                    // SIMPLE_TEXT date is logged and ignored. Repeated date items overwrite one
                    // another, so the last one wins.
                    if (!(predpokladanyDatumPorovuElement.value is DATE predpokladanyDatumPorodu))
                    {
                        Logger?.Warn("Hodnota Predpokladaný dátum pôrodu nie je typu DATE.");
                        continue;
                    }
                    porodnickaAnamneza.PredpokladanyDatumPorodu = predpokladanyDatumPorodu.date;
                }
                else if (item.archetype_id.EndsWith(IdPorodnickaAnamnezaZmenaStavuZaznamu))
                {
                    if (!(item is CLUSTER zmenaStavuZaznamuCluster) || zmenaStavuZaznamuCluster.parts == null)
                    {
                        Logger?.Warn("Zmena stavu záznamu nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
                        continue;
                    }

                    porodnickaAnamneza.ZmenaStavuZaznamu = EhrExtractHelper.ParseZmenaStavuZaznamuCluster(zmenaStavuZaznamuCluster);
                }
            }

            return porodnickaAnamneza.UpdateEhrMetadata(porodnickaAnamnezaEntry);
        }

        /// <summary>
        /// Emits a single date item and takes rc_id from ps.Id. No state-change item is written.
        /// </summary>
        public static ENTRY CreateCompositionEntry(PorodnickaAnamneza ps)
        {
            var items = new List<ITEM>();

            items.TryAdd(new EhDateElement("Predpokladaný dátum pôrodu", $"CEN-EN13606-ENTRY.Porodnicka_anamneza.v2/{IdPorodnickaAnamnezaPredpokladanyDatumPorodu}", false, ps.PredpokladanyDatumPorodu, true).GetNode());

            var ehrEntry = new ENTRY()
            {
                archetype_id = $"CEN-EN13606-ENTRY.Porodnicka_anamneza.v2/{IdPorodnickaAnamneza}",
                name = new SIMPLE_TEXT() { originalText = "Pôrodnícka anamnéza" },
                rc_id = ps.Id.ToEhealthII(),
                synthesised = false,
                uncertainty_expressed = false,
                items = items.ToArray()
            };

            return ehrEntry;
        }

    }
}
