/*
 * Converts blood group, blood pressure and vital/anthropometric results between domain objects and
 * CEN-EN13606 ENTRY nodes, in both directions. Each CreateCompositionEntry overload builds element
 * nodes through the Eh*Element wrappers, one per field. Each node is addressed by an archetype
 * path made of the archetype prefix plus an at-code constant. The overload then rejects a record
 * whose Id is still the default before returning the ENTRY. ParseComposition walks a COMPOSITION,
 * picks the parser by archetype prefix, and each parser matches items by at-code suffix, warning
 * about and skipping any item with an unexpected node or value type. The at-code constants tie
 * writing and reading together, so a code changed on one side must change on the other.
 */
using NLog;
using SelroLor.EHealth.Adl;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Extensions;
using SelroLor.EHealth.Xsd.EhrExtract;
using SelroLor.Utils.Extensions;
using System.Collections.Generic;

namespace SelroLor.EHealth.Helpers
{
    /// <summary>
    /// Helper pro serializaci výsledků vyšetření do a z CEN-EN13606-ENTRY.
    /// </summary>
    internal static class VysledkyVysetreniHelper
    {
        /// <summary>
        /// The at-codes below are appended to an archetype prefix to form entry and item paths; the
        /// at0000 codes name the ENTRY itself. Codes repeat across the three groups (at0000,
        /// at0326, at0016, at0500, at0001, at0003). That works because ParseComposition first
        /// selects the archetype by prefix, and only then are items matched by suffix inside that
        /// one entry.
        /// </summary>
        const string IdKrvnaSkupina = "at0000";
        const string IdKrvnaSkupinaDatumVysetrenia = "at0326";
        const string IdKrvnaSkupinaNazovKrvnejSkupiny = "at0318";
        const string IdKrvnaSkupinaPoznamka = "at0016";
        /// <summary>
        /// Read only by the parser: an item whose path ends with this code must be a CLUSTER with
        /// parts and is handed to the state-change parser.
        /// </summary>
        const string IdKrvnaSkupinaZmenaStavuZaznamu = "at0500";
        const string IdKrvnyTlak = "at0000";
        const string IdKrvnyTlakDatumMerania = "at0326";
        /// <summary>
        /// The systolic and diastolic codes equal the weight and height codes of the vital values
        /// group; they are separate constants, so editing one group leaves the other untouched.
        /// </summary>
        const string IdKrvnyTlakSystolickyTlak = "at0001";
        const string IdKrvnyTlakDiastolickyTlak = "at0003";
        const string IdKrvnyTlakStrednyArterialnyTlak = "at0005";
        const string IdKrvnyTlakPulz = "at0007";
        const string IdKrvnyTlakPoznamka = "at0016";
        const string IdKrvnyTlakOkolnostiMerania = "at0009";
        const string IdKrvnyTlakMetodaMerania = "at0011";
        const string IdKrvnyTlakMiestoMerania = "at0013";
        const string IdKrvnyTlakZmenaStavuZaznamu = "at0500";
        const string IdVitalneHodnoty = "at0000";
        /// <summary>
        /// Vital values use at0215 for the measurement date, not the at0326 used by the blood group
        /// and blood pressure archetypes, so copying a block between groups needs its codes
        /// rechecked.
        /// </summary>
        const string IdVitalneHodnotyDatumMerania = "at0215";
        const string IdVitalneHodnotyHmotnost = "at0001";
        const string IdVitalneHodnotyPoznamka = "at0008";
        const string IdVitalneHodnotyVyska = "at0003";
        const string IdVitalneHodnotyZmenaStavuZaznamu = "at0500";

        /// <summary>
        /// One logger for the whole class; every call below goes through ?. so logging is skipped
        /// rather than throwing if the field is null.
        /// </summary>
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Builds the blood group ENTRY from a date, a coded group name and a note, each under
        /// "CEN-EN13606-ENTRY.Krvna_skupina.v2/" plus its code, for example ".../at0326" for the
        /// date. Throws EhException with code EHC-30105 when the record Id equals
        /// default(JruzExtId).
        /// </summary>
        public static ENTRY CreateCompositionEntry(KrvnaSkupina krvnaSkupina)
        {
            // Item order here sets the order of ENTRY.items; the parser matches by suffix and does
            // not depend on that order.
            var items = new List<ITEM>();

            // The last constructor argument is true for the date and the coded name but false for
            // the note; the flags are handed straight to the element wrappers and are not read in
            // this class.
            items.TryAdd(new EhDateElement(
                "Dátum vyšetrenia",
                  $"CEN-EN13606-ENTRY.Krvna_skupina.v2/{IdKrvnaSkupinaDatumVysetrenia}",
                  false, krvnaSkupina.DatumVysetrenia, true).GetNode());
            items.TryAdd(new EhJruzCodingSchemeEntryElement(
                 "Názov krvnej skupiny",
                 $"CEN-EN13606-ENTRY.Krvna_skupina.v2/{IdKrvnaSkupinaNazovKrvnejSkupiny}",
                 false, krvnaSkupina.NazovKrvnejSkupiny, true).GetNode());
            items.TryAdd(new EhSimpleTextElement(
                  "Poznámka",
                   $"CEN-EN13606-ENTRY.Krvna_skupina.v2/{IdKrvnaSkupinaPoznamka}",
                  false, krvnaSkupina.Poznamka, false).GetNode());

            // The Id is checked only after all element nodes are built, so an exception raised
            // while building a node surfaces before this one.
            if (krvnaSkupina.Id == default(JruzExtId))
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-30105", "Identifikátor záznamu (JRÚZ ExtId)");
                // The message from EhErrorManager is logged at Error level and the same error
                // object is then thrown, so the log and the caller see identical text.
                Logger?.Error(error.Message);

                throw new EhException(error, false);
            }
            // The entry's own path uses the at0000 root code, rc_id is the record Id converted by
            // ToEhealthII, and synthesised and uncertainty_expressed are fixed to false.
            return new ENTRY
            {
                archetype_id = $"CEN-EN13606-ENTRY.Krvna_skupina.v2/{IdKrvnaSkupina}",
                name = new SIMPLE_TEXT { originalText = "Krvná skupina" },
                rc_id = krvnaSkupina.Id.ToEhealthII(),
                synthesised = false,
                uncertainty_expressed = false,
                items = items.ToArray(),
            };
        }

        /// <summary>
        /// Builds the blood pressure ENTRY with a date, four quantities (systolic, diastolic, mean
        /// arterial pressure, pulse), a note and three coded attributes (circumstances, method and
        /// site of measurement). The same default-Id rule and EHC-30105 error apply as for the
        /// blood group.
        /// </summary>
        public static ENTRY CreateCompositionEntry(KrvnyTlak krvnyTlak)
        {
            var items = new List<ITEM>();

            // Here the date passes false as its last flag, whereas the blood group and vital
            // values dates pass true.
            items.TryAdd(new EhDateElement(
                "Dátum merania",
                $"CEN-EN13606-ENTRY.Krvny_tlak.v2/{IdKrvnyTlakDatumMerania}",
                false, krvnyTlak.DatumMerania, false).GetNode());
            // Each quantity goes through EhQuantityElement; ParseMeranieKrvnehoTlakuEntry reads it
            // back only if the stored value is a PQ.
            items.TryAdd(new EhQuantityElement(
                "Systolický tlak",
                $"CEN-EN13606-ENTRY.Krvny_tlak.v2/{IdKrvnyTlakSystolickyTlak}",
                false, krvnyTlak.SystolickyTlak, false).GetNode());
            items.TryAdd(new EhQuantityElement(
                "Diastolický tlak",
                $"CEN-EN13606-ENTRY.Krvny_tlak.v2/{IdKrvnyTlakDiastolickyTlak}",
                false, krvnyTlak.DiastolickyTlak, false).GetNode());
            items.TryAdd(new EhQuantityElement(
                  "Stredný arteriálny tlak",
                  $"CEN-EN13606-ENTRY.Krvny_tlak.v2/{IdKrvnyTlakStrednyArterialnyTlak}",
                   false, krvnyTlak.StrednyArterialnyTlak, false).GetNode());
            items.TryAdd(new EhQuantityElement(
                 "Pulz",
                 $"CEN-EN13606-ENTRY.Krvny_tlak.v2/{IdKrvnyTlakPulz}",
                 false, krvnyTlak.Pulz, false).GetNode());
            items.TryAdd(new EhSimpleTextElement(
                 "Poznámka",
                 $"CEN-EN13606-ENTRY.Krvny_tlak.v2/{IdKrvnyTlakPoznamka}",
                 false, krvnyTlak.Poznamka, false).GetNode());
            // Coded attributes are written through EhJruzCodingSchemeEntryElement. When read back,
            // the parser requires a CV with a non-blank codeValue and an integer
            // codingSchemeVersion, otherwise the attribute is dropped with a warning.
            items.TryAdd(new EhJruzCodingSchemeEntryElement(
                   "Okolnosti merania",
                   $"CEN-EN13606-ENTRY.Krvny_tlak.v2/{IdKrvnyTlakOkolnostiMerania}",
                   false, krvnyTlak.OkolnostiMerania, true).GetNode());
            items.TryAdd(new EhJruzCodingSchemeEntryElement(
                  "Metóda merania",
                  $"CEN-EN13606-ENTRY.Krvny_tlak.v2/{IdKrvnyTlakMetodaMerania}",
                  false, krvnyTlak.MetodaMerania, true).GetNode());
            items.TryAdd(new EhJruzCodingSchemeEntryElement(
                 "Miesto merania",
                 $"CEN-EN13606-ENTRY.Krvny_tlak.v2/{IdKrvnyTlakMiestoMerania}",
                 false, krvnyTlak.MiestoMerania, true).GetNode());

            // Rejects an unassigned record Id exactly as the blood group overload does, after all
            // nine items have been built.
            if (krvnyTlak.Id == default(JruzExtId))
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-30105", "Identifikátor záznamu (JRÚZ ExtId)");
                Logger?.Error(error.Message);

                throw new EhException(error, false);
            }
            // The root path ".../Krvny_tlak.v2/at0000" is what ParseComposition recognises through
            // the prefix "CEN-EN13606-ENTRY.Krvny_tlak.v2/".
            return new ENTRY
            {
                archetype_id = $"CEN-EN13606-ENTRY.Krvny_tlak.v2/{IdKrvnyTlak}",
                name = new SIMPLE_TEXT { originalText = "Krvný tlak" },
                rc_id = krvnyTlak.Id.ToEhealthII(),
                synthesised = false,
                uncertainty_expressed = false,
                items = items.ToArray()
            };
        }

        /// <summary>
        /// Builds the vital and anthropometric values ENTRY with a date, weight, note and height
        /// under the Vitalne_a_antropometricke_hodnoty.v2 prefix, with the same default-Id rule as
        /// the other overloads.
        /// </summary>
        public static ENTRY CreateCompositionEntry(VitalneAAntropometrickeHodnoty vitalneHodnoty)
        {
            var items = new List<ITEM>();

            items.TryAdd(new EhDateElement(
                "Dátum merania",
                $"CEN-EN13606-ENTRY.Vitalne_a_antropometricke_hodnoty.v2/{IdVitalneHodnotyDatumMerania}",
                false, vitalneHodnoty.DatumMerania, true).GetNode());
            // Weight and height are both quantities written through EhQuantityElement and read
            // back as PQ values with their units.
            items.TryAdd(new EhQuantityElement(
                "Hmotnosť",
                $"CEN-EN13606-ENTRY.Vitalne_a_antropometricke_hodnoty.v2/{IdVitalneHodnotyHmotnost}",
                false, vitalneHodnoty.Hmotnost, false).GetNode());
            items.TryAdd(new EhSimpleTextElement(
                 "Poznámka",
                   $"CEN-EN13606-ENTRY.Vitalne_a_antropometricke_hodnoty.v2/{IdVitalneHodnotyPoznamka}",
                   false, vitalneHodnoty.Poznamka, false).GetNode());
            items.TryAdd(new EhQuantityElement(
                 "Výška",
                 $"CEN-EN13606-ENTRY.Vitalne_a_antropometricke_hodnoty.v2/{IdVitalneHodnotyVyska}",
                 false, vitalneHodnoty.Vyska, false).GetNode());

            // As in the other overloads, a default Id raises EHC-30105 only after the four items
            // exist.
            if (vitalneHodnoty.Id == default(JruzExtId))
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-30105", "Identifikátor záznamu (JRÚZ ExtId)");
                Logger?.Error(error.Message);

                throw new EhException(error, false);
            }
            // Name text and root path identify this entry; ParseComposition routes it to
            // ParseVitlaneHodnotyEntry by the prefix alone.
            return new ENTRY
            {
                archetype_id = $"CEN-EN13606-ENTRY.Vitalne_a_antropometricke_hodnoty.v2/{IdVitalneHodnoty}",
                name = new SIMPLE_TEXT { originalText = "Vitálne a antropometrické hodnoty" },
                rc_id = vitalneHodnoty.Id.ToEhealthII(),
                synthesised = false,
                uncertainty_expressed = false,
                items = items.ToArray(),
            };
        }

        /// <summary>
        /// Turns each recognised ENTRY of a COMPOSITION into one result item, in content order.
        /// Non-ENTRY content and entries with any other archetype prefix are skipped without a
        /// warning. A null content array makes the foreach throw.
        /// </summary>
        public static IList<PacientskySumarVysledokVysetrenia> ParseComposition(COMPOSITION composition)
        {
            var result = new List<PacientskySumarVysledokVysetrenia>();
            foreach (var content in composition.content)
            {
                // The pattern match both filters the content and gives a typed entry for the
                // prefix tests below.
                if (!(content is ENTRY entry))
                {
                    continue;
                }

                PacientskySumarVysledokVysetrenia item = null;

                // The prefixes include the trailing slash and are mutually exclusive, so branch
                // order does not matter. For example ".../Krvny_tlak.v2/at0000" matches only the
                // second branch, while a ".v3/" path falls to the else and is skipped.
                if (entry.archetype_id.StartsWith("CEN-EN13606-ENTRY.Krvna_skupina.v2/"))
                {
                    item = ParseKrvnaSkupinaEntry(entry);
                }
                else if (entry.archetype_id.StartsWith("CEN-EN13606-ENTRY.Krvny_tlak.v2/"))
                {
                    item = ParseMeranieKrvnehoTlakuEntry(entry);
                }
                else if (entry.archetype_id.StartsWith("CEN-EN13606-ENTRY.Vitalne_a_antropometricke_hodnoty.v2/"))
                {
                    item = ParseVitlaneHodnotyEntry(entry);
                }
                else
                {
                    continue;
                }

                // Entry-level metadata was already applied inside the entry parser; this call then
                // applies the enclosing composition's metadata to the same object, so it must run
                // after the parser returns.
                EhrExtractHelper.UpdateEhrMetadata(item, composition);
                result.TryAdd(item);
            }

            return result;
        }


        /// <summary>
        /// Reads a blood group ENTRY back into a KrvnaSkupina. Each item is routed by the at-code
        /// its path ends with; unknown codes are ignored, and when two items share a code the later
        /// one overwrites the earlier. A failed type check logs a warning and leaves that property
        /// at its default, so a partly malformed entry still yields an object.
        /// </summary>
        public static KrvnaSkupina ParseKrvnaSkupinaEntry(ENTRY krvnaSkupinaEntry)
        {
            var krvnaSkupina = new KrvnaSkupina();

            foreach (var item in krvnaSkupinaEntry.items)
            {
                // The whole at-code is compared, so ".../at0326" reaches the date branch while
                // ".../at0318" falls through to the name branch.
                if (item.archetype_id.EndsWith(IdKrvnaSkupinaDatumVysetrenia))
                {
                    var element = item as ELEMENT;
                    if (element == null)
                    {
                        Logger?.Warn("Dátum vyšetrenia nie je typu ELEMENT.");
                        continue;
                    }

                    // Only a DATE value is accepted; its date member is copied without conversion.
                    var date = element.value as DATE;
                    if (date == null)
                    {
                        Logger?.Warn("Hodnota Dátum vyšetrenia nie je typu DATE.");
                        continue;
                    }

                    krvnaSkupina.DatumVysetrenia = date.date;
                }
                else if (item.archetype_id.EndsWith(IdKrvnaSkupinaNazovKrvnejSkupiny))
                {
                    var element = item as ELEMENT;
                    if (element == null)
                    {
                        Logger?.Warn("Názov krvnej skupiny nie je typu ELEMENT.");
                        continue;
                    }

                    var cv = element.value as CV;
                    // A null, empty or whitespace-only codeValue is treated the same as a value of
                    // the wrong type.
                    if (cv == null || string.IsNullOrWhiteSpace(cv.codeValue))
                    {
                        Logger?.Warn("Hodnota Názov krvnej skupiny nie je typu CV alebo má prázdny codeValue.");
                        continue;
                    }

                    // A missing or non-numeric codingSchemeVersion is skipped with a warning like
                    // the other checks.
                    if (!int.TryParse(cv.codingSchemeVersion, out int verzia))
                    {
                        Logger?.Warn("Hodnota Názov krvnej skupiny má neplatnú codingSchemeVersion.");
                        continue;
                    }

                    // The result keeps the scheme OID, code, display name, parsed version and
                    // scheme name, with the last two constructor arguments null; a
                    // codingSchemeVersion of "1" gives verzia 1.
                    krvnaSkupina.NazovKrvnejSkupiny = new JruzCodingSchemeEntry(cv.codingScheme.oid, cv.codeValue, cv.displayName, verzia, cv.codingSchemeName, null, null);
                }
                else if (item.archetype_id.EndsWith(IdKrvnaSkupinaPoznamka))
                {
                    var element = item as ELEMENT;
                    if (element == null)
                    {
                        Logger?.Warn("Poznámka nie je typu ELEMENT.");
                        continue;
                    }

                    // originalText is copied as it stands, so an empty note is kept rather than
                    // skipped.
                    var text = element.value as SIMPLE_TEXT;
                    if (text == null)
                    {
                        Logger?.Warn("Hodnota Poznámka nie je typu SIMPLE_TEXT.");
                        continue;
                    }

                    krvnaSkupina.Poznamka = text.originalText;
                }
                else if (item.archetype_id.EndsWith(IdKrvnaSkupinaZmenaStavuZaznamu))
                {
                    // The state-change item must be a CLUSTER whose parts array is not null; the
                    // whole cluster then goes to EhrExtractHelper.ParseZmenaStavuZaznamuCluster.
                    if (!(item is CLUSTER zmenaStavuZaznamuCluster) || zmenaStavuZaznamuCluster.parts == null)
                    {
                        Logger?.Warn("Zmena stavu záznamu nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
                        continue;
                    }

                    krvnaSkupina.ZmenaStavuZaznamu = EhrExtractHelper.ParseZmenaStavuZaznamuCluster(zmenaStavuZaznamuCluster);
                }
            }

            // Entry-level metadata is applied after all items are read, and the object returned by
            // UpdateEhrMetadata is what the caller receives.
            return EhrExtractHelper.UpdateEhrMetadata<KrvnaSkupina>(krvnaSkupina, krvnaSkupinaEntry);
        }

        /// <summary>
        /// Reads a blood pressure ENTRY using the same suffix routing, warning and last-item-wins
        /// rules as the blood group parser, over ten at-codes: date, four quantities, note, three
        /// coded attributes and the state change.
        /// </summary>
        public static KrvnyTlak ParseMeranieKrvnehoTlakuEntry(ENTRY meranieKrvnehoTlakuEntry)
        {
            var krvnyTlak = new KrvnyTlak();

            foreach (var item in meranieKrvnehoTlakuEntry.items)
            {
                if (item.archetype_id.EndsWith(IdKrvnyTlakDatumMerania))
                {
                    var element = item as ELEMENT;
                    if (element == null)
                    {
                        Logger?.Warn("Dátum merania nie je typu ELEMENT.");
                        continue;
                    }

                    var date = element.value as DATE;
                    if (date == null)
                    {
                        Logger?.Warn("Hodnota Dátum merania nie je typu DATE.");
                        continue;
                    }

                    // The measurement date is copied from the DATE value exactly as in the blood
                    // group parser.
                    krvnyTlak.DatumMerania = date.date;
                }
                else if (item.archetype_id.EndsWith(IdKrvnyTlakSystolickyTlak))
                {
                    var element = item as ELEMENT;
                    if (element == null)
                    {
                        Logger?.Warn("Systolický tlak nie je typu ELEMENT.");
                        continue;
                    }

                    // Quantities must be PQ values; any other value type leaves the property
                    // unset.
                    var pq = element.value as PQ;
                    if (pq == null)
                    {
                        Logger?.Warn("Hodnota Systolický tlak nie je typu PQ.");
                        continue;
                    }

                    int.TryParse(pq.precision, out int precision);
                    // The quantity keeps pq.value and a unit entry built from the unit's scheme
                    // OID and code, with version 0 and no display or scheme name.
                    krvnyTlak.SystolickyTlak = new Mnozstvo(pq.value, new JruzCodingSchemeEntry(pq.units.codingScheme.oid, pq.units.codeValue, null, 0, null, null, null));
                }
                else if (item.archetype_id.EndsWith(IdKrvnyTlakDiastolickyTlak))
                {
                    var element = item as ELEMENT;
                    if (element == null)
                    {
                        Logger?.Warn("Diastolický tlak nie je typu ELEMENT.");
                        continue;
                    }

                    var pq = element.value as PQ;
                    if (pq == null)
                    {
                        Logger?.Warn("Hodnota Diastolický tlak nie je typu PQ.");
                        continue;
                    }

                    int.TryParse(pq.precision, out int precision);
                    // Diastolic pressure uses the same unit mapping as the systolic value: OID and
                    // code only, version 0.
                    krvnyTlak.DiastolickyTlak = new Mnozstvo(pq.value, new JruzCodingSchemeEntry(pq.units.codingScheme.oid, pq.units.codeValue, null, 0, null, null, null));
                }
                else if (item.archetype_id.EndsWith(IdKrvnyTlakStrednyArterialnyTlak))
                {
                    var element = item as ELEMENT;
                    if (element == null)
                    {
                        Logger?.Warn("Stredný arteriálny tlak nie je typu ELEMENT.");
                        continue;
                    }

                    var pq = element.value as PQ;
                    if (pq == null)
                    {
                        Logger?.Warn("Hodnota Stredný arteriálny tlak nie je typu PQ.");
                        continue;
                    }

                    int.TryParse(pq.precision, out int precision);
                    // Mean arterial pressure follows the identical PQ-to-Mnozstvo mapping.
                    krvnyTlak.StrednyArterialnyTlak = new Mnozstvo(pq.value, new JruzCodingSchemeEntry(pq.units.codingScheme.oid, pq.units.codeValue, null, 0, null, null, null));
                }
                else if (item.archetype_id.EndsWith(IdKrvnyTlakPulz))
                {
                    var element = item as ELEMENT;
                    if (element == null)
                    {
                        Logger?.Warn("Pulz nie je typu ELEMENT.");
                        continue;
                    }

                    var pq = element.value as PQ;
                    if (pq == null)
                    {
                        Logger?.Warn("Hodnota Pulz nie je typu PQ.");
                        continue;
                    }

                    int.TryParse(pq.precision, out int precision);
                    // Pulse is stored the same way as the pressures, as a value with a bare unit
                    // entry.
                    krvnyTlak.Pulz = new Mnozstvo(pq.value, new JruzCodingSchemeEntry(pq.units.codingScheme.oid, pq.units.codeValue, null, 0, null, null, null));
                }
                else if (item.archetype_id.EndsWith(IdKrvnyTlakPoznamka))
                {
                    var element = item as ELEMENT;
                    if (element == null)
                    {
                        Logger?.Warn("Poznámka nie je typu ELEMENT.");
                        continue;
                    }

                    var text = element.value as SIMPLE_TEXT;
                    if (text == null)
                    {
                        Logger?.Warn("Hodnota Poznámka nie je typu SIMPLE_TEXT.");
                        continue;
                    }

                    // The blood pressure note is copied from originalText, empty text included.
                    krvnyTlak.Poznamka = text.originalText;
                }
                else if (item.archetype_id.EndsWith(IdKrvnyTlakOkolnostiMerania))
                {
                    var element = item as ELEMENT;
                    if (element == null)
                    {
                        Logger?.Warn("Okolnosti merania nie je typu ELEMENT.");
                        continue;
                    }

                    var cv = element.value as CV;
                    if (cv == null || string.IsNullOrWhiteSpace(cv.codeValue))
                    {
                        Logger?.Warn("Hodnota Okolnosti merania nie je typu CV alebo má prázdny codeValue.");
                        continue;
                    }

                    // For example "2" and " 2 " parse to 2, while "2.0", an empty string or null
                    // fail and the item is skipped.
                    if (!int.TryParse(cv.codingSchemeVersion, out int verzia))
                    {
                        Logger?.Warn("Hodnota Okolnosti merania má neplatnú codingSchemeVersion.");
                        continue;
                    }

                    // Built like the blood group name: OID, code, display name, parsed version and
                    // scheme name, with two null arguments.
                    krvnyTlak.OkolnostiMerania = new JruzCodingSchemeEntry(cv.codingScheme.oid, cv.codeValue, cv.displayName, verzia, cv.codingSchemeName, null, null);
                }
                else if (item.archetype_id.EndsWith(IdKrvnyTlakMetodaMerania))
                {
                    var element = item as ELEMENT;
                    if (element == null)
                    {
                        Logger?.Warn("Metóda merania nie je typu ELEMENT.");
                        continue;
                    }

                    var cv = element.value as CV;
                    if (cv == null || string.IsNullOrWhiteSpace(cv.codeValue))
                    {
                        Logger?.Warn("Hodnota Metóda merania nie je typu CV alebo má prázdny codeValue.");
                        continue;
                    }

                    if (!int.TryParse(cv.codingSchemeVersion, out int verzia))
                    {
                        Logger?.Warn("Hodnota Metóda merania má neplatnú codingSchemeVersion.");
                        continue;
                    }

                    // Same coded-value mapping and version rule as the circumstances attribute.
                    krvnyTlak.MetodaMerania = new JruzCodingSchemeEntry(cv.codingScheme.oid, cv.codeValue, cv.displayName, verzia, cv.codingSchemeName, null, null);
                }
                else if (item.archetype_id.EndsWith(IdKrvnyTlakMiestoMerania))
                {
                    var element = item as ELEMENT;
                    if (element == null)
                    {
                        Logger?.Warn("Miesto merania nie je typu ELEMENT.");
                        continue;
                    }

                    var cv = element.value as CV;
                    if (cv == null || string.IsNullOrWhiteSpace(cv.codeValue))
                    {
                        Logger?.Warn("Hodnota Miesto merania nie je typu CV alebo má prázdny codeValue.");
                        continue;
                    }

                    if (!int.TryParse(cv.codingSchemeVersion, out int verzia))
                    {
                        Logger?.Warn("Hodnota Miesto merania má neplatnú codingSchemeVersion.");
                        continue;
                    }

                    // The site attribute completes the three coded attributes, each needing a
                    // non-blank code and an integer version.
                    krvnyTlak.MiestoMerania = new JruzCodingSchemeEntry(cv.codingScheme.oid, cv.codeValue, cv.displayName, verzia, cv.codingSchemeName, null, null);
                }
                else if (item.archetype_id.EndsWith(IdKrvnyTlakZmenaStavuZaznamu))
                {
                    // Same CLUSTER-with-parts rule as in the blood group parser.
                    if (!(item is CLUSTER zmenaStavuZaznamuCluster) || zmenaStavuZaznamuCluster.parts == null)
                    {
                        Logger?.Warn("Zmena stavu záznamu nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
                        continue;
                    }

                    krvnyTlak.ZmenaStavuZaznamu = EhrExtractHelper.ParseZmenaStavuZaznamuCluster(zmenaStavuZaznamuCluster);
                }
            }

            // Entry metadata is applied last, so a later composition-level call from
            // ParseComposition runs on an object that already carries it.
            return EhrExtractHelper.UpdateEhrMetadata<KrvnyTlak>(krvnyTlak, meranieKrvnehoTlakuEntry);
        }

        /// <summary>
        /// Reads a vital values ENTRY over five at-codes (date at0215, weight at0001, note at0008,
        /// height at0003, state change at0500), with the same warning and last-item-wins rules as
        /// the other parsers.
        /// </summary>
        public static VitalneAAntropometrickeHodnoty ParseVitlaneHodnotyEntry(ENTRY vitalneHodnotyEntry)
        {
            var vitalneHodnoty = new VitalneAAntropometrickeHodnoty();

            foreach (var item in vitalneHodnotyEntry.items)
            {
                if (item.archetype_id.EndsWith(IdVitalneHodnotyDatumMerania))
                {
                    var element = item as ELEMENT;
                    if (element == null)
                    {
                        Logger?.Warn("Dátum merania nie je typu ELEMENT.");
                        continue;
                    }

                    var date = element.value as DATE;
                    if (date == null)
                    {
                        Logger?.Warn("Hodnota Dátum merania nie je typu DATE.");
                        continue;
                    }

                    // The date comes from the at0215 item here, not at0326.
                    vitalneHodnoty.DatumMerania = date.date;
                }
                else if (item.archetype_id.EndsWith(IdVitalneHodnotyHmotnost))
                {
                    var element = item as ELEMENT;
                    if (element == null)
                    {
                        Logger?.Warn("Hmotnosť nie je typu ELEMENT.");
                        continue;
                    }

                    var pq = element.value as PQ;
                    if (pq == null)
                    {
                        Logger?.Warn("Hodnota Hmotnosť nie je typu PQ.");
                        continue;
                    }

                    int.TryParse(pq.precision, out int precision);
                    // Weight keeps pq.value and a unit entry with the unit's OID and code only,
                    // version 0.
                    vitalneHodnoty.Hmotnost = new Mnozstvo(pq.value, new JruzCodingSchemeEntry(pq.units.codingScheme.oid, pq.units.codeValue, null, 0, null, null, null));
                }
                else if (item.archetype_id.EndsWith(IdVitalneHodnotyPoznamka))
                {
                    var element = item as ELEMENT;
                    if (element == null)
                    {
                        Logger?.Warn("Poznámka nie je typu ELEMENT.");
                        continue;
                    }

                    var text = element.value as SIMPLE_TEXT;
                    if (text == null)
                    {
                        Logger?.Warn("Hodnota Poznámka nie je typu SIMPLE_TEXT.");
                        continue;
                    }

                    // The note is copied from originalText, as in the other two parsers.
                    vitalneHodnoty.Poznamka = text.originalText;
                }
                else if (item.archetype_id.EndsWith(IdVitalneHodnotyVyska))
                {
                    var element = item as ELEMENT;
                    if (element == null)
                    {
                        Logger?.Warn("Výška nie je typu ELEMENT.");
                        continue;
                    }

                    var pq = element.value as PQ;
                    if (pq == null)
                    {
                        Logger?.Warn("Hodnota HmotVýškanosť nie je typu PQ.");
                        continue;
                    }

                    int.TryParse(pq.precision, out int precision);
                    // Height uses the same mapping as weight: the numeric value plus a bare unit
                    // entry.
                    vitalneHodnoty.Vyska = new Mnozstvo(pq.value, new JruzCodingSchemeEntry(pq.units.codingScheme.oid, pq.units.codeValue, null, 0, null, null, null));
                }
                else if (item.archetype_id.EndsWith(IdVitalneHodnotyZmenaStavuZaznamu))
                {
                    if (!(item is CLUSTER zmenaStavuZaznamuCluster) || zmenaStavuZaznamuCluster.parts == null)
                    {
                        Logger?.Warn("Zmena stavu záznamu nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
                        continue;
                    }

                    // The state change is parsed by the shared EhrExtractHelper routine, as in the
                    // other two parsers.
                    vitalneHodnoty.ZmenaStavuZaznamu = EhrExtractHelper.ParseZmenaStavuZaznamuCluster(zmenaStavuZaznamuCluster);
                }
            }

            // As in the other parsers, the return value of UpdateEhrMetadata is passed back to
            // ParseComposition, which then adds composition metadata.
            return EhrExtractHelper.UpdateEhrMetadata<VitalneAAntropometrickeHodnoty>(vitalneHodnoty, vitalneHodnotyEntry);
        }
    }
}
