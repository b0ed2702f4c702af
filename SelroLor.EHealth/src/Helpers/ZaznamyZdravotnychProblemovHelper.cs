/*
 * Converts between domain records and EHR extract ENTRY nodes in both directions. Building an
 * ENTRY wraps each record field in an element node whose archetype id is "<template
 * id>/<at-code>", then checks that the record has an id before returning. Parsing a COMPOSITION
 * picks the right entry parser from the template-id prefix of each ENTRY's archetype id. Each
 * entry parser matches items by at-code suffix, logs and skips items of the wrong shape, and
 * stamps the entry's metadata on the result. ParseComposition then applies the composition's
 * metadata on top.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using NLog;
using SelroLor.EHealth.Adl;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Extensions;
using SelroLor.EHealth.Xsd.EhrExtract;
using SelroLor.Utils.Extensions;
using ELEMENT = SelroLor.EHealth.Xsd.EhrExtract.ELEMENT;

namespace SelroLor.EHealth.Helpers
{
	internal static class ZaznamyZdravotnychProblemovHelper
	{
		private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

		/// <summary>
		/// The at-codes are shared between templates: "at0000" is the root of both record types,
		/// "at0500" is the state-change cluster in both, and "at0170" appears twice. Entries are
		/// kept apart by their template-id prefix, not by these codes.
		/// </summary>
		private const string IdzdravotnaPomocka = "at0000";
		private const string IdZdravotnaPomockaDruh = "at0104";
		private const string IdZdravotnaPomockaDatumImplantacie = "at0132";
		private const string IdZdravotnaPomockaObchodnyNazov = "at0387";
		private const string IdZdravotnaPomockaPopis = "at0006";
		private const string IdZdravotnaPomockaZmenaStavuZaznamu = "at0500";

		private const string IdZdravotnyProblem = "at0000";
		private const string IdZdravotnyProblemBiohazard = "at0005";
		private const string IdZdravotnyProblemDatumACasVzniku = "at0170";

		/// <summary>
		/// The diagnosis cluster is written under the Diagnoza template id, but parsing matches
		/// only the "at0009" suffix, so the parser finds it whatever its template prefix.
		/// </summary>
		private const string IdZdravotnyProblemPocetZaznamovKDiagnoze = "at0021";
		private const string IdZdravotnyProblemZivotOvplyvnujucaDiagnoza = "at0009";
		private const string IdZdravotnyProblemZmenaStavuZaznamu = "at0500";

		private const string IdRestrikciaZaznamuDatumVytvorenia = "at0170";
		private const string IdRestrikciaZaznamuIdRestrikcnehoZaznamu = "at0004";

		/// <summary>
		/// The three items are built before the id check. A record without an id therefore still
		/// runs every element constructor before the method throws.
		/// </summary>
		public static ENTRY CreateCompositionEntry(ZdravotnyProblem zdravotnyProblem)
		{
			var items = new List<ITEM>();

			// Biohazard.
			items.TryAdd(
				new EhBooleanElement(
					"Biohazard",
					$"{TemplatyHelper.ZdravotnyProblem.TemplateId}/{IdZdravotnyProblemBiohazard}",
					false,
					zdravotnyProblem.Biohazard,
					true
				).GetNode()
			);

			// Dátum a čas vzniku.
			items.TryAdd(
				new EhSimpleTextElement(
					"Dátum a čas vzniku",
					$"{TemplatyHelper.ZdravotnyProblem.TemplateId}/{IdZdravotnyProblemDatumACasVzniku}",
					false,
					zdravotnyProblem.DatumACasVzniku,
					false
				).GetNode()
			);

			// Diagnóza.
			items.TryAdd(
				new EhCluster(
					"Diagnóza",
					$"{TemplatyHelper.Diagnoza.TemplateId}/{IdZdravotnyProblemZivotOvplyvnujucaDiagnoza}",
					false,
					EhrExtractHelper.CreateDiagnozaItems(zdravotnyProblem.Diagnoza)?.ToArray(),
					true
				).GetNode()
			);

			// An id equal to default(JruzExtId) counts as missing. Error EHC-30105 is looked up
			// with the field's display name, logged, and thrown as an EhException.
			if (zdravotnyProblem.Id == default(JruzExtId))
			{
				var error = EhErrorManager.GetErrorFromCode("EHC-30105", "Identifikátor záznamu (JRÚZ ExtId)");
				Logger?.Error(error.Message);

				throw new EhException(error, false);
			}

			// With a template id of "T", archetype_id becomes "T/at0000". The name comes from the
			// template, and the synthesised and uncertainty flags are always written as false.
			return new ENTRY
			{
				archetype_id = $"{TemplatyHelper.ZdravotnyProblem.TemplateId}/{IdZdravotnyProblem}",
				name = new SIMPLE_TEXT { originalText = TemplatyHelper.ZdravotnyProblem.Name },
				rc_id = zdravotnyProblem.Id.ToEhealthII(),
				synthesised = false,
				uncertainty_expressed = false,
				items = items.ToArray()
			};
		}

		/// <summary>
		/// Follows the same build-then-validate order as the health-problem overload, but with four
		/// items under the device template id.
		/// </summary>
		public static ENTRY CreateCompositionEntry(PouzivanaZdravotnickaPomocka pouzivanaZdravotnickaPomocka)
		{
			var items = new List<ITEM>();

			// Druh.
			items.TryAdd(
				new EhJruzCodingSchemeEntryElement(
					"Druh",
					$"{TemplatyHelper.PouzivanaZdravotnickaPomocka.TemplateId}/{IdZdravotnaPomockaDruh}",
					false,
					pouzivanaZdravotnickaPomocka.Druh,
					false
				).GetNode()
			);

			// Dátum implantácie.
			items.TryAdd(
				new EhSimpleTextElement(
					"Dátum implantácie",
					$"{TemplatyHelper.PouzivanaZdravotnickaPomocka.TemplateId}/{IdZdravotnaPomockaDatumImplantacie}",
					false,
					pouzivanaZdravotnickaPomocka.DatumImplantacie,
					false
				).GetNode()
			);

			// Obchodný názov.
			items.TryAdd(
				new EhJruzEntityElement(
					"Obchodný názov",
					$"{TemplatyHelper.PouzivanaZdravotnickaPomocka.TemplateId}/{IdZdravotnaPomockaObchodnyNazov}",
					false,
					pouzivanaZdravotnickaPomocka.ObchodnyNazov,
					false
				).GetNode()
			);

			// Popis.
			items.TryAdd(
				new EhSimpleTextElement(
					"Popis",
					$"{TemplatyHelper.PouzivanaZdravotnickaPomocka.TemplateId}/{IdZdravotnaPomockaPopis}",
					false,
					pouzivanaZdravotnickaPomocka.PopisZdravotnickejPomocky,
					false
				).GetNode()
			);

			if (pouzivanaZdravotnickaPomocka.Id == default(JruzExtId))
			{
				var error = EhErrorManager.GetErrorFromCode("EHC-30105", "Identifikátor záznamu (JRÚZ ExtId)");
				Logger?.Error(error.Message);

				throw new EhException(error, false);
			}

			return new ENTRY
			{
				archetype_id = $"{TemplatyHelper.PouzivanaZdravotnickaPomocka.TemplateId}/{IdzdravotnaPomocka}",
				name = new SIMPLE_TEXT { originalText = TemplatyHelper.PouzivanaZdravotnickaPomocka.Name },
				rc_id = pouzivanaZdravotnickaPomocka.Id.ToEhealthII(),
				synthesised = false,
				uncertainty_expressed = false,
				items = items.ToArray()
			};
		}

		/// <summary>
		/// Returns one record per recognised ENTRY, in content order. Non-ENTRY content and entries
		/// under any other template are skipped silently. A null content array, or a null
		/// archetype_id on an ENTRY, throws from the loop.
		/// </summary>
		public static IList<PacientskySumarZaznamZdravotnehoProblemu> ParseComposition(COMPOSITION composition)
		{
			var result = new List<PacientskySumarZaznamZdravotnehoProblemu>();

			foreach (var content in composition.content)
			{
				if (!(content is ENTRY entry))
				{
					continue;
				}

				PacientskySumarZaznamZdravotnehoProblemu zaznamZdravotnehoProblemu = null;

				// The "/" after the template id stops a template id "A" from matching an entry
				// "AB/at0000". The device template is tested first, so it wins if both prefixes
				// could match.
				if (entry.archetype_id.StartsWith(TemplatyHelper.PouzivanaZdravotnickaPomocka.TemplateId + "/"))
				{
					zaznamZdravotnehoProblemu = ParsePouzivanaZdravotnickaPomockaEntry(entry);
				}
				else if (entry.archetype_id.StartsWith(TemplatyHelper.ZdravotnyProblem.TemplateId + "/"))
				{
					zaznamZdravotnehoProblemu = ParseZdravotnyProblemEntry(entry);
				}
				else
				{
					continue;
				}

				// This runs after the entry parser has already applied the entry's own metadata,
				// so the composition-level values are applied second.
				EhrExtractHelper.UpdateEhrMetadata(zaznamZdravotnehoProblemu, composition);

				result.TryAdd(zaznamZdravotnehoProblemu);
			}

			return result;
		}

		/// <summary>
		/// Matching is by archetype-id suffix in else-if order, so the first branch whose code ends
		/// the id wins. Items matching no code are ignored. A repeated code overwrites the earlier
		/// value, and a malformed item leaves its field at its default.
		/// </summary>
		public static PouzivanaZdravotnickaPomocka ParsePouzivanaZdravotnickaPomockaEntry(ENTRY zdravotnickaPomockaEntry)
		{
			var result = new PouzivanaZdravotnickaPomocka();

			foreach (var item in zdravotnickaPomockaEntry.items)
			{
				if (item.archetype_id.EndsWith(IdZdravotnaPomockaDruh))
				{
					if (!(item is ELEMENT druhElement))
					{
						Logger?.Warn("Druh nie je typu ELEMENT.");
					}
					else if (!(druhElement.value is CV druh) || string.IsNullOrWhiteSpace(druh.codeValue))
					{
						Logger?.Warn("Hodnota Druh nie je typu CV alebo má prázdny codeValue.");
					}
					else if (!int.TryParse(druh.codingSchemeVersion, out var verziaKodovaciehoSystemu))
					{
						Logger?.Warn("Hodnota Druh má neplatnú verziu kódovacieho systému.");
					}
					else
					{
						// codingSchemeVersion has already been checked to be numeric.
						result.Druh = new JruzCodingSchemeEntry(druh.codingScheme.oid, druh.codeValue, druh.displayName, verziaKodovaciehoSystemu, druh.codingSchemeName, null, null);
					}
				}
				else if (item.archetype_id.EndsWith(IdZdravotnaPomockaDatumImplantacie))
				{
					if (!(item is ELEMENT datumImplantacieElement))
					{
						Logger?.Warn("Dátum implementácie nie je typu ELEMENT.");
					}
					else if (!(datumImplantacieElement.value is SIMPLE_TEXT datumImplantacie))
					{
						Logger?.Warn("Hodnota Dátum implementácie nie je typu SIMPLE_TEXT.");
					}
					else
					{
						result.DatumImplantacie = datumImplantacie.originalText;
					}
				}
				else if (item.archetype_id.EndsWith(IdZdravotnaPomockaObchodnyNazov))
				{
					if (!(item is ELEMENT obchodnyNazovElement))
					{
						Logger?.Warn("Obchodný názov nie je typu ELEMENT.");
					}
					else if (!(obchodnyNazovElement.value is II obchodnyNazov) || string.IsNullOrWhiteSpace(obchodnyNazov?.extension))
					{
						Logger?.Warn("Hodnota Obchodný názov nie je typu II alebo má prázdnu extension.");
					}
					else
					{
						// Only the root OID and the extension are carried over. The remaining two
						// arguments are null.
						result.ObchodnyNazov = new JruzEntity(obchodnyNazov.root.oid, obchodnyNazov.extension, null, null);
					}
				}
				else if (item.archetype_id.EndsWith(IdZdravotnaPomockaPopis))
				{
					if (!(item is ELEMENT popisElement))
					{
						Logger?.Warn("Popis zdravotníckej pomôcky nie je typu ELEMENT.");
					}
					else if (!(popisElement.value is SIMPLE_TEXT popis))
					{
						Logger?.Warn("Hodnota Popis zdravotníckej pomôcky nie je typu SIMPLE_TEXT.");
					}
					else
					{
						result.PopisZdravotnickejPomocky = popis.originalText;
					}
				}
				else if (item.archetype_id.EndsWith(IdZdravotnaPomockaZmenaStavuZaznamu))
				{
					// A cluster with null parts is rejected here, so ParseZmenaStavuZaznamuCluster
					// only receives clusters that have parts.
					if (!(item is CLUSTER zmenaStavuZaznamuCluster) || zmenaStavuZaznamuCluster.parts == null)
					{
						Logger?.Warn("Zmena stavu záznamu nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
					}
					else
					{
						result.ZmenaStavuZaznamu = EhrExtractHelper.ParseZmenaStavuZaznamuCluster(zmenaStavuZaznamuCluster);
					}
				}
			}

			return EhrExtractHelper.UpdateEhrMetadata(result, zdravotnickaPomockaEntry);
		}

		/// <summary>
		/// Uses the same suffix-dispatch, warn-and-skip pattern as the device parser, with its own
		/// at-codes.
		/// </summary>
		public static ZdravotnyProblem ParseZdravotnyProblemEntry(ENTRY zdravotnyProblemEntry)
		{
			var result = new ZdravotnyProblem();

			foreach (var item in zdravotnyProblemEntry.items)
			{
				if (item.archetype_id.EndsWith(IdZdravotnyProblemBiohazard))
				{
					if (!(item is ELEMENT biohazardElement))
					{
						Logger?.Warn("Biohazard nie je typu ELEMENT.");
					}
					else if (!(biohazardElement.value is BL biohazard))
					{
						Logger?.Warn("Hodnota Biohazard nie je typu BL.");
					}
					else
					{
						// Copies the BL's value as it stands, with no further checks.
						result.Biohazard = biohazard.value;
					}
				}
				else if (item.archetype_id.EndsWith(IdZdravotnyProblemDatumACasVzniku))
				{
					if (!(item is ELEMENT datumACasVznikuElement))
					{
						Logger?.Warn("Dátum a čas vzniku nie je typu ELEMENT.");
					}
					else if (!(datumACasVznikuElement.value is SIMPLE_TEXT datumACasVzniku))
					{
						Logger?.Warn("Hodnota Dátum a čas vzniku nie je typu SIMPLE_TEXT.");
					}
					else
					{
						result.DatumACasVzniku = datumACasVzniku.originalText;
					}
				}
				else if (item.archetype_id.EndsWith(IdZdravotnyProblemPocetZaznamovKDiagnoze))
				{
					if (!(item is ELEMENT pocetZaznamovKDiagnozeElement))
					{
						Logger?.Warn("Počet záznamov k diagnóze nie je typu ELEMENT.");
					}
					else if (!(pocetZaznamovKDiagnozeElement.value is INT pocetZaznamovKDiagnoze))
					{
						Logger?.Warn("Hodnota Počet záznamov k diagnóze nie je typu INT.");
					}
					else
					{
						// Unlike the TryParse calls elsewhere, int.Parse throws a FormatException
						// for text such as "3a", and an OverflowException above Int32.MaxValue.
						// Such input aborts the whole entry parse instead of logging a warning.
						result.PocetZaznamovKDiagnoze = int.Parse(pocetZaznamovKDiagnoze.value);
					}
				}
				else if (item.archetype_id.EndsWith(IdZdravotnyProblemZivotOvplyvnujucaDiagnoza))
				{
					// A null parts array is rejected before ParseDiagnozaCluster is called, just
					// as for the state-change cluster.
					if (!(item is CLUSTER zivotOvplyvnujucaDiagnozaCluster) || zivotOvplyvnujucaDiagnozaCluster.parts == null)
					{
						Logger?.Warn("Živod ovplyvňujúca diagnóza nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
					}
					else
					{
						result.Diagnoza = EhrExtractHelper.ParseDiagnozaCluster(zivotOvplyvnujucaDiagnozaCluster);
					}
				}
				else if (item.archetype_id.EndsWith(IdZdravotnyProblemZmenaStavuZaznamu))
				{
					if (!(item is CLUSTER zmenaStavuZaznamuCluster) || zmenaStavuZaznamuCluster.parts == null)
					{
						Logger?.Warn("Zmena stavu záznamu nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
					}
					else
					{
						result.ZmenaStavuZaznamu = EhrExtractHelper.ParseZmenaStavuZaznamuCluster(zmenaStavuZaznamuCluster);
					}
				}
			}

			// Entry-level metadata is applied last, after all items are read, and
			// UpdateEhrMetadata's return value is the result.
			return EhrExtractHelper.UpdateEhrMetadata(result, zdravotnyProblemEntry);
		}

		/// <summary>
		/// No builder for this record type appears here, only the parser. It reads a creation
		/// timestamp and the restricted record's id by the same suffix dispatch.
		/// </summary>
		public static RestrikciaZaznamu ParseRestrikciaZaznamuEntry(ENTRY restrikciaEntry)
		{
			var result = new RestrikciaZaznamu();

			foreach (var item in restrikciaEntry.items)
			{
				// "at0170" is matched only inside restriction entries here, so it does not clash
				// with the same code in health-problem entries.
				if (item.archetype_id.EndsWith(IdRestrikciaZaznamuDatumVytvorenia))
				{
					if (!(item is ELEMENT datumVytvoreniaElement))
					{
						Logger?.Warn("Dátum vytvorenia nie je typu ELEMENT.");
					}
					else if (!(datumVytvoreniaElement.value is TS datumVytvorenia))
					{
						Logger?.Warn("Hodnota Dátum vytvorenia nie je typu TS.");
					}
					else if (!DateTime.TryParse(datumVytvorenia.time, out var datumVytvoreniaHodnota)
						&& !DateTime.TryParse(datumVytvorenia.time, CultureInfo.InvariantCulture, DateTimeStyles.None, out datumVytvoreniaHodnota))
					{
						Logger?.Warn("Hodnota Dátum vytvorenia nemá platný formát.");
					}
					else
					{
						// The text is read with the current culture first and then the invariant
						// culture; text neither can read is logged above.
						result.DatumVytvorenia = datumVytvoreniaHodnota;
					}
				}
				else if (item.archetype_id.EndsWith(IdRestrikciaZaznamuIdRestrikcnehoZaznamu))
				{
					if (!(item is ELEMENT idRestrikcnehoZaznamuElement))
					{
						Logger?.Warn("Id reštrikčného záznamu nie je typu ELEMENT.");
					}
					else if (!(idRestrikcnehoZaznamuElement.value is II idRestrikcnehoZaznamu))
					{
						Logger?.Warn("Hodnota Id reštrikčného záznamu nie je typu SIMPLE_TEXT.");
					}
					else
					{
						// The restricted record's id is rebuilt from the II's root OID and
						// extension. Neither part is checked for emptiness.
						result.IdRestrikcnehoZaznamu = new JruzExtId(idRestrikcnehoZaznamu.root.oid, idRestrikcnehoZaznamu.extension);
					}
				}
			}

			// When an entry has no matching items, the result keeps default field values and still
			// receives the entry's metadata.
			return EhrExtractHelper.UpdateEhrMetadata(result, restrikciaEntry);
		}
	}
}
