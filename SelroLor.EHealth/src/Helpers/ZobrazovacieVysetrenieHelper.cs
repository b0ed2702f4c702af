/*
 * Converts an imaging examination record (ZobrazovacieVysetrenie) to and from a flat array of EHR
 * extract ITEM nodes under a single entry archetype. CreateCompositionItems writes one node per
 * field in a fixed order and expands the two list fields into repeated clusters through the
 * private builders. ParseCompositionItems walks the items and picks a branch by archetype_id
 * suffix. It checks the node type and value type before assigning, and logs a warning and skips
 * the item on a mismatch. Diagnostic-conclusion clusters are decoded locally, and other nested
 * structures go to EhrExtractHelper. The only shared state is the logger and the constant ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NLog;
using SelroLor.EHealth.Adl;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Xsd.EhrExtract;
using SelroLor.Utils.Extensions;

namespace SelroLor.EHealth.Helpers {
	public static class ZobrazovacieVysetrenieHelper {
		private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
		/// <summary>
		/// Prefix of every archetype id written by CreateCompositionItems, joined to an at-code
		/// with "/". The builders spell the at-codes as literals, while the parser matches the
		/// constants below with EndsWith, so changing a code means changing both places.
		/// </summary>
		private const string IdEntry = "CEN-EN13606-ENTRY.Zaznam_o_vysetreni-Zaznam_o_zobrazovacom_vysetreni.v5";
		private const string IdDatumACasOdoslania = "at0101";
		private const string IdDatumACasVysetrenia = "at0.2";
		private const string IdDiagnostickyZaver = "at0103.7";
		private const string IdDiagnostickyZaverDiagnoza = "at0104";
		/// <summary>
		/// Not matched at the top level of ParseCompositionItems; this code and at0104 are only
		/// looked for among the parts of an at0103.7 cluster.
		/// </summary>
		private const string IdDiagnostickyZaverHlavnaDiagnoza = "at0108";
		private const string IdDiagnozaPriOdoslani = "at0111";
		private const string IdInternaPoznamka = "at0.50";
		private const string IdModalitaZobrazovaciehoVysetrenia = "at0105";
		private const string IdModalitaZobrazovaciehoVysetreniaCv = "at0107";
		private const string IdNazovVysetrenia = "at0.34";
		private const string IdOdosielajuciLekar = "at0200";
		private const string IdPopis = "at0011";
		private const string IdPoziadavkaNaVysetrenie = "at0999";
		private const string IdUrgentnostVysetrenia = "at0117";
		/// <summary>
		/// Only the parser reads this code; CreateCompositionItems writes no node for
		/// ZmenaStavuZaznamu.
		/// </summary>
		private const string IdZmenaStavuZaznamu = "at0500";
		/// <summary>
		/// Builds the items in the order of the Add calls. The timestamp, text, coded and id
		/// elements and the two clusters are added whatever their values are; the list fields
		/// contribute zero or more clusters.
		/// </summary>
		public static ITEM[] CreateCompositionItems(ZobrazovacieVysetrenie zobrazovacieVysetrenie) {
			var itemsList = new List<ITEM>();

			itemsList.Add(new EhTimeStampElement(
				"Dátum a čas odoslania",
				IdEntry + "/at0101",
				false,
				zobrazovacieVysetrenie.DatumACasOdoslania
			).GetNode());

			itemsList.Add(new EhTimeStampElement(
				"Dátum a čas vyšetrenia",
				IdEntry + "/at0.2",
				false,
				zobrazovacieVysetrenie.DatumACasVysetrenia,
				true
			).GetNode());

			// The cluster builders return null rather than an empty sequence when the collection
			// is null or empty, and TryAddRange is what receives that result.
			itemsList.TryAddRange(CreateDiagnostickeZaveryClusters(zobrazovacieVysetrenie.DiagnostickeZavery));

			itemsList.TryAddRange(CreateDiagnozyPriOdoslaniClusters(zobrazovacieVysetrenie.DiagnozyPriOdoslani));

			itemsList.Add(new EhSimpleTextElement(
				"Interná poznámka",
				IdEntry + "/at0.50",
				false,
				zobrazovacieVysetrenie.InternaPoznamka
			).GetNode());

			itemsList.Add(new EhSimpleTextElement(
				"Modalita zobrazovacieho vyšetrenia",
				IdEntry + "/at0105",
				false,
				zobrazovacieVysetrenie.ModalitaZobrazovaciehoVysetrenia
			).GetNode());

			itemsList.Add(new EhJruzCodingSchemeEntryElement(
				"Modalita zobrazovacieho vyšetrenia CV",
				IdEntry + "/at0107",
				false,
				zobrazovacieVysetrenie.ModalitaZobrazovaciehoVysetreniaCv
			).GetNode());

			itemsList.Add(new EhSimpleTextElement(
				"Názov vyšetrenia",
				IdEntry + "/at0.34",
				false,
				zobrazovacieVysetrenie.NazovVysetrenia
			).GetNode());

			// The null-conditional ToArray hands EhCluster null instead of throwing when the
			// helper returns no items.
			itemsList.Add(new EhCluster(
				"Odosielajúci lekár",
				IdEntry + "/at0200",
				false,
				EhrExtractHelper.CreateZdravotnickyPracovnikOdbornehoUtvaruItems(zobrazovacieVysetrenie.OdosielajuciLekar)?.ToArray()
			).GetNode());

			itemsList.Add(new EhCluster(
				"Popis",
				IdEntry + "/at0011",
				false,
				EhrExtractHelper.CreatePopisItem(zobrazovacieVysetrenie.Popis)
			).GetNode());

			itemsList.Add(new EhJruzExtIdElement(
				"Požiadavka na vyšetrenie",
				IdEntry + "/at0999",
				false,
				zobrazovacieVysetrenie.PoziadavkaNaVysetrenie
			).GetNode());

			itemsList.Add(new EhJruzCodingSchemeEntryElement(
				"Urgentnosť vyšetrenia",
				IdEntry + "/at0117",
				false,
				zobrazovacieVysetrenie.UrgentnostVysetrenia,
				true
			).GetNode());

			// A new array is returned on each call; the working list is not kept.
			return itemsList.ToArray();
		}

		/// <summary>
		/// Items whose archetype_id ends with none of the codes are silently ignored. A null
		/// archetype_id throws NullReferenceException. For scalar fields a later item with the same
		/// code overwrites an earlier one, while the two list fields accumulate one entry per
		/// matching cluster.
		/// </summary>
		public static ZobrazovacieVysetrenie ParseCompositionItems(IEnumerable<ITEM> items) {

			var zobrazovacieVysetrenie = new ZobrazovacieVysetrenie();

			foreach (var item in items) {
				if (item.archetype_id.EndsWith(IdDatumACasOdoslania)) {
					if (!(item is ELEMENT datumACasOdoslaniaELEMENT)) {
						Logger?.Warn("Dátum a čas odoslania nie je typu ELEMENT.");
						continue;
					}

					if (!(datumACasOdoslaniaELEMENT.value is TS datumACasOdoslaniaTS)) {
						Logger?.Warn("Hodnota Dátum a čas odoslania nie je typu TS.");
						continue;
					}

					// DateTime.Parse uses the current culture and throws on a null or unparsable
					// time; nothing here catches that, so one bad timestamp aborts the whole parse
					// rather than being skipped like a type mismatch.
					zobrazovacieVysetrenie.DatumACasOdoslania = DateTime.Parse(datumACasOdoslaniaTS.time);
				} else if (item.archetype_id.EndsWith(IdDatumACasVysetrenia)) {
					if (!(item is ELEMENT datumACasVysetreniaELEMENT)) {
						Logger?.Warn("Dátum a čas vyšetrenia nie je typu ELEMENT.");
						continue;
					}

					if (!(datumACasVysetreniaELEMENT.value is TS datumACasVysetreniaTS)) {
						Logger?.Warn("Hodnota Dátum a čas vyšetrenia nie je typu TS.");
						continue;
					}

					zobrazovacieVysetrenie.DatumACasVysetrenia = DateTime.Parse(datumACasVysetreniaTS.time);
				} else if (item.archetype_id.EndsWith(IdDiagnostickyZaver)) {
					// The list is created before the type check, so an input holding only
					// malformed conclusions still yields an empty, non-null DiagnostickeZavery.
					if (zobrazovacieVysetrenie.DiagnostickeZavery == null) {
						zobrazovacieVysetrenie.DiagnostickeZavery = new List<DiagnostickyZaver>();
					}

					if (!(item is CLUSTER diagnostickyZaverCluster) || diagnostickyZaverCluster.parts == null) {
						Logger?.Warn("Diagnostický záver nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
						continue;
					}

					var diagnostickyZaver = ParseDiagnostickyZaverCluster(diagnostickyZaverCluster);

					// The local parser is called only after the parts null check above, which it
					// relies on when iterating.
					zobrazovacieVysetrenie.DiagnostickeZavery.TryAdd(diagnostickyZaver);
				} else if (item.archetype_id.EndsWith(IdDiagnozaPriOdoslani)) {
					if (zobrazovacieVysetrenie.DiagnozyPriOdoslani == null) {
						zobrazovacieVysetrenie.DiagnozyPriOdoslani = new List<Diagnoza>();
					}

					if (!(item is CLUSTER diagnozaPriOdoslaniCluster) || diagnozaPriOdoslaniCluster.parts == null) {
						Logger?.Warn("Diagnóza pri odoslani nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
						continue;
					}

					var diagnoza = EhrExtractHelper.ParseDiagnozaCluster(diagnozaPriOdoslaniCluster);

					zobrazovacieVysetrenie.DiagnozyPriOdoslani.TryAdd(diagnoza);
				} else if (item.archetype_id.EndsWith(IdInternaPoznamka)) {
					if (!(item is ELEMENT internaPoznamkaELEMENT)) {
						Logger?.Warn("Interná poznámka nie je typu ELEMENT.");
						continue;
					}

					if (!(internaPoznamkaELEMENT.value is SIMPLE_TEXT internaPoznamkaSIMPLE_TEXT)) {
						Logger?.Warn("Hodnota Interná poznámka nie je typu SIMPLE_TEXT.");
						continue;
					}

					zobrazovacieVysetrenie.InternaPoznamka = internaPoznamkaSIMPLE_TEXT.originalText;
				} else if (item.archetype_id.EndsWith(IdModalitaZobrazovaciehoVysetrenia)) {
					if (!(item is ELEMENT modalitaZobrazovaciehoVysetreniaELEMENT)) {
						Logger?.Warn("Modalita zobrazovacieho vyšetrenia nie je typu ELEMENT.");
						continue;
					}

					if (!(modalitaZobrazovaciehoVysetreniaELEMENT.value is SIMPLE_TEXT modalitaZobrazovaciehoVysetreniaSIMPLE_TEXT)) {
						Logger?.Warn("Hodnota Modalita zobrazovacieho vyšetrenia nie je typu SIMPLE_TEXT.");
						continue;
					}

					zobrazovacieVysetrenie.ModalitaZobrazovaciehoVysetrenia = modalitaZobrazovaciehoVysetreniaSIMPLE_TEXT.originalText;
				} else if (item.archetype_id.EndsWith(IdModalitaZobrazovaciehoVysetreniaCv)) {
					if (!(item is ELEMENT modalitaZobrazovaciehoVysetreniaCvELEMENT)) {
						Logger?.Warn("Modalita zobrazovacieho vyšetrenia CV nie je typu ELEMENT.");
						continue;
					}

					if (!(modalitaZobrazovaciehoVysetreniaCvELEMENT.value is CV modalitaZobrazovaciehoVysetreniaCvCV)) {
						Logger?.Warn("Modalita zobrazovacieho vyšetrenia CV nie je typu CV.");
						continue;
					}

					// int.Parse throws if codingSchemeVersion is null or not an integer, and a
					// null codingScheme throws NullReferenceException; neither is caught. The last
					// two constructor arguments are left null.
					zobrazovacieVysetrenie.ModalitaZobrazovaciehoVysetreniaCv = new JruzCodingSchemeEntry(
						modalitaZobrazovaciehoVysetreniaCvCV.codingScheme.oid,
						modalitaZobrazovaciehoVysetreniaCvCV.codeValue,
						modalitaZobrazovaciehoVysetreniaCvCV.displayName,
						int.Parse(modalitaZobrazovaciehoVysetreniaCvCV.codingSchemeVersion),
						modalitaZobrazovaciehoVysetreniaCvCV.codingSchemeName,
						null,
						null
					);
				} else if (item.archetype_id.EndsWith(IdNazovVysetrenia)) {
					if (!(item is ELEMENT nazovVysetreniaELEMENT)) {
						Logger?.Warn("Názov vyšetrenia nie je typu ELEMENT.");
						continue;
					}

					if (!(nazovVysetreniaELEMENT.value is SIMPLE_TEXT nazovVysetreniaSIMPLE_TEXT)) {
						Logger?.Warn("Hodnota Názov vyšetrenia nie je typu SIMPLE_TEXT.");
						continue;
					}

					zobrazovacieVysetrenie.NazovVysetrenia = nazovVysetreniaSIMPLE_TEXT.originalText;
				} else if (item.archetype_id.EndsWith(IdOdosielajuciLekar)) {
					if (!(item is CLUSTER odosielajuciLekarCluster) || odosielajuciLekarCluster.parts == null) {
						Logger?.Warn("Odosielajúci lekár nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
						continue;
					}

					zobrazovacieVysetrenie.OdosielajuciLekar = EhrExtractHelper.ParseZdravotnickyPracovnikCluster(odosielajuciLekarCluster);
				} else if (item.archetype_id.EndsWith(IdPopis)) {
					if (!(item is CLUSTER popisCluster) || popisCluster.parts == null) {
						Logger?.Warn("Popis nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
						continue;
					}

					zobrazovacieVysetrenie.Popis = EhrExtractHelper.ParsePopisCluster(popisCluster);
				} else if (item.archetype_id.EndsWith(IdPoziadavkaNaVysetrenie)) {
					if (!(item is ELEMENT poziadavkaNaVysetrenieELEMENT)) {
						Logger?.Warn("Požiadavka na vyšetrenie nie je typu ELEMENT.");
						continue;
					}

					// An II value with a null, empty or whitespace extension is treated like a
					// wrong type and skipped, so PoziadavkaNaVysetrenie stays unset.
					if (!(poziadavkaNaVysetrenieELEMENT.value is II poziadavkaNaVysetrenieII) || string.IsNullOrWhiteSpace(poziadavkaNaVysetrenieII?.extension)) {
						Logger?.Warn("Hodnota Požiadavka na vyšetrenie nie je typu II alebo má prázdnu extension.");
						continue;
					}

					zobrazovacieVysetrenie.PoziadavkaNaVysetrenie = new JruzExtId(poziadavkaNaVysetrenieII.root.oid, poziadavkaNaVysetrenieII.extension);
				} else if (item.archetype_id.EndsWith(IdUrgentnostVysetrenia)) {
					if (!(item is ELEMENT urgentnostVysetreniaELEMENT)) {
						Logger?.Warn("Urgentnosť vyšetrenia nie je typu ELEMENT.");
						continue;
					}

					// Unlike the modality CV branch, this one also rejects a CV whose codeValue is
					// blank before building the entry.
					if (!(urgentnostVysetreniaELEMENT.value is CV urgentnostVysetreniaCV) || string.IsNullOrWhiteSpace(urgentnostVysetreniaCV.codeValue)) {
						Logger?.Warn("Hodnota Urgentnosť vyšetrenia nie je typu CV alebo má prázdny codeValue.");
						continue;
					}

					zobrazovacieVysetrenie.UrgentnostVysetrenia = new JruzCodingSchemeEntry(
						urgentnostVysetreniaCV.codingScheme.oid,
						urgentnostVysetreniaCV.codeValue,
						urgentnostVysetreniaCV.displayName,
						int.Parse(urgentnostVysetreniaCV.codingSchemeVersion),
						urgentnostVysetreniaCV.codingSchemeName,
						null,
						null
					);
				} else if (item.archetype_id.EndsWith(IdZmenaStavuZaznamu)) {
					if (!(item is CLUSTER zmenaStavuZaznamuCluster) || zmenaStavuZaznamuCluster.parts == null) {
						Logger?.Warn("Zmena stavu záznamu nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
						continue;
					}

					zobrazovacieVysetrenie.ZmenaStavuZaznamu = EhrExtractHelper.ParseZmenaStavuZaznamuCluster(zmenaStavuZaznamuCluster);
				}
			}

			return zobrazovacieVysetrenie;
		}

		/// <summary>
		/// Reads one conclusion cluster whose parts the caller has already checked for null. Parts
		/// matching neither at0104 nor at0108 are ignored, and a repeated code overwrites the
		/// earlier value. The nested Diagnoza cluster gets no parts check here and is handed
		/// straight to EhrExtractHelper.
		/// </summary>
		private static DiagnostickyZaver ParseDiagnostickyZaverCluster(CLUSTER diagnostickyZaverCluster) {

			var diagnostickyZaver = new DiagnostickyZaver();

			foreach (var part in diagnostickyZaverCluster.parts) {
				if (part.archetype_id.EndsWith(IdDiagnostickyZaverDiagnoza)) {
					if (!(part is CLUSTER diagnozaCluster)) {
						Logger?.Warn("Diagnostický záver - Diagnóza nie je typu CLUTER.");
						continue;
					}

					diagnostickyZaver.Diagnoza = EhrExtractHelper.ParseDiagnozaCluster(diagnozaCluster);
				} else if (part.archetype_id.EndsWith(IdDiagnostickyZaverHlavnaDiagnoza)) {
					if (!(part is ELEMENT hlavnaDiagnozaELEMENT)) {
						Logger?.Warn("Diagnostický záver - Hlavná diagnóza nie je typu ELEMENT.");
						continue;
					}

					if (!(hlavnaDiagnozaELEMENT.value is BL hlavnaDiagnozaBL)) {
						Logger?.Warn("Hodnota Diagnostický záver - Hlavná diagnóza nie je typu BL.");
						continue;
					}

					// The BL node's value is copied as is, including when it is null.
					diagnostickyZaver.HlavnaDiagnoza = hlavnaDiagnozaBL.value;
				}
			}

			return diagnostickyZaver;
		}

		/// <summary>
		/// Emits one at0103.7 cluster per conclusion in collection order. Each holds an at0104
		/// Diagnoza cluster, always present, and an at0108 boolean element only when HlavnaDiagnoza
		/// is non-null. For example, two conclusions, the first with HlavnaDiagnoza true and the
		/// second with null, give two clusters with two items and one item respectively.
		/// </summary>
		private static IEnumerable<CLUSTER> CreateDiagnostickeZaveryClusters(ICollection<DiagnostickyZaver> diagnostickeZavery) {

			if (diagnostickeZavery == null || diagnostickeZavery.Count <= 0) {
				return null;
			}

			var clusters = new List<CLUSTER>();

			foreach (var diagnostickyZaver in diagnostickeZavery) {
				var itemsList = new List<ITEM>();

				// The Diagnoza cluster is added even when CreateDiagnozaItems returns null, in
				// which case EhCluster receives null items.
				var diagnozaCluster = new EhCluster(
					"Diagnóza",
					IdEntry + "/at0104",
					false,
					EhrExtractHelper.CreateDiagnozaItems(diagnostickyZaver.Diagnoza)?.ToArray(),
					true
				).GetNode();

				itemsList.Add(diagnozaCluster);

				if (diagnostickyZaver.HlavnaDiagnoza != null) {
					itemsList.Add(new EhBooleanElement(
						"Hlavná diagnóza",
						IdEntry + "/at0108",
						false,
						diagnostickyZaver.HlavnaDiagnoza,
						false
					).GetNode());
				}

				clusters.Add(new EhCluster(
					"Diagnostický záver",
					IdEntry + "/at0103.7",
					false,
					itemsList.ToArray()
				).GetNode());
			}

			return clusters.Count == 0 ? null : clusters.ToArray();
		}

		/// <summary>
		/// Emits one at0111 cluster per diagnosis in collection order, each wrapping the items
		/// EhrExtractHelper creates for it. These are the top-level clusters that
		/// ParseCompositionItems reads back into DiagnozyPriOdoslani.
		/// </summary>
		private static IEnumerable<CLUSTER> CreateDiagnozyPriOdoslaniClusters(ICollection<Diagnoza> diagnozy) {

			if (diagnozy == null || diagnozy.Count <= 0) {
				return null;
			}

			var clusters = diagnozy
				.Select(diagnoza => new EhCluster(
					"Diagnóza pri odoslaní",
					IdEntry + "/at0111",
					false,
					EhrExtractHelper.CreateDiagnozaItems(diagnoza)?.ToArray()
				).GetNode())
				.ToList();

			return clusters.Count == 0 ? null : clusters.ToArray();
		}
	}
}
