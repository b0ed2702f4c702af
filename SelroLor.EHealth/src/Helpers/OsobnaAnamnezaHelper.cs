/*
 * Converts three kinds of personal-history records (ChirurgickyVykon, TerapeutickeOdporucanie,
 * ZdravotneObmedzenie) to and from EN 13606 ENTRY nodes. Each CreateCompositionEntry overload
 * wraps a record's fields in item nodes whose archetype_id ends in an at-code, and stamps the
 * entry with the record's JRÚZ ExtId. Each Parse...Entry method walks an entry's items and routes
 * them back into record fields by that same at-code suffix. ParseComposition sits on top and picks
 * the right parser for each content node of a COMPOSITION by its archetype_id prefix. It hands
 * vaccination sections to OckovanieHelper. The at-code constants are the contract shared by both
 * directions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using NLog;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Extensions;
using SelroLor.EHealth.Xsd.EhrExtract;
using SelroLor.Utils.Extensions;

namespace SelroLor.EHealth.Helpers
{
    internal static class OsobnaAnamnezaHelper
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// At-codes for the surgical-procedure archetype. IdChirurgickeVykony names the entry
        /// itself and the others name its items. The parser matches item archetype_id values by
        /// suffix against these, so each must stay distinct within the archetype. The at0500 code
        /// is only read when parsing; CreateCompositionEntry emits no item for it.
        /// </summary>
        private const string IdChirurgickeVykony = "at0000";
        private const string IdChirurgickeVykonyPoznamka = "at0008";
        private const string IdChirurgickeVykonyPribliznyDatumVykonu = "at0002";
        private const string IdChirurgickeVykonyTyp = "at0196";
        private const string IdChirurgickeVykonyZmenaStavuZaznamu = "at0500";

        /// <summary>
        /// Builds the surgical-procedure ENTRY: one note item, then one item per approximate date
        /// and one per procedure type, in list order. Both lists must be non-null for the foreach
        /// loops to run. The ExtId check comes only after all items have been built, and a default
        /// Id throws EhException with code EHC-30105.
        /// </summary>
        public static ENTRY CreateCompositionEntry(ChirurgickyVykon chirurgickyVykon)
        {
            var items = new List<ITEM>();
            // These path literals spell out the archetype prefix plus at0008, at0002 and at0196 by
            // hand. If a constant above changes, these strings must change with it, or
            // ParseChirurgickyVykonEntry will no longer recognise the items it produced.
            items.TryAdd(new Adl.EhSimpleTextElement("Poznámka", "CEN-EN13606-ENTRY.Chirurgicky_vykon.v2/at0008", false, chirurgickyVykon.Poznamka, false).GetNode());
            foreach (var priblizneDatumyVykonu in chirurgickyVykon.PriblizneDatumyVykonu)
            {
                items.TryAdd(new Adl.EhSimpleTextElement("Približný dátum výkonu", "CEN-EN13606-ENTRY.Chirurgicky_vykon.v2/at0002", false, priblizneDatumyVykonu, false).GetNode());
            }
            foreach (var typVykonu in chirurgickyVykon.TypyVykonu)
            {
                items.TryAdd(new Adl.EhJruzCodingSchemeEntryElement("Typ", "CEN-EN13606-ENTRY.Chirurgicky_vykon.v2/at0196", false, typVykonu, true).GetNode());
            }

            // The default-identifier check runs before ToEhealthII is called, so no entry is built
            // with the default ExtId. The error text is logged first and then thrown.
            if (chirurgickyVykon.Id == default(JruzExtId))
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-30105", "Identifikátor záznamu (JRÚZ ExtId)");
                Logger?.Error(error.Message);
                throw new EhException(error, false);
            }

            // The entry's own archetype_id ends in at0000, which no item suffix matches.
            // ParseComposition recognises the entry by the part before the slash.
            var ehrEntry = new ENTRY()
            {
                archetype_id = $"CEN-EN13606-ENTRY.Chirurgicky_vykon.v2/{IdChirurgickeVykony}",
                name = new SIMPLE_TEXT() { originalText = "Chirurgický / invazívny výkon" },
                rc_id = chirurgickyVykon.Id.ToEhealthII(),
                synthesised = false,
                uncertainty_expressed = false,
                items = items.ToArray()
            };

            return ehrEntry;
        }

        /// <summary>
        /// Therapeutic-recommendation at-codes. The values at0000 and at0500 repeat the surgical
        /// ones, but items are only compared after the entry has been routed by its archetype
        /// prefix, so the repeats do not collide.
        /// </summary>
        private const string IdTerapeutickeOdporucania = "at0000";
        private const string IdTerapeutickeOdporucaniaPopis = "at0241";
        private const string IdTerapeutickeOdporucaniaPoznamka = "at0012";
        private const string IdTerapeutickeOdporucaniaZmenaStavuZaznamu = "at0500";

        /// <summary>
        /// Same shape as the surgical overload: description and note items, then the ExtId check,
        /// then the entry. Here the item paths are composed from the constants, so they follow any
        /// change to them.
        /// </summary>
        public static ENTRY CreateCompositionEntry(TerapeutickeOdporucanie terapeutickeOdporacanie)
        {
            var items = new List<ITEM>();
            items.TryAdd(new Adl.EhSimpleTextElement("Popis", $"CEN-EN13606-ENTRY.Terapeuticke_odporucanie.v2/{IdTerapeutickeOdporucaniaPopis}", false, terapeutickeOdporacanie.Popis, true).GetNode());
            items.TryAdd(new Adl.EhSimpleTextElement("Poznámka", $"CEN-EN13606-ENTRY.Terapeuticke_odporucanie.v2/{IdTerapeutickeOdporucaniaPoznamka}", false, terapeutickeOdporacanie.Poznamka, false).GetNode());

            if (terapeutickeOdporacanie.Id == default(JruzExtId))
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-30105", "Identifikátor záznamu (JRÚZ ExtId)");
                Logger?.Error(error.Message);
                throw new EhException(error, false);
            }

            var ehrEntry = new ENTRY()
            {
                archetype_id = $"CEN-EN13606-ENTRY.Terapeuticke_odporucanie.v2/{IdTerapeutickeOdporucania}",
                name = new SIMPLE_TEXT() { originalText = "Terapeutické odporúčanie" },
                rc_id = terapeutickeOdporacanie.Id.ToEhealthII(),
                synthesised = false,
                uncertainty_expressed = false,
                items = items.ToArray()
            };

            return ehrEntry;
        }

        /// <summary>
        /// Health-limitation at-codes. DatumVzniku travels as SIMPLE_TEXT, not as a date value, in
        /// both directions.
        /// </summary>
        private const string IdZdravotneObmedzenie = "at0000";
        private const string IdZdravotneObmedzeniePopisObmedzenia = "at0061";
        private const string IdZdravotneObmedzenieStupenInvalidity = "at0030";
        private const string IdZdravotneObmedzenieDatumVzniku = "at0003";
        private const string IdZdravotneObmedzenieZmenaStavuZaznamu = "at0500";

        /// <summary>
        /// Emits the description, invalidity degree and date-of-origin items in that order. It then
        /// applies the same default-ExtId rejection as the other overloads.
        /// </summary>
        public static ENTRY CreateCompositionEntry(ZdravotneObmedzenie zdravotneObmedzenie)
        {
            var items = new List<ITEM>();
            items.TryAdd(new Adl.EhSimpleTextElement("Popis obmedzenia", $"CEN-EN13606-ENTRY.Zdravotne_obmedzenie.v2/{IdZdravotneObmedzeniePopisObmedzenia}", false, zdravotneObmedzenie.PopisObmedzenia, true).GetNode());
            items.TryAdd(new Adl.EhSimpleTextElement("Stupeň invalidity", $"CEN-EN13606-ENTRY.Zdravotne_obmedzenie.v2/{IdZdravotneObmedzenieStupenInvalidity}", false, zdravotneObmedzenie.StupenInvalidity, true).GetNode());
            items.TryAdd(new Adl.EhSimpleTextElement("Dátum vzniku", $"CEN-EN13606-ENTRY.Zdravotne_obmedzenie.v2/{IdZdravotneObmedzenieDatumVzniku}", false, zdravotneObmedzenie.DatumVzniku, false).GetNode());

            if (zdravotneObmedzenie.Id == default(JruzExtId))
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-30105", "Identifikátor záznamu (JRÚZ ExtId)");
                Logger?.Error(error.Message);
                throw new EhException(error, false);
            }

            var ehrEntry = new ENTRY()
            {
                archetype_id = $"CEN-EN13606-ENTRY.Zdravotne_obmedzenie.v2/{IdZdravotneObmedzenie}",
                name = new SIMPLE_TEXT() { originalText = "Zdravotné obmedzenie" },
                rc_id = zdravotneObmedzenie.Id.ToEhealthII(),
                synthesised = false,
                uncertainty_expressed = false,
                items = items.ToArray()
            };

            return ehrEntry;
        }

        /// <summary>
        /// Returns one record per recognised content node, in composition order. ENTRY nodes are
        /// dispatched on three archetype prefixes and SECTION nodes on the vaccination prefix. Any
        /// other node leaves osobnaAnamneza null and is skipped. For example, content of [surgical
        /// ENTRY, unknown ENTRY, vaccination SECTION] yields two records.
        /// </summary>
        public static IList<PacientskySumarOsobnaAnamneza> ParseComposition(COMPOSITION composition)
        {
            var pacientskeSumarneOsobneAnamnezy = new List<PacientskySumarOsobnaAnamneza>();

            foreach (var con in composition.content)
            {
                PacientskySumarOsobnaAnamneza osobnaAnamneza = null;

                switch (con)
                {
                    case ENTRY entry:
                        if (entry.archetype_id.StartsWith("CEN-EN13606-ENTRY.Chirurgicky_vykon.v2/"))
                        {
                            osobnaAnamneza = ParseChirurgickyVykonEntry(entry);
                        }
                        else if (entry.archetype_id.StartsWith("CEN-EN13606-ENTRY.Terapeuticke_odporucanie.v2/"))
                        {
                            osobnaAnamneza = ParseTerapeutickeOdporucanieEntry(entry);
                        }
                        else if (entry.archetype_id.StartsWith("CEN-EN13606-ENTRY.Zdravotne_obmedzenie.v2/"))
                        {
                            osobnaAnamneza = ParseZdravotneObmedzenieEntry(entry);
                        }
                        break;
                    case SECTION section:
                        if (section.archetype_id.StartsWith("CEN-EN13606-SECTION.Ockovaci_zaznam.v1/"))
                        {
                            osobnaAnamneza = OckovanieHelper.ParseOckovaniaSection(section);
                        }
                        break;
                }

                if (osobnaAnamneza == null)
                    continue;

                // Each parser has already applied the entry-level metadata; this call applies the
                // composition's metadata afterwards. The return value is discarded, so the code
                // relies on the call updating osobnaAnamneza itself.
                osobnaAnamneza.UpdateEhrMetadata(composition);
                pacientskeSumarneOsobneAnamnezy.TryAdd(osobnaAnamneza);
            }

            return pacientskeSumarneOsobneAnamnezy;
        }

        /// <summary>
        /// Rebuilds a ChirurgickyVykon by matching each item on the at-code its archetype_id ends
        /// with. A malformed item is logged and skipped without failing the whole entry. Items with
        /// an unmatched suffix are ignored without a log entry.
        /// </summary>
        public static ChirurgickyVykon ParseChirurgickyVykonEntry(ENTRY chirurgickyVykonEntry)
        {
            // Both lists start empty, so Add works and an entry with no dates or types yields
            // empty lists rather than null.
            var chirurgickyVykon = new ChirurgickyVykon()
            {
                PriblizneDatumyVykonu = new List<string>(),
                TypyVykonu = new List<JruzCodingSchemeEntry>(),
            };

            foreach (var item in chirurgickyVykonEntry.items)
            {
                // Poznamka is single-valued, so if several note items appear, the last one read
                // wins.
                if (item.archetype_id.EndsWith(IdChirurgickeVykonyPoznamka))
                {
                    if (!(item is ELEMENT poznamkaElement))
                    {
                        Logger?.Warn("Poznámka nie je typu ELEMENT.");
                        continue;
                    }
                    if (!(poznamkaElement.value is SIMPLE_TEXT poznamka))
                    {
                        Logger?.Warn("Hodnota Poznámka nie je typu SIMPLE_TEXT.");
                        continue;
                    }
                    chirurgickyVykon.Poznamka = poznamka.originalText;
                }
                else if (item.archetype_id.EndsWith(IdChirurgickeVykonyPribliznyDatumVykonu))
                {
                    if (!(item is ELEMENT priblizneDatumyVykonuElement))
                    {
                        Logger?.Warn("Približný dátum výkonu nie je typu ELEMENT.");
                        continue;
                    }
                    if (!(priblizneDatumyVykonuElement.value is SIMPLE_TEXT priblizneDatumyVykonu))
                    {
                        Logger?.Warn("Hodnota Približný dátum výkonu nie je typu SIMPLE_TEXT.");
                        continue;
                    }
                    // Approximate dates accumulate, so two at0002 items give a two-element list in
                    // item order.
                    chirurgickyVykon.PriblizneDatumyVykonu.Add(priblizneDatumyVykonu.originalText);
                }
                else if (item.archetype_id.EndsWith(IdChirurgickeVykonyTyp))
                {
                    if (!(item is ELEMENT typVykonuElement))
                    {
                        Logger?.Warn("Typ výkonu nie je typu ELEMENT.");
                        continue;
                    }
                    // A null value also fails the CV type test and is skipped here, as is a code
                    // made only of whitespace.
                    if (!(typVykonuElement.value is CV typVykonu) || string.IsNullOrWhiteSpace(typVykonu.codeValue))
                    {
                        Logger?.Warn("Hodnota Typ výkonu nie je typu CV alebo má prázdny codeValue.");
                        continue;
                    }
                    // A missing or non-numeric codingSchemeVersion is logged and the type skipped.
                    if (!Int32.TryParse(typVykonu.codingSchemeVersion, out var verziaTypuVykonu))
                    {
                        Logger?.Warn("Hodnota Typ výkonu má neplatný codingSchemeVersion.");
                        continue;
                    }
                    // For codingSchemeVersion "3", verziaTypuVykonu is 3. The new entry takes the
                    // scheme OID, code, display name and scheme name from the same CV.
                    chirurgickyVykon.TypyVykonu.Add(
                        new JruzCodingSchemeEntry(
                            typVykonu.codingScheme.oid,
                            typVykonu.codeValue,
                            typVykonu.displayName,
                            verziaTypuVykonu,
                            typVykonu.codingSchemeName,
                            null,
                            null)
                        );
                }
                else if (item.archetype_id.EndsWith(IdChirurgickeVykonyZmenaStavuZaznamu))
                {
                    // The state-change cluster goes to EhrExtractHelper only when it is a CLUSTER
                    // with parts; a cluster with null parts is logged and skipped. A second
                    // matching cluster would overwrite the first.
                    if (!(item is CLUSTER zmenaStavuZaznamuCluster) || zmenaStavuZaznamuCluster.parts == null)
                    {
                        Logger?.Warn("Zmena stavu záznamu nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
                        continue;
                    }

                    chirurgickyVykon.ZmenaStavuZaznamu = EhrExtractHelper.ParseZmenaStavuZaznamuCluster(zmenaStavuZaznamuCluster);
                }
            }

            // Entry-level metadata is applied only after every item has been read, and the object
            // this call returns is what callers receive.
            return chirurgickyVykon.UpdateEhrMetadata(chirurgickyVykonEntry);
        }

        /// <summary>
        /// Uses the same item loop as the surgical parser for description (at0241), note (at0012)
        /// and state change (at0500). Each field is single-valued, so the last matching item wins.
        /// </summary>
        public static TerapeutickeOdporucanie ParseTerapeutickeOdporucanieEntry(ENTRY terapeutickeOdporucanieEntry)
        {
            var terapeutickeOdporucanie = new TerapeutickeOdporucanie();

            foreach (var item in terapeutickeOdporucanieEntry.items)
            {
                if (item.archetype_id.EndsWith(IdTerapeutickeOdporucaniaPopis))
                {
                    if (!(item is ELEMENT popisElement))
                    {
                        Logger?.Warn("Popis nie je typu ELEMENT.");
                        continue;
                    }
                    if (!(popisElement.value is SIMPLE_TEXT popis))
                    {
                        Logger?.Warn("Hodnota Popis nie je typu SIMPLE_TEXT.");
                        continue;
                    }
                    terapeutickeOdporucanie.Popis = popis.originalText;
                }
                else if (item.archetype_id.EndsWith(IdTerapeutickeOdporucaniaPoznamka))
                {
                    if (!(item is ELEMENT poznamkaElement))
                    {
                        Logger?.Warn("Poznámka nie je typu ELEMENT.");
                        continue;
                    }
                    if (!(poznamkaElement.value is SIMPLE_TEXT poznamka))
                    {
                        Logger?.Warn("Hodnota Poznámka nie je typu SIMPLE_TEXT.");
                        continue;
                    }
                    terapeutickeOdporucanie.Poznamka = poznamka.originalText;
                }
                else if (item.archetype_id.EndsWith(IdTerapeutickeOdporucaniaZmenaStavuZaznamu))
                {
                    if (!(item is CLUSTER zmenaStavuZaznamuCluster) || zmenaStavuZaznamuCluster.parts == null)
                    {
                        Logger?.Warn("Zmena stavu záznamu nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
                        continue;
                    }

                    terapeutickeOdporucanie.ZmenaStavuZaznamu = EhrExtractHelper.ParseZmenaStavuZaznamuCluster(zmenaStavuZaznamuCluster);
                }
            }

            return terapeutickeOdporucanie.UpdateEhrMetadata(terapeutickeOdporucanieEntry);
        }

        /// <summary>
        /// Reads the description, invalidity degree and date of origin as plain text, plus the
        /// state-change cluster. As in the other parsers, a type mismatch skips only the offending
        /// item.
        /// </summary>
        public static ZdravotneObmedzenie ParseZdravotneObmedzenieEntry(ENTRY zdravotneObmedzenieEntry)
        {
            var zdravotneObmedzenie = new ZdravotneObmedzenie();

            foreach (var item in zdravotneObmedzenieEntry.items)
            {
                if (item.archetype_id.EndsWith(IdZdravotneObmedzeniePopisObmedzenia))
                {
                    if (!(item is ELEMENT popisObmedzeniaElement))
                    {
                        Logger?.Warn("Popis obmedzenia nie je typu ELEMENT.");
                        continue;
                    }
                    if (!(popisObmedzeniaElement.value is SIMPLE_TEXT popisObmedzenia))
                    {
                        Logger?.Warn("Hodnota Popis obmedzenia nie je typu SIMPLE_TEXT.");
                        continue;
                    }
                    zdravotneObmedzenie.PopisObmedzenia = popisObmedzenia.originalText;
                }
                else if (item.archetype_id.EndsWith(IdZdravotneObmedzenieStupenInvalidity))
                {
                    if (!(item is ELEMENT stupenInvalidityElement))
                    {
                        Logger?.Warn("Stupeň invalidity nie je typu ELEMENT.");
                        continue;
                    }
                    if (!(stupenInvalidityElement.value is SIMPLE_TEXT stupenInvalidity))
                    {
                        Logger?.Warn("Hodnota Stupeň invalidity nie je typu SIMPLE_TEXT.");
                        continue;
                    }
                    zdravotneObmedzenie.StupenInvalidity = stupenInvalidity.originalText;
                }
                else if (item.archetype_id.EndsWith(IdZdravotneObmedzenieDatumVzniku))
                {
                    if (!(item is ELEMENT datumVznikuElement))
                    {
                        Logger?.Warn("Dátum vzniku nie je typu ELEMENT.");
                        continue;
                    }
                    if (!(datumVznikuElement.value is SIMPLE_TEXT datumVzniku))
                    {
                        Logger?.Warn("Hodnota Dátum vzniku nie je typu SIMPLE_TEXT.");
                        continue;
                    }
                    zdravotneObmedzenie.DatumVzniku = datumVzniku.originalText;
                }
                else if (item.archetype_id.EndsWith(IdZdravotneObmedzenieZmenaStavuZaznamu))
                {
                    if (!(item is CLUSTER zmenaStavuZaznamuCluster) || zmenaStavuZaznamuCluster.parts == null)
                    {
                        Logger?.Warn("Zmena stavu záznamu nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
                        continue;
                    }

                    zdravotneObmedzenie.ZmenaStavuZaznamu = EhrExtractHelper.ParseZmenaStavuZaznamuCluster(zmenaStavuZaznamuCluster);
                }
            }

            return zdravotneObmedzenie.UpdateEhrMetadata(zdravotneObmedzenieEntry);
        }
    }
}
