/*
 * Converts vaccination records and vaccine-reaction records between EN 13606 EHR-extract node
 * trees (SECTION, ENTRY, CLUSTER, ELEMENT) and domain objects, in both directions. Parsing starts
 * at ParseOckovaniaSection, which picks ENTRY members by archetype_id suffix and hands each one to
 * a per-entry parser. That parser descends through nested clusters; at every level it loops over
 * the items, matches the suffix constants, checks node and value types, and logs a warning and
 * skips any item that does not fit. Building runs the other way: the CreateCompositionEntry
 * overloads and CreateCompositionEntries assemble ENTRY objects from Eh*Element and EhCluster
 * builders, where required sub-objects raise EhException and optional ones yield null. The only
 * shared state is the static Logger and the global EHealthClient configuration, which is read for
 * the EHR system id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NLog;
using SelroLor.EHealth.Adl;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Extensions;
using SelroLor.EHealth.Xsd.EhrExtract;
using SelroLor.Utils.Extensions;
using CLUSTER = SelroLor.EHealth.Xsd.EhrExtract.CLUSTER;
using ENTRY = SelroLor.EHealth.Xsd.EhrExtract.ENTRY;
using ITEM = SelroLor.EHealth.Xsd.EhrExtract.ITEM;
// ReSharper disable IdentifierTypo
// ReSharper disable StringLiteralTypo

namespace SelroLor.EHealth.Helpers
{
    /// <summary>
    /// Holds no mutable state of its own: every method is static and builds fresh objects on each
    /// call, so the methods may be called in any order and independently of each other.
    /// </summary>
    internal static class OckovanieHelper
    {
        /// <summary>
        /// Every use goes through Logger?., so a null logger only silences the warnings and error
        /// messages; the EhException throws in the Create methods still happen.
        /// </summary>
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Archetype-id suffixes for the vaccination record. The parsers compare them with
        /// EndsWith, so only the tail of archetype_id matters and the prefix (such as the
        /// "CEN-EN13606-SECTION.Ockovaci_zaznam.v1/" written by the Create methods) is never
        /// checked. at0001.3 selects the record ENTRY itself; the other constants select items
        /// inside it or inside its clusters.
        /// </summary>
        private const string IdOckovaciZaznam = "at0001.3";
        private const string IdOckovaciZaznamDruhOckovania = "at0004";
        /// <summary>
        /// Suffix of the dose cluster; its three children at0006, at0008 and at0010 are matched
        /// only among that cluster's parts, inside ParseOckovaciaDavkaCluster.
        /// </summary>
        private const string IdOckovaciZaznamOckovaciaDavka = "at0018";
        private const string IdOckovaciZaznamOckovaciaDavkaPocetDavok = "at0006";
        private const string IdOckovaciZaznamOckovaciaDavkaPoradieDavky = "at0008";
        private const string IdOckovaciZaznamOckovaciaDavkaPoslednaDavka = "at0010";
        private const string IdOckovaciZaznamPoznamka = "at0012.20";
        private const string IdOckovaciZaznamTypOckovania = "at0014";
        /// <summary>
        /// Suffix of the performed-vaccination cluster, whose parts are at0002 (time stamp) and
        /// at0.2 (the vaccine cluster); the vaccine cluster in turn holds the at0.14, at0.9, at0.13
        /// and at0.17 parts matched in ParseVakcinaCluster.
        /// </summary>
        private const string IdOckovaciZaznamVykonaneOckovanie = "at0021";
        private const string IdOckovaciZaznamVykonaneOckovanieDatumACas = "at0002";
        private const string IdOckovaciZaznamVykonaneOckovanieVakcina = "at0.2";
        private const string IdOckovaciZaznamVykonaneOckovanieVakcinaMnozstvo = "at0.14";
        private const string IdOckovaciZaznamVykonaneOckovanieVakcinaOckovaciaLatka = "at0.9";
        private const string IdOckovaciZaznamVykonaneOckovanieVakcinaPoznamka = "at0.13";
        private const string IdOckovaciZaznamVykonaneOckovanieVakcinaSarza = "at0.17";
        /// <summary>
        /// Suffix of the cancelled-vaccination cluster, whose parts at0013 and at0.5 are matched in
        /// ParseZruseneOckovanieCluster.
        /// </summary>
        private const string IdOckovaciZaznamZruseneOckovanie = "at0026";

        private const string IdOckovaciZaznamZruseneOckovanieDatumACasPlanovanehoOckovania = "at0013";

        private const string IdOckovaciZaznamZruseneOckovanieDovodZruseniaOckovania = "at0.5";

//------------ Reakcia na očkovanie -------------------

        private const string IdNeziaducaReakcia = "at0000";
        private const string IdNeziaducaReakciaStandalone = "at0000.1";

        /// <summary>
        /// Allergen cluster suffix of a reaction entry; which of its children is present (at0016.20
        /// or at0021.19) decides the AlergenTyp in ParseAlergenCluster.
        /// </summary>
        private const string IdNeziaducaReakciaAlergen = "at0001.18";
        private const string IdNeziaducaReakciaAlergenLiecivo = "at0016.20";
        private const string IdNeziaducaReakciaAlergenLatka = "at0021.19";

        private const string IdNeziaducaReakciaDatumSpozorovania = "at0051";

        /// <summary>
        /// Same text as the vaccine cluster suffix, but the two never meet: this one is tested only
        /// against reaction ENTRY items, the other only against performed-vaccination cluster
        /// parts.
        /// </summary>
        private const string IdNeziaducaReakciaIdZaznamu = "at0.2";

        private const string IdNeziaducaReakciaPoznamka = "at0100";

        private const string IdNeziaducaReakciaPrejav = "at0029.6";
        /// <summary>
        /// Same text as IdNeziaducaReakcia, but it is compared only against the parts of the Prejav
        /// cluster, never against section members.
        /// </summary>
        private const string IdNeziaducaReakciaPrejavDiagnoza = "at0000";
        private const string IdNeziaducaReakciaPrejavTypAlergie = "at0041";

        private const string IdNeziaducaReakciaTypReakcie = "at0003";

        /// <summary>
        /// Walks section.members once and skips members that are not ENTRY. The result is never
        /// null: if no member ends with at0001.3, the fresh OckovaciZaznam created first is
        /// returned, carrying only the reactions. When several members end with at0001.3, each one
        /// replaces the previous record, so the last wins; reactions accumulate instead.
        /// </summary>
        public static OckovaciZaznam ParseOckovaniaSection(SECTION section)
        {
            var ockovanie = new OckovaciZaznam();

            IList<ReakciaNaOckovanie> reakcie = new List<ReakciaNaOckovanie>();

            foreach (CONTENT content in section.members)
            {
                var ockovanieEntry = content as ENTRY;
                if (ockovanieEntry == null)
                {
                    continue;
                }

                // An ENTRY whose archetype_id ends with neither suffix is ignored without a
                // warning.
                if (ockovanieEntry.archetype_id.EndsWith(IdOckovaciZaznam))
                {
                    ockovanie = ParseOckovaciZaznamItems(ockovanieEntry);
                }
                else if (ockovanieEntry.archetype_id.EndsWith(IdNeziaducaReakcia))
                {
                    reakcie.TryAdd(ParseReakcieNaOckovanieItems(ockovanieEntry));
                }
            }

            // Assigned after the loop so that the reactions survive even when
            // ParseOckovaciZaznamItems replaced the record object partway through.
            ockovanie.ReakcieNaOckovanie = reakcie;

            return ockovanie;
        }

        /// <summary>
        /// Fills one OckovaciZaznam from the record entry's items. Every branch follows the same
        /// pattern: match the suffix, check the node type (ELEMENT, or CLUSTER with non-null
        /// parts), check the value type, then convert. A failed check logs a warning, moves on to
        /// the next item and leaves the property untouched. Single-valued properties take the last
        /// valid item, while DruhyOckovani collects every valid kind item.
        /// </summary>
        private static OckovaciZaznam ParseOckovaciZaznamItems(ENTRY ockovanieEntry)
        {
            var ockovanie = new OckovaciZaznam();

            foreach (ITEM item in ockovanieEntry.items)
            {
                if (item.archetype_id.EndsWith(IdOckovaciZaznamDruhOckovania))
                {
                    // The list is ensured before the type checks below. So once any kind item is
                    // seen, DruhyOckovani is non-null, even if every such item turns out malformed
                    // and nothing is added.
                    ockovanie.DruhyOckovani ??= new List<JruzCodingSchemeEntry>();
                    if (!(item is ELEMENT druhOckovania))
                    {
                        Logger?.Warn("Druh očkovania nie je typu ELEMENT.");
                        continue;
                    }

                    if (!(druhOckovania.value is CV cv) || string.IsNullOrWhiteSpace(cv.codeValue))
                    {
                        Logger?.Warn("Hodnota Druh očkovania nie je typu CV alebo má prázdny codeValue.");
                        continue;
                    }

                    // int.Parse on codingSchemeVersion sits outside the guarded checks. A null
                    // version throws ArgumentNullException and non-integer text throws
                    // FormatException; either one escapes the whole section parse instead of being
                    // logged and skipped.
                    ockovanie.DruhyOckovani.TryAdd(new JruzCodingSchemeEntry(cv.codingScheme.oid, cv.codeValue,
                        cv.displayName, int.Parse(cv.codingSchemeVersion), cv.codingSchemeName));
                }
                else if (item.archetype_id.EndsWith(IdOckovaciZaznamOckovaciaDavka))
                {
                    // A CLUSTER whose parts is null is turned away here because
                    // ParseOckovaciaDavkaCluster enumerates parts without checking it.
                    if (!(item is CLUSTER ockovaciaDavkaCluster) || ockovaciaDavkaCluster.parts == null)
                    {
                        Logger?.Warn("OckovaciaDavka nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
                        continue;
                    }

                    ockovanie.OckovaciaDavka = ParseOckovaciaDavkaCluster(ockovaciaDavkaCluster);
                }
                else if (item.archetype_id.EndsWith(IdOckovaciZaznamPoznamka))
                {
                    if (!(item is ELEMENT poznamkaElement))
                    {
                        Logger?.Warn("Poznámka nie je typu ELEMENT.");
                        continue;
                    }

                    var poznamka = poznamkaElement.value as SIMPLE_TEXT;
                    if (poznamka == null)
                    {
                        Logger?.Warn("Hodnota Poznámka nie je typu SIMPLE_TEXT.");
                        continue;
                    }

                    // originalText is copied as it stands, so an empty or null note text passes
                    // through.
                    ockovanie.Poznamka = poznamka.originalText;
                }
                else if (item.archetype_id.EndsWith(IdOckovaciZaznamTypOckovania))
                {
                    if (!(item is ELEMENT typOckovaniaElement))
                    {
                        Logger?.Warn("Typ očkovania nie je typu ELEMENT.");
                        continue;
                    }

                    if (!(typOckovaniaElement.value is CV cv) || string.IsNullOrWhiteSpace(cv.codeValue))
                    {
                        Logger?.Warn("Hodnota Typ očkovania nie je typu CV alebo má prázdny codeValue.");
                        continue;
                    }

                    // Same CV conversion as for the kind, but a single value: a later valid type
                    // item overwrites an earlier one.
                    ockovanie.TypOckovania = new JruzCodingSchemeEntry(cv.codingScheme.oid, cv.codeValue,
                        cv.displayName, int.Parse(cv.codingSchemeVersion), cv.codingSchemeName);
                }
                else if (item.archetype_id.EndsWith(IdOckovaciZaznamVykonaneOckovanie))
                {
                    if (!(item is CLUSTER vykonaneOckovanieCluster) || vykonaneOckovanieCluster.parts == null)
                    {
                        Logger?.Warn("Vykonané očkovanie nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
                        continue;
                    }

                    // Only set when the cluster has parts; otherwise VykonaneOckovanie keeps its
                    // previous value.
                    ockovanie.VykonaneOckovanie =
                        ParseVykonaneOckovanieCluster(vykonaneOckovanieCluster);
                }
                else if (item.archetype_id.EndsWith(IdOckovaciZaznamZruseneOckovanie))
                {
                    if (!(item is CLUSTER zruseneOckovanieCluster) || zruseneOckovanieCluster.parts == null)
                    {
                        Logger?.Warn("Vykonané očkovanie nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
                        continue;
                    }

                    ockovanie.ZruseneOckovanie = ParseZruseneOckovanieCluster(zruseneOckovanieCluster);
                }
            }

            ockovanie.UpdateEhrMetadata(ockovanieEntry);

            return ockovanie;
        }

        /// <summary>
        /// Can also be called directly on a reaction ENTRY; ParseOckovaniaSection calls it for each
        /// member whose archetype_id ends with at0000. It follows the same match, check, convert
        /// and skip pattern over the entry's items as the record parser.
        /// </summary>
        public static ReakciaNaOckovanie ParseReakcieNaOckovanieItems(ENTRY ockovanieEntry)
        {
            var reakcia = new ReakciaNaOckovanie();

            foreach (ITEM entryItem in ockovanieEntry.items)
            {
                if (entryItem.archetype_id.EndsWith(IdNeziaducaReakciaAlergen))
                {
                    if (!(entryItem is CLUSTER alergenCluster) || alergenCluster.parts == null)
                    {
                        Logger?.Warn("Alergén nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
                        continue;
                    }

                    reakcia.Alergen = ParseAlergenCluster(alergenCluster);
                }
                else if (entryItem.archetype_id.EndsWith(IdNeziaducaReakciaDatumSpozorovania))
                {
                    if (!(entryItem is ELEMENT datumPozorovaniaElement))
                    {
                        Logger?.Warn("Nežiadúca reakcia - Dátum spozorovania nie je typu ELEMENT.");
                        continue;
                    }

                    // Only a DATE value is accepted; any other value type, TS included, is logged
                    // and skipped.
                    var datumPozorovaniaDate = datumPozorovaniaElement.value as DATE;
                    if (datumPozorovaniaDate == null)
                    {
                        Logger?.Warn("Hodnota Nežiadúca reakcia - Dátum spozorovania nie je typu TS.");
                        continue;
                    }

                    reakcia.DatumSpozorovania = datumPozorovaniaDate.date;
                }
                else if (entryItem.archetype_id.EndsWith(IdNeziaducaReakciaIdZaznamu))
                {
                    if (!(entryItem is ELEMENT idOckovacieElement))
                    {
                        Logger?.Warn("Nežiadúca reakcia - ID očkovacieho záznamu nie je typu ELEMENT.");
                        continue;
                    }

                    var identifikatorOckovania = idOckovacieElement.value as II;
                    // Turns away both a non-II value and an II whose extension is null, empty or
                    // whitespace. The root is not checked here, although root.oid is read below.
                    if (identifikatorOckovania == null || string.IsNullOrWhiteSpace(identifikatorOckovania?.extension))
                    {
                        Logger?.Warn(
                            "Hodnota Nežiadúca reakcia - ID očkovacieho záznamu nie je typu II alebo má prázdnu extension.");
                        continue;
                    }

                    // Stored as a root-oid and extension pair; CreateNeziaducaReakciaItems writes
                    // it back under the same at0.2 suffix.
                    reakcia.IdOckovaciehoZaznamu = new JruzExtId(identifikatorOckovania.root.oid,
                        identifikatorOckovania.extension);
                }
                else if (entryItem.archetype_id.EndsWith(IdNeziaducaReakciaPoznamka))
                {
                    if (!(entryItem is ELEMENT poznamkaElement))
                    {
                        Logger?.Warn("Nežiadúca reakcia - Poznámka nie je typu ELEMENT.");
                        continue;
                    }

                    var poznamkaText = poznamkaElement.value as SIMPLE_TEXT;
                    if (poznamkaText == null)
                    {
                        Logger?.Warn("Hodnota Nežiadúca reakcia - Poznámka nie je typu SIMPLTE_TEXT.");
                        continue;
                    }

                    reakcia.Poznamka = poznamkaText.originalText;
                }
                else if (entryItem.archetype_id.EndsWith(IdNeziaducaReakciaPrejav))
                {
                    // The cluster must have parts because ParsePrejavCluster enumerates them
                    // directly.
                    if (!(entryItem is CLUSTER prejavCluster) || prejavCluster.parts == null)
                    {
                        Logger?.Warn("Nežiadúca reakcia - Prejav nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
                        continue;
                    }

                    reakcia.PrejavNeziaducejReakcie = ParsePrejavCluster(prejavCluster);
                }
                else if (entryItem.archetype_id.EndsWith(IdNeziaducaReakciaTypReakcie))
                {
                    if (!(entryItem is ELEMENT typReakcieElement))
                    {
                        Logger?.Warn("Nežiadúca reakcia - Typ reakcie nie je typu ELEMENT.");
                        continue;
                    }

                    if (!(typReakcieElement.value is CV cv) || string.IsNullOrWhiteSpace(cv.codeValue))
                    {
                        Logger?.Warn(
                            "Nežiadúca reakcia - Typ reakcie nie je typu CV alebo má prázdny codeValue.");
                        continue;
                    }

                    reakcia.TypReakcie = new JruzCodingSchemeEntry(cv.codingScheme.oid, cv.codeValue,
                        cv.displayName, int.Parse(cv.codingSchemeVersion), cv.codingSchemeName);
                }
            }

            // Returns what UpdateEhrMetadata returns after being given the source entry, not the
            // local variable itself.
            return reakcia.UpdateEhrMetadata(ockovanieEntry);
        }

        /// <summary>
        /// Reads the optional cancelled-vaccination cluster: the at0013 time stamp and the at0.5
        /// coded reason. Parts matching neither suffix are ignored. The caller has already ensured
        /// that parts is non-null.
        /// </summary>
        public static ZruseneOckovanie ParseZruseneOckovanieCluster(CLUSTER zruseneOckovanieCluster)
        {
            var zruseneOckovanie = new ZruseneOckovanie();

            foreach (ITEM item in zruseneOckovanieCluster.parts)
            {
                if (item.archetype_id.EndsWith(IdOckovaciZaznamZruseneOckovanieDatumACasPlanovanehoOckovania))
                {
                    if (!(item is ELEMENT zruseneOckovanieDatumACasElement))
                    {
                        Logger?.Warn("Zrušené očkovanie - Dátum a čas plánovaného očkovanie nie je typu ELEMENT.");
                        continue;
                    }

                    if (!(zruseneOckovanieDatumACasElement.value is TS ts))
                    {
                        Logger?.Warn(
                            "Zrušené očkovanie - Dátum a čas plánovaného očkovanie nie je typu TS.");
                        continue;
                    }

                    // DateTime.Parse reads ts.time under current-culture rules and throws on null
                    // or unparsable text; nothing here catches that.
                    zruseneOckovanie.DatumACasPlanovanehoOckovania = DateTime.Parse(ts.time);
                }
                else if (item.archetype_id.EndsWith(IdOckovaciZaznamZruseneOckovanieDovodZruseniaOckovania))
                {
                    if (!(item is ELEMENT dovodZruseniaElement))
                    {
                        Logger?.Warn("Zrušené očkovanie - Dôvod zrušenia nie je typu ELEMENT.");
                        continue;
                    }

                    if (!(dovodZruseniaElement.value is CV cv) || string.IsNullOrWhiteSpace(cv.codeValue))
                    {
                        Logger?.Warn(
                            "Hodnota Zrušené očkovanie - Dôvod zrušenia nie je typu CV alebo má prázdny codeValue.");
                        continue;
                    }

                    zruseneOckovanie.DovodZruseniaOckovania = new JruzCodingSchemeEntry(cv.codingScheme.oid,
                        cv.codeValue, cv.displayName, int.Parse(cv.codingSchemeVersion), cv.codingSchemeName);
                }
            }

            return zruseneOckovanie;
        }

        /// <summary>
        /// Reads the performed-vaccination cluster: the at0002 time stamp and the nested at0.2
        /// vaccine cluster. Unmatched parts are ignored, and the last valid match wins for each
        /// property.
        /// </summary>
        public static VykonaneOckovanie ParseVykonaneOckovanieCluster(CLUSTER vykonaneOckovanieCluster)
        {
            var vykonaneOckovanie = new VykonaneOckovanie();

            foreach (ITEM item in vykonaneOckovanieCluster.parts)
            {
                if (item.archetype_id.EndsWith(IdOckovaciZaznamVykonaneOckovanieDatumACas))
                {
                    if (!(item is ELEMENT vykonaneOckovanieDatumACasElement))
                    {
                        Logger?.Warn("Vykonané očkovanie - Dátum a čas nie je typu ELEMENT.");
                        continue;
                    }

                    if (!(vykonaneOckovanieDatumACasElement.value is TS ts))
                    {
                        Logger?.Warn(
                            "Hodnota Vykonané očkovanie - Dátum a čas nie je typu TS.");
                        continue;
                    }

                    vykonaneOckovanie.DatumACasVykonaniaOckovania = DateTime.Parse(ts.time);
                }
                else if (item.archetype_id.EndsWith(IdOckovaciZaznamVykonaneOckovanieVakcina))
                {
                    if (!(item is CLUSTER vakcinaCluster) || vakcinaCluster.parts == null)
                    {
                        Logger?.Warn("Vykonané očkovanie - Vakcína nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
                        continue;
                    }

                    // Set only when the vaccine cluster has parts. Otherwise Vakcina is left
                    // unset, and writing the record back would then reach the null check in
                    // CreateVakcinaCluster and throw.
                    vykonaneOckovanie.Vakcina = ParseVakcinaCluster(vakcinaCluster);
                }
            }

            return vykonaneOckovanie;
        }

        /// <summary>
        /// Reads the vaccine cluster's four parts: quantity (PQ), substance (II), note and batch
        /// (both SIMPLE_TEXT). Each one is type-checked and skipped with a warning when it does not
        /// fit.
        /// </summary>
        public static Vakcina ParseVakcinaCluster(CLUSTER vakcinaCluster)
        {
            var vakcina = new Vakcina();

            foreach (ITEM itemVakcina in vakcinaCluster.parts)
            {
                if (itemVakcina.archetype_id.EndsWith(IdOckovaciZaznamVykonaneOckovanieVakcinaMnozstvo))
                {
                    if (!(itemVakcina is ELEMENT vakcinaMnozstvoElement))
                    {
                        Logger?.Warn("Vakcína - Množstvo nie je typu ELEMENT.");
                        continue;
                    }

                    if (!(vakcinaMnozstvoElement.value is PQ pq))
                    {
                        Logger?.Warn(
                            "Hodnota Vakcína - Množstvo nie je typu PQ.");
                        continue;
                    }

                    int.TryParse(pq.precision, out _);
                    // The quantity keeps pq.value and a unit entry built only from the units'
                    // coding-scheme oid and code value. The remaining constructor arguments are
                    // default and the version is 0, so a unit display name or scheme name in the
                    // source is not carried over.
                    vakcina.Mnozstvo = new Mnozstvo(pq.value,
                        new JruzCodingSchemeEntry(pq.units.codingScheme.oid, pq.units.codeValue, default, 0, default,
                            default, default));
                }
                else if (itemVakcina.archetype_id.EndsWith(IdOckovaciZaznamVykonaneOckovanieVakcinaOckovaciaLatka))
                {
                    if (!(itemVakcina is ELEMENT vakcinaOckovaciaLatkaElement))
                    {
                        Logger?.Warn("Vakcína - Očkovacia látka nie je typu ELEMENT.");
                        continue;
                    }

                    // Same II check as for the reaction's record id; here the pair is kept as a
                    // JruzEntity instead of a JruzExtId.
                    var identifikatorOckovania = vakcinaOckovaciaLatkaElement.value as II;
                    if (identifikatorOckovania == null || string.IsNullOrWhiteSpace(identifikatorOckovania?.extension))
                    {
                        Logger?.Warn(
                            "Hodnota Vakcína - Očkovacia látka nie je typu II alebo má prázdnu extension.");
                        continue;
                    }

                    vakcina.OckovaciaLatka = new JruzEntity(identifikatorOckovania.root.oid,
                        identifikatorOckovania.extension);
                }
                else if (itemVakcina.archetype_id.EndsWith(IdOckovaciZaznamVykonaneOckovanieVakcinaPoznamka))
                {
                    if (!(itemVakcina is ELEMENT vakcinaPoznamkaElement))
                    {
                        Logger?.Warn("Vakcína - Poznámka nie je typu ELEMENT.");
                        continue;
                    }

                    var vakcinaPoznamka = vakcinaPoznamkaElement.value as SIMPLE_TEXT;
                    if (vakcinaPoznamka == null)
                    {
                        Logger?.Warn("Hodnota Vakcína - Poznámka nie je typu SIMPLE_TEXT.");
                        continue;
                    }

                    // Both the note and the batch below take originalText without trimming or
                    // emptiness checks.
                    vakcina.Poznamka = vakcinaPoznamka.originalText;
                }
                else if (itemVakcina.archetype_id.EndsWith(IdOckovaciZaznamVykonaneOckovanieVakcinaSarza))
                {
                    if (!(itemVakcina is ELEMENT vakcinaSarzaElement))
                    {
                        Logger?.Warn("Vakcína - Šarža nie je typu ELEMENT.");
                        continue;
                    }

                    var vakcinaSarza = vakcinaSarzaElement.value as SIMPLE_TEXT;
                    if (vakcinaSarza == null)
                    {
                        Logger?.Warn("Hodnota Vakcína - Šarža nie je typu SIMPLE_TEXT.");
                        continue;
                    }

                    vakcina.Sarza = vakcinaSarza.originalText;
                }
            }

            return vakcina;
        }

        /// <summary>
        /// Reads the dose cluster: dose count and dose order as INT, last-dose flag as BL. Items of
        /// any other type or suffix are logged or ignored, leaving the property at its initial
        /// value.
        /// </summary>
        public static OckovaciaDavka ParseOckovaciaDavkaCluster(CLUSTER ockovaciaDavkaCLuster)
        {
            var ockovaciaDavka = new OckovaciaDavka();

            foreach (ITEM ockovaciaDavkaClusterItem in ockovaciaDavkaCLuster.parts)
            {
                if (ockovaciaDavkaClusterItem.archetype_id.EndsWith(IdOckovaciZaznamOckovaciaDavkaPocetDavok))
                {
                    if (!(ockovaciaDavkaClusterItem is ELEMENT pocetDavokElement))
                    {
                        Logger?.Warn("Očkovacia dávka - Počet dávok nie je typu ELEMENT.");
                        continue;
                    }

                    if (!(pocetDavokElement.value is INT intPocetDavok))
                    {
                        Logger?.Warn(
                            "Hodnota Očkovacia dávka - Počet dávok nie je typu INT.");
                        continue;
                    }

                    // INT carries its value as text, so int.Parse is needed. "2" gives 2, while
                    // "2.0", blank or out-of-range text throws, and nothing here catches it.
                    ockovaciaDavka.PocetDavok = int.Parse(intPocetDavok.value);
                }
                else if (ockovaciaDavkaClusterItem.archetype_id.EndsWith(IdOckovaciZaznamOckovaciaDavkaPoradieDavky))
                {
                    if (!(ockovaciaDavkaClusterItem is ELEMENT poradieDavkyElemen))
                    {
                        Logger?.Warn("Očkovacia dávka - Poradie dávky nie je typu ELEMENT.");
                        continue;
                    }

                    if (!(poradieDavkyElemen.value is INT intPoradieDavky))
                    {
                        Logger?.Warn(
                            "Hodnota Očkovacia dávka - Poradie dávky nie je typu INT.");
                        continue;
                    }

                    ockovaciaDavka.PoradieDavky = int.Parse(intPoradieDavky.value);
                }
                else if (ockovaciaDavkaClusterItem.archetype_id.EndsWith(IdOckovaciZaznamOckovaciaDavkaPoslednaDavka))
                {
                    if (!(ockovaciaDavkaClusterItem is ELEMENT poslednaDavkaElemen))
                    {
                        Logger?.Warn("Očkovacia dávka - Posledná dávka nie je typu ELEMENT.");
                        continue;
                    }

                    if (!(poslednaDavkaElemen.value is BL blPoslednaDavka))
                    {
                        Logger?.Warn(
                            "Hodnota Očkovacia dávka - Posledná dávka nie je typu BL.");
                        continue;
                    }


                    // BL already holds the flag, so it is assigned directly with no parsing.
                    ockovaciaDavka.PoslednaDavka = blPoslednaDavka.value;
                }
            }

            return ockovaciaDavka;
        }

        /// <summary>
        /// Builds the vaccination-record ENTRY. Items go in a fixed order: one element per kind,
        /// the dose cluster, the note, the type, the performed cluster, then the cancelled cluster.
        /// The dose is required, because CreateOckovaciaDavkaCluster throws EhException when it is
        /// null. Performed and cancelled vaccination may be null and produce null nodes. Performer,
        /// its HealthProfessional, HealthProfessionalSpecialization and Department are
        /// dereferenced, so they must be set.
        /// </summary>
        public static CONTENT CreateCompositionEntry(OckovaciZaznam ockovaciZaznam, DateTime? timeCommited = null)
        {
            // The default is resolved once per call and later written as time_committed using the
            // "O" round-trip pattern.
            timeCommited ??= DateTime.Now;

            var items = new List<ITEM>();
            // DruhyOckovani is enumerated without a null check, so the record must carry a list;
            // an empty list simply produces no kind elements.
            foreach (var druhOckovania in ockovaciZaznam.DruhyOckovani)
            {
                items.TryAdd(new EhJruzCodingSchemeEntryElement("Druh očkovania",
                    "CEN-EN13606-SECTION.Ockovaci_zaznam.v1/at0004", false, druhOckovania, true).GetNode());
            }

            // Throws before the ENTRY is built if the dose is missing, so no partial entry is
            // returned.
            items.TryAdd(CreateOckovaciaDavkaCluster(ockovaciZaznam.OckovaciaDavka));
            items.TryAdd(new EhSimpleTextElement("Poznámka", "CEN-EN13606-SECTION.Ockovaci_zaznam.v1/at0012.20", false,
                ockovaciZaznam.Poznamka, false).GetNode());
            items.TryAdd(new EhJruzCodingSchemeEntryElement("Typ očkovania",
                "CEN-EN13606-SECTION.Ockovaci_zaznam.v1/at0014", false, ockovaciZaznam.TypOckovania, true).GetNode());
            items.TryAdd(CreateVykonaneOckovanieCluster(ockovaciZaznam.VykonaneOckovanie));
            items.TryAdd(CreateZruseneOckovanieCluster(ockovaciZaznam.ZruseneOckovanie));

            // sensitivity uses the D format specifier, which writes the numeric value as decimal
            // digits. rc_id comes from Id via ToEhealthII, and version_status is fixed to VER01.
            // The performer's HealthProfessional appears twice, as the audit committer and as the
            // info-provider performer.
            var entry = new ENTRY
            {
                name = new SIMPLE_TEXT { originalText = "Záznam o očkovaní" },
                archetype_id = "CEN-EN13606-SECTION.Ockovaci_zaznam.v1/at0001.3",
                rc_id = ockovaciZaznam.Id.ToEhealthII(),
                synthesised = false,
                sensitivity = $"{ockovaciZaznam.Citlivost:D}",
                feeder_audit = new AUDIT_INFO
                {
                    ehr_system = EHealthClient.GlobalConfiguration.EhSystemUid.ToEhealthII(),
                    time_committed = new TS { time = timeCommited.Value.ToString("O") },
                    committer = ockovaciZaznam.Performer.HealthProfessional.ToEhealthII(),
                    version_status = new CS { codeValue = "VER01" }
                },
                uncertainty_expressed = false,
                info_provider = new FUNCTIONAL_ROLE
                {
                    function = ockovaciZaznam.Performer.HealthProfessionalSpecialization.ToEhealthCV(),
                    performer = ockovaciZaznam.Performer.HealthProfessional.ToEhealthII(),
                    healthcare_facillity = ockovaciZaznam.Performer.Department.ToEhealthII()
                },
                items = items.ToArray()
            };

            return entry;
        }

        /// <summary>
        /// The dose is mandatory: a null argument logs the EHC-30105 error text at Error level and
        /// throws EhException. Otherwise all three elements are added in count, order, last-dose
        /// order and wrapped in the at0018 cluster.
        /// </summary>
        private static CLUSTER CreateOckovaciaDavkaCluster(OckovaciaDavka ockovaciaDavka)
        {
            if (ockovaciaDavka == null)
            {
                var e = EhErrorManager.GetErrorFromCode("EHC-30105", "Očkovacia dávka");
                Logger?.Error(e.Message);
                throw new EhException(e);
            }

            var items = new List<ITEM>();
            {
                items.TryAdd(new EhIntegerElement("Počet dávok",
                    "CEN-EN13606-SECTION.Ockovaci_zaznam.v1/at0006", false, ockovaciaDavka.PocetDavok, true).GetNode());
                items.TryAdd(new EhIntegerElement("Poradie dávky",
                    "CEN-EN13606-SECTION.Ockovaci_zaznam.v1/at0008", false, ockovaciaDavka.PoradieDavky, false).GetNode());
                items.TryAdd(new EhBooleanElement("Posledná dávka",
                        "CEN-EN13606-SECTION.Ockovaci_zaznam.v1/at0010", false, ockovaciaDavka.PoslednaDavka, true)
                    .GetNode());

                return new EhCluster("Očkovacia dávka",
                    "CEN-EN13606-SECTION.Ockovaci_zaznam.v1/at0018", false,
                    items.ToArray(), true).GetNode();
            }
        }

        /// <summary>
        /// Optional part: a null argument returns a null cluster instead of throwing, and
        /// CreateCompositionEntry passes that result on to TryAdd.
        /// </summary>
        private static CLUSTER CreateVykonaneOckovanieCluster(VykonaneOckovanie vykonaneOckovanie)
        {
            if (vykonaneOckovanie == null)
            {
                return null;
            }

            var items = new List<ITEM>();
            {
                items.TryAdd(new EhTimeStampElement("Dátum a čas vykonania očkovania",
                    "CEN-EN13606-SECTION.Ockovaci_zaznam.v1/at0002", false,
                    vykonaneOckovanie.DatumACasVykonaniaOckovania, true).GetNode());

                // Once a performed vaccination exists, its vaccine is required, because
                // CreateVakcinaCluster throws on null.
                items.TryAdd(CreateVakcinaCluster(vykonaneOckovanie.Vakcina));

                return new EhCluster("Vykonané očkovanie",
                    "CEN-EN13606-SECTION.Ockovaci_zaznam.v1/at0021", false,
                    items.ToArray(), false).GetNode();
            }
        }

        /// <summary>
        /// The vaccine is mandatory inside a performed vaccination: null logs and throws
        /// EhException with code EHC-30105. Otherwise it builds quantity, substance, note and
        /// batch, in that order, into the at0.2 cluster.
        /// </summary>
        private static CLUSTER CreateVakcinaCluster(Vakcina vakcina)
        {
            if (vakcina == null)
            {
                var e = EhErrorManager.GetErrorFromCode("EHC-30105", "Vakcína");
                Logger?.Error(e.Message);
                throw new EhException(e);
            }

            var items = new List<ITEM>();
            {
                items.TryAdd(new EhQuantityElement("Množstvo",
                    "CEN-EN13606-SECTION.Ockovaci_zaznam.v1/at0.14", false,
                    vakcina.Mnozstvo, true).GetNode());
                items.TryAdd(new EhJruzEntityElement("Očkovacia látka",
                    "CEN-EN13606-SECTION.Ockovaci_zaznam.v1/at0.9", false,
                    vakcina.OckovaciaLatka, true).GetNode());
                items.TryAdd(new EhSimpleTextElement("Poznámka",
                    "CEN-EN13606-SECTION.Ockovaci_zaznam.v1/at0.13", false, vakcina.Poznamka, false).GetNode());
                items.TryAdd(new EhSimpleTextElement("Šarža",
                    "CEN-EN13606-SECTION.Ockovaci_zaznam.v1/at0.17", false, vakcina.Sarza, true).GetNode());

                return new EhCluster("Vakcína",
                    "CEN-EN13606-SECTION.Ockovaci_zaznam.v1/at0.2", false,
                    items.ToArray(), true).GetNode();
            }
        }

        /// <summary>
        /// Optional like the performed cluster: null in gives null out. Otherwise it builds the
        /// planned time stamp and the coded reason into the at0026 cluster.
        /// </summary>
        private static CLUSTER CreateZruseneOckovanieCluster(ZruseneOckovanie zruseneOckovanie)
        {
            if (zruseneOckovanie == null)
            {
                return null;
            }

            var items = new List<ITEM>();
            {
                items.TryAdd(new EhTimeStampElement("Dátum a čas plánovaného očkovania",
                    "CEN-EN13606-SECTION.Ockovaci_zaznam.v1/at0013", false,
                    zruseneOckovanie.DatumACasPlanovanehoOckovania, true).GetNode());

                items.TryAdd(new EhJruzCodingSchemeEntryElement("Dôvod zrušenia očkovania",
                    "CEN-EN13606-SECTION.Ockovaci_zaznam.v1/at0.5", false,
                    zruseneOckovanie.DovodZruseniaOckovania, true).GetNode());

                return new EhCluster("Zrušené očkovanie",
                    "CEN-EN13606-SECTION.Ockovaci_zaznam.v1/at0026", false,
                    items.ToArray(), false).GetNode();
            }
        }

        /// <summary>
        /// Builds one reaction ENTRY per reaction, under the section archetype ending with at0000.
        /// It returns null rather than an empty sequence when the collection is null or empty, so
        /// callers must check for null. Every entry shares one timeCommited value, because the
        /// default is resolved before the loop.
        /// </summary>
        public static IEnumerable<ENTRY> CreateCompositionEntries(ICollection<ReakciaNaOckovanie> neziaduceReakcie,
            DateTime? timeCommited = null)
        {
            if (neziaduceReakcie == null || neziaduceReakcie.Count == 0)
            {
                return null;
            }

            timeCommited ??= DateTime.Now;

            var entries = new List<ENTRY>();
            foreach (ReakciaNaOckovanie neziaduceReakcia in neziaduceReakcie)
            {
                IEnumerable<ITEM> items = CreateNeziaducaReakciaItems(neziaduceReakcia);

                // rc_id is built directly from Id.Value and Id.Oid, unlike the record entry, which
                // converts Id through ToEhealthII.
                var entry = new ENTRY
                {
                    name = new SIMPLE_TEXT { originalText = "Reakcia na očkovanie" },
                    archetype_id = "CEN-EN13606-SECTION.Ockovaci_zaznam.v1/at0000",
                    rc_id = new II {extension = neziaduceReakcia.Id.Value, root = new OID{oid = neziaduceReakcia.Id.Oid}},
                    synthesised = false,
                    uncertainty_expressed = false,
                    sensitivity = $"{neziaduceReakcia.Citlivost:D}",
                    feeder_audit = new AUDIT_INFO
                    {
                        ehr_system = EHealthClient.GlobalConfiguration.EhSystemUid.ToEhealthII(),
                        time_committed = new TS { time = timeCommited.Value.ToString("O") },
                        committer = neziaduceReakcia.Performer.HealthProfessional.ToEhealthII(),
                        version_status = new CS { codeValue = "VER01" }
                    },
                    info_provider = new FUNCTIONAL_ROLE
                    {
                        function = neziaduceReakcia.Performer.HealthProfessionalSpecialization.ToEhealthCV(),
                        performer = neziaduceReakcia.Performer.HealthProfessional.ToEhealthII(),
                        healthcare_facillity = neziaduceReakcia.Performer.Department.ToEhealthII()
                    },
                    items = items.ToArray()
                };

                entries.Add(entry);
            }

            return entries.ToArray();
        }

        /// <summary>
        /// Single-reaction variant with the same fields as CreateCompositionEntries, but its
        /// archetype_id uses the standalone ENTRY path ending with at0000.1. A null reaction yields
        /// null instead of throwing.
        /// </summary>
        public static ENTRY CreateCompositionEntry(ReakciaNaOckovanie reakcia, DateTime? timeCommited = null)
        {
            if (reakcia == null)
            {
                return null;
            }

            timeCommited ??= DateTime.Now;

            IEnumerable<ITEM> items = CreateNeziaducaReakciaItems(reakcia);

            var entry = new ENTRY
            {
                name = new SIMPLE_TEXT {originalText = "Reakcia na očkovanie"},
                archetype_id = "CEN-EN13606-ENTRY.Neziaduca_reakcia-Reakcia_na_ockovanie.v1/at0000.1",
                rc_id = new II {extension = reakcia.Id.Value, root = new OID{oid = reakcia.Id.Oid}},
                synthesised = false,
                uncertainty_expressed = false,
                sensitivity = $"{reakcia.Citlivost:D}",
                feeder_audit = new AUDIT_INFO
                {
                    ehr_system = EHealthClient.GlobalConfiguration.EhSystemUid.ToEhealthII(),
                    time_committed = new TS {time = timeCommited.Value.ToString("O")},
                    committer = reakcia.Performer.HealthProfessional.ToEhealthII(),
                    version_status = new CS {codeValue = "VER01"}
                },
                info_provider = new FUNCTIONAL_ROLE
                {
                    function = reakcia.Performer.HealthProfessionalSpecialization.ToEhealthCV(),
                    performer = reakcia.Performer.HealthProfessional.ToEhealthII(),
                    healthcare_facillity = reakcia.Performer.Department.ToEhealthII()
                },
                items = items.ToArray()
            };

            return entry;
        }

        /// <summary>
        /// Item list shared by both reaction builders, in a fixed order: allergen cluster,
        /// observation date, record id, note, manifestation cluster, reaction type. The allergen
        /// and the manifestation are required; their builders throw EhException when they are null.
        /// </summary>
        public static IEnumerable<ITEM> CreateNeziaducaReakciaItems(ReakciaNaOckovanie reakcia)
        {
            var items = new List<ITEM>();
            items.TryAdd(CreateAlergenCluster(reakcia.Alergen));
            items.TryAdd(new EhDateElement("Dátum spozorovania",
                "CEN-EN13606-ENTRY.Neziaduca_reakcia-Reakcia_na_ockovanie.v1/at0051", false,
                reakcia.DatumSpozorovania, true).GetNode());
            items.TryAdd(new EhJruzExtIdElement("ID očkovania",
                "CEN-EN13606-ENTRY.Neziaduca_reakcia-Reakcia_na_ockovanie.v1/at0.2", false,
                reakcia.IdOckovaciehoZaznamu, true).GetNode());

            items.TryAdd(new EhSimpleTextElement("Poznámka",
                "CEN-EN13606-ENTRY.Neziaduca_reakcia-Reakcia_na_ockovanie.v1/at0100", false,
                reakcia.Poznamka, false).GetNode());

            items.TryAdd(CreatePrejavCluster(reakcia.PrejavNeziaducejReakcie));

            items.TryAdd(new EhJruzCodingSchemeEntryElement("Typ reakcie",
                "CEN-EN13606-ENTRY.Neziaduca_reakcia-Reakcia_na_ockovanie.v1/at0003", false,
                reakcia.TypReakcie, true).GetNode());

            return items.ToArray();
        }

        /// <summary>
        /// The allergen is mandatory: null logs the EHC-30105 error and throws. Otherwise the
        /// AlergenTyp decides which single child element goes inside the at0001.18 cluster.
        /// </summary>
        private static CLUSTER CreateAlergenCluster(Alergen alergen)
        {
            if (alergen == null)
            {
                var e = EhErrorManager.GetErrorFromCode("EHC-30105", "Alergén");
                Logger?.Error(e.Message);
                throw new EhException(e);
            }

            // Latka writes the child under at0021.19 and Liecivo writes it under at0016.20, the
            // same suffixes ParseAlergenCluster uses to recover the type. Any other Typ value
            // returns null instead of throwing.
            switch (alergen.Typ)
            {
                case AlergenTyp.Latka:
                    return new EhCluster("Alergén",
                        "CEN-EN13606-ENTRY.Neziaduca_reakcia-Reakcia_na_ockovanie.v1/at0001.18", false,
                        new EhJruzCodingSchemeEntryElement("Látka",
                            "CEN-EN13606-ENTRY.Neziaduca_reakcia-Reakcia_na_ockovanie.v1/at0021.19", false,
                            alergen.Identifikator, true).GetNode(), true).GetNode();
                case AlergenTyp.Liecivo:
                    return new EhCluster("Alergén",
                        "CEN-EN13606-ENTRY.Neziaduca_reakcia-Reakcia_na_ockovanie.v1/at0001.18", false,
                        new EhJruzCodingSchemeEntryElement("Liečivo",
                            "CEN-EN13606-ENTRY.Neziaduca_reakcia-Reakcia_na_ockovanie.v1/at0016.20", false,
                            alergen.Identifikator, true).GetNode(), true).GetNode();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Reverse of CreateAlergenCluster. The foreach casts every part to ELEMENT, so a part of
        /// another ITEM type throws InvalidCastException. Parts without a non-blank CV code are
        /// skipped. Each matching part replaces the result, so the last one wins; if none matches,
        /// the initial new Alergen() is returned.
        /// </summary>
        private static Alergen ParseAlergenCluster(CLUSTER alergenyCluster)
        {
            var alergen = new Alergen();
            foreach (ELEMENT element in alergenyCluster.parts)
            {
                if (!(element.value is CV cvValue) || string.IsNullOrWhiteSpace(cvValue.codeValue))
                {
                    continue;
                }

                // The entry, including int.Parse of the version, is built before the suffix test,
                // so even a part matching neither suffix must carry an integer version or the
                // parse throws.
                var jruzCodingSchemeEntry = new JruzCodingSchemeEntry(cvValue.codingScheme.oid, cvValue.codeValue,
                    cvValue.displayName, int.Parse(cvValue.codingSchemeVersion), cvValue.codingSchemeName);
                if (element.archetype_id.EndsWith(IdNeziaducaReakciaAlergenLiecivo))
                {
                    alergen = new Alergen
                    {
                        Identifikator = jruzCodingSchemeEntry,
                        Typ = AlergenTyp.Liecivo
                    };
                }
                else if (element.archetype_id.EndsWith(IdNeziaducaReakciaAlergenLatka))
                {
                    alergen = new Alergen
                    {
                        Identifikator = jruzCodingSchemeEntry,
                        Typ = AlergenTyp.Latka
                    };
                }
            }

            return alergen;
        }

        /// <summary>
        /// The manifestation is mandatory: null logs the EHC-30105 error and throws. The diagnosis
        /// items come from EhrExtractHelper.CreateDiagnozaItems and are wrapped in an at0000
        /// cluster, followed by the allergy-type element, all inside the at0029.6 cluster.
        /// </summary>
        private static CLUSTER CreatePrejavCluster(PrejavNeziaducejReakcie prejavNeziaducejReakcie)
        {
            if (prejavNeziaducejReakcie == null)
            {
                var e = EhErrorManager.GetErrorFromCode("EHC-30105", "Prejav nežiadúcej reakcie");
                Logger?.Error(e.Message);
                throw new EhException(e);
            }

            var prejavClusterParts = new List<ITEM>();
            prejavClusterParts.TryAdd(new EhCluster("Diagnóza",
                "CEN-EN13606-ENTRY.Neziaduca_reakcia-Reakcia_na_ockovanie.v1/at0000", false,
                EhrExtractHelper.CreateDiagnozaItems(prejavNeziaducejReakcie.Diagnoza).ToArray(), false).GetNode());
            prejavClusterParts.TryAdd(new EhJruzCodingSchemeEntryElement("Typ alergie",
                "CEN-EN13606-ENTRY.Neziaduca_reakcia-Reakcia_na_ockovanie.v1/at0041", false,
                prejavNeziaducejReakcie.TypAlergie, false).GetNode());

            return new EhCluster("Prejav",
                "CEN-EN13606-ENTRY.Neziaduca_reakcia-Reakcia_na_ockovanie.v1/at0029.6", false,
                prejavClusterParts.ToArray(), false).GetNode();
        }

        /// <summary>
        /// Reverse of CreatePrejavCluster: the at0000 diagnosis cluster goes to
        /// EhrExtractHelper.ParseDiagnozaCluster, and the at0041 allergy type is read as a CV. The
        /// caller has already ensured that parts is non-null, and unmatched parts are ignored.
        /// </summary>
        private static PrejavNeziaducejReakcie ParsePrejavCluster(CLUSTER prejavCluster)
        {
            var prejavNeziaducejReakcie = new PrejavNeziaducejReakcie();
            foreach (ITEM prejavClusterItem in prejavCluster.parts)
            {
                if (prejavClusterItem.archetype_id.EndsWith(IdNeziaducaReakciaPrejavDiagnoza))
                {
                    if (!(prejavClusterItem is CLUSTER diagnozaCluster) || diagnozaCluster.parts == null)
                    {
                        Logger?.Warn(
                            "Prejav nežiadúcej reakcie - Diagnóza nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
                        continue;
                    }

                    prejavNeziaducejReakcie.Diagnoza = EhrExtractHelper.ParseDiagnozaCluster(diagnozaCluster);
                }
                else if (prejavClusterItem.archetype_id.EndsWith(IdNeziaducaReakciaPrejavTypAlergie))
                {
                    if (!(prejavClusterItem is ELEMENT typAlergieElement))
                    {
                        Logger?.Warn("Druh očkovania nie je typu ELEMENT.");
                        continue;
                    }

                    if (!(typAlergieElement.value is CV cv) || string.IsNullOrWhiteSpace(cv.codeValue))
                    {
                        Logger?.Warn(
                            "Hodnota Druh očkovania nie je typu CV alebo má prázdny codeValue.");
                        continue;
                    }

                    prejavNeziaducejReakcie.TypAlergie = new JruzCodingSchemeEntry(cv.codingScheme.oid, cv.codeValue,
                        cv.displayName, int.Parse(cv.codingSchemeVersion), cv.codingSchemeName);
                }
            }

            return prejavNeziaducejReakcie;
        }
    }
}
