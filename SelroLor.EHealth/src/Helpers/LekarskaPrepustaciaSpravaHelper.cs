/*
 * Converts a LekarskaPrepustaciaSprava model to and from the flat ITEM nodes of an EN 13606 EHR
 * extract composition. CreateCompositionItems walks the model field by field. It wraps each value
 * in an Eh* builder whose archetype id is the fixed v6 entry path plus one of the suffix constants
 * below, and hands repeating groups to the Create*Clusters helpers. ParseCompositionItems goes the
 * other way: it sorts each incoming item by archetype-id suffix, checks node and value types, and
 * logs and skips mismatches. It hands nested clusters to the Parse*Cluster helpers or to
 * EhrExtractHelper. The two directions share only the id constants, so changing a suffix changes
 * both the path that is written and the one recognised on read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NLog;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Adl;
using SelroLor.EHealth.Xsd.EhrExtract;
using SelroLor.Utils.Extensions;
using CLUSTER = SelroLor.EHealth.Xsd.EhrExtract.CLUSTER;
using ELEMENT = SelroLor.EHealth.Xsd.EhrExtract.ELEMENT;

namespace SelroLor.EHealth.Helpers
{
	// ReSharper disable once InconsistentNaming
	internal static class LekarskaPrepustaciaSpravaHelper
	{
		/// <summary>
		/// Shared by every method in the class. Each call goes through Logger?., so a null logger
		/// would silence warnings instead of throwing.
		/// </summary>
		private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

		#region Archetype Ids

		/// <summary>
		/// Suffixes of archetype ids. The create side appends them to the path
		/// ".../Lekarska_prepustacia_sprava.v6/". The parse side only tests
		/// archetype_id.EndsWith(suffix), so the prefix of an incoming id is never compared.
		/// Top-level and nested ids share this one set. Nested suffixes such as IdAlergenLiecivo or
		/// IdOperacnyVykonPopis are only tested inside their parent cluster's parts.
		/// </summary>
		private const string IdAlergen = "at0014";
		private const string IdAlergenLiecivo = "at0015";
		private const string IdAlergenLatka = "at0018";

		private const string IdAnamneza = "at0.2";

		private const string IdDatumACasOdoslania = "at0101";
		private const string IdDatumACasPrepustenia = "at0.4";
		private const string IdDatumACasPrijatia = "at0.7";

		private const string IdDiagnostickyZaver = "at0103.17";
		private const string IdDiagnostickyZaverDiagnoza = "at0104";
		private const string IdDiagnostickyZaverHlavnaDiagnoza = "at0108";
		private const string IdDiagnostickyZaverZivotOvplyvnujucaDiagnoza = "at0008";
		private const string IdDiagnozaPriOdoslani = "at0111";

		private const string IdEpikriza = "at0.9";

		private const string IdIdentifikatorHospitalizacnehoPripadu = "at0.12";

		private const string IdImplantovanaZdravotnickaPomocka = "at0020";
		private const string IdImplantovanaZdravotnickaPomockaDruh = "at0024";
		private const string IdImplantovanaZdravotnickaPomockaPopis = "at0027";

		private const string IdInternaPoznamka = "at0.50";

		private const string IdMedikacia = "at0.71";
		private const string IdMedikaciaMedikacnyZaznam = "at0.74";
		private const string IdMedikaciaPopisMedikacie = "at0.79";

		private const string IdNazovVysetrenia = "at0.34";

		private const string IdObjektivnyNalez = "at0.13";

		private const string IdOdbornyZastupca = "at0002";
		private const string IdOdosielajuciLekar = "at0200";

		private const string IdOdporucanie = "at0.15";

		private const string IdOperacnyVykon = "at0.31";
		private const string IdOperacnyVykonPopis = "at0.42";

		private const string IdPoziadavkaNaVysetrenie = "at0999";

		private const string IdPredpokladanyDatumPorodu = "at0012";

		private const string IdTerajsieOchorenie = "at0.19";

		private const string IdUrgentnostVysetrenia = "at0.6";

		private const string IdVysledokVykonanehoVysetrenia = "at0.21";

		private const string IdZaverPriPrijati = "at0.23";

		private const string IdZmenaStavuZaznamu = "at0500";

		private const string IdPotvrdeniePrePrispevokPriNarodeni = "at0009";

		#endregion Archetype Ids

		/// <summary>
		/// Emits one node per scalar model field and hands collections to the Create*Clusters
		/// helpers. Scalar fields are added unconditionally, even when the model value is null; how
		/// a null value is rendered is up to each Eh* builder. The collection helpers return null
		/// instead of an empty sequence when there is nothing to write, and that null is what
		/// TryAddRange receives. The five arguments to each builder are a display label, the full
		/// archetype id, a flag, the value and a second flag, in that order.
		/// </summary>
		public static ITEM[] CreateCompositionItems(LekarskaPrepustaciaSprava lekarskaPrepustaciaSprava)
		{
			// The order of the Add and TryAddRange calls below becomes the order of items in the
			// returned array.
			var items = new List<ITEM>();

			// Alergény
			items.TryAddRange(CreateAlergenyClusters(lekarskaPrepustaciaSprava.Alergeny));

			// Anamnéza
			items.Add(new EhSimpleTextElement(
				"Anamnéza",
				$"CEN-EN13606-ENTRY.Zaznam_o_vysetreni-Lekarska_prepustacia_sprava.v6/{IdAnamneza}",
				false,
				lekarskaPrepustaciaSprava.Anamneza,
				false)
			.GetNode());

			// Dátum a čas odoslania
			items.Add(new EhTimeStampElement(
				"Dátum a čas odoslania",
				$"CEN-EN13606-ENTRY.Zaznam_o_vysetreni-Lekarska_prepustacia_sprava.v6/{IdDatumACasOdoslania}",
				false,
				lekarskaPrepustaciaSprava.DatumACasOdoslania,
				false)
			.GetNode());

			// Dátum a čas prepustenia
			items.Add(new EhTimeStampElement(
				"Dátum a čas prepustenia",
				$"CEN-EN13606-ENTRY.Zaznam_o_vysetreni-Lekarska_prepustacia_sprava.v6/{IdDatumACasPrepustenia}",
				false,
				lekarskaPrepustaciaSprava.DatumACasPrepustenia,
				true)
			.GetNode());

			// Dátum a čas prijatia
			items.Add(new EhTimeStampElement(
				"Dátum a čas prijatia",
				$"CEN-EN13606-ENTRY.Zaznam_o_vysetreni-Lekarska_prepustacia_sprava.v6/{IdDatumACasPrijatia}",
				false,
				lekarskaPrepustaciaSprava.DatumACasPrijatia,
				true)
			.GetNode());

			// Diagnostické závery
			items.TryAddRange(CreateDiagnostickeZaveryClusters(lekarskaPrepustaciaSprava.DiagnostickeZavery));

			// Diagnózy pri odoslaní
			items.TryAddRange(CreateDiagnozyPriOdoslaniClusters(lekarskaPrepustaciaSprava.DiagnozyPriOdoslani));

			// Epikríza
			items.Add(new EhSimpleTextElement(
				"Epikríza",
				$"CEN-EN13606-ENTRY.Zaznam_o_vysetreni-Lekarska_prepustacia_sprava.v6/{IdEpikriza}",
				false,
				lekarskaPrepustaciaSprava.Epikriza,
				false)
			.GetNode());

			// Identifikátor hospitalizačného prípadu
			items.Add(new EhSimpleTextElement(
				"Identifikátor hospitalizačného prípadu",
				$"CEN-EN13606-ENTRY.Zaznam_o_vysetreni-Lekarska_prepustacia_sprava.v6/{IdIdentifikatorHospitalizacnehoPripadu}",
				false,
				lekarskaPrepustaciaSprava.IdentifikatorHospitalizacnehoPripadu,
				false)
			.GetNode());

			// Implantované zdravotnícke pomôcky
			items.TryAddRange(CreateImplantovaneZdravotnickePomockyClusters(lekarskaPrepustaciaSprava.ImplantovaneZdravotnickePomocky));

			// Interná poznámka
			items.Add(new EhSimpleTextElement(
				"Interná poznámka",
				$"CEN-EN13606-ENTRY.Zaznam_o_vysetreni-Lekarska_prepustacia_sprava.v6/{IdInternaPoznamka}",
				false,
				lekarskaPrepustaciaSprava.InternaPoznamka,
				false)
			.GetNode());

			// Medikácie
			items.TryAddRange(CreateMedikacieClusters(lekarskaPrepustaciaSprava.Medikacie));

			// Názov vyšetrenia
			items.Add(new EhSimpleTextElement(
				"Názov vyšetrenia",
				$"CEN-EN13606-ENTRY.Zaznam_o_vysetreni-Lekarska_prepustacia_sprava.v6/{IdNazovVysetrenia}",
				false,
				lekarskaPrepustaciaSprava.NazovVysetrenia,
				false)
			.GetNode());

			// Objektívny nález
			items.Add(new EhSimpleTextElement(
				"Objektívny nález",
				$"CEN-EN13606-ENTRY.Zaznam_o_vysetreni-Lekarska_prepustacia_sprava.v6/{IdObjektivnyNalez}",
				false,
				lekarskaPrepustaciaSprava.ObjektivnyNalez,
				true)
			.GetNode());

			// Odborný zástupca
			items.Add(new EhCluster(
				"Odborný zástupca",
				$"CEN-EN13606-ENTRY.Zaznam_o_vysetreni-Lekarska_prepustacia_sprava.v6/{IdOdbornyZastupca}",
				false,
				EhrExtractHelper.CreateZdravotnickyPracovnikOdbornehoUtvaruItems(lekarskaPrepustaciaSprava.OdbornyZastupca)?.ToArray(),
				true)
			.GetNode());

			// Odosielajúci lekár
			items.Add(new EhCluster(
				"Odosielajúci lekár",
				$"CEN-EN13606-ENTRY.Zaznam_o_vysetreni-Lekarska_prepustacia_sprava.v6/{IdOdosielajuciLekar}",
				false,
				EhrExtractHelper.CreateZdravotnickyPracovnikOdbornehoUtvaruItems(lekarskaPrepustaciaSprava.OdosielajuciLekar)?.ToArray(),
				false)
			.GetNode());

			// Odporúčanie
			items.Add(new EhSimpleTextElement(
				"Odporúčanie",
				$"CEN-EN13606-ENTRY.Zaznam_o_vysetreni-Lekarska_prepustacia_sprava.v6/{IdOdporucanie}",
				false,
				lekarskaPrepustaciaSprava.Odporucanie,
				false)
			.GetNode());

			// Operačné výkony
			items.TryAddRange(CreateOperacneVykonyClusters(lekarskaPrepustaciaSprava.OperacneVykony));

			// Požiadavka na vyšetrenie
			items.Add(new EhJruzExtIdElement(
				"Požiadavka na vyšetrenie",
				$"CEN-EN13606-ENTRY.Zaznam_o_vysetreni-Lekarska_prepustacia_sprava.v6/{IdPoziadavkaNaVysetrenie}",
				false,
				lekarskaPrepustaciaSprava.PoziadavkaNaVysetrenie,
				false)
			.GetNode());

			// Predpokladaný dátum pôrodu
			items.Add(new EhDateElement(
				"Predpokladaný dátum pôrodu",
				$"CEN-EN13606-ENTRY.Zaznam_o_vysetreni-Lekarska_prepustacia_sprava.v6/{IdPredpokladanyDatumPorodu}",
				false,
				lekarskaPrepustaciaSprava.PredpokladanyDatumPorodu,
				false)
			.GetNode());

			// Terajšie ochorenie
			items.Add(new EhSimpleTextElement(
				"Terajšie ochorenie",
				$"CEN-EN13606-ENTRY.Zaznam_o_vysetreni-Lekarska_prepustacia_sprava.v6/{IdTerajsieOchorenie}",
				false,
				lekarskaPrepustaciaSprava.TerajsieOchorenie,
				false)
			.GetNode());

			// Urgentnosť vyšetrenia
			items.Add(new EhJruzCodingSchemeEntryElement(
				"Urgentnosť vyšetrenia",
				$"CEN-EN13606-ENTRY.Zaznam_o_vysetreni-Lekarska_prepustacia_sprava.v6/{IdUrgentnostVysetrenia}",
				false,
				lekarskaPrepustaciaSprava.UrgentnostVysetrenia,
				true)
			.GetNode());

			// Výsledok vykonaného vyšetrenia
			items.Add(new EhCluster(
				"Výsledok vykonaného vyšetrenia",
				$"CEN-EN13606-ENTRY.Zaznam_o_vysetreni-Lekarska_prepustacia_sprava.v6/{IdVysledokVykonanehoVysetrenia}",
				false,
				EhrExtractHelper.CreatePopisItem(lekarskaPrepustaciaSprava.VysledokVykonanehoVysetrenia),
				true)
			.GetNode());

			// Záver pri prijatí
			items.Add(new EhSimpleTextElement(
				"Záver pri prijatí",
				$"CEN-EN13606-ENTRY.Zaznam_o_vysetreni-Lekarska_prepustacia_sprava.v6/{IdZaverPriPrijati}",
				false,
				lekarskaPrepustaciaSprava.ZaverPriPrijati,
				false)
			.GetNode());

			// Potvrdenie pre príspevok pri narodení
			items.Add(new EhCluster(
				"Príloha",
				$"CEN-EN13606-ENTRY.Zaznam_o_vysetreni-Lekarska_prepustacia_sprava.v6/{IdPotvrdeniePrePrispevokPriNarodeni}",
				false,
				EhrExtractHelper.CreatePotvrdeniePrePrispevokPriNarodeniItems(lekarskaPrepustaciaSprava.PotvrdeniePrePrispevokPriNarodeni)?.ToArray(),
				false)
			.GetNode());

			// ParseCompositionItems does not depend on this order, because it matches each item by
			// archetype-id suffix.
			return items.ToArray();
		}

		/// <summary>
		/// Rebuilds the model from items given in any order. Each item is tested against the suffix
		/// branches from top to bottom, only the first matching branch runs, and items matching
		/// none are ignored without a warning. Scalar fields keep the value of the last accepted
		/// item if several match, while list fields collect every accepted item. A null items
		/// sequence, or an item whose archetype_id is null, throws a NullReferenceException.
		/// Exceptions from DateTime.Parse and int.Parse are not caught and end the whole parse.
		/// </summary>
		public static LekarskaPrepustaciaSprava ParseCompositionItems(IEnumerable<ITEM> items)
		{
			var lekarskaPrepustaciaSprava = new LekarskaPrepustaciaSprava();

			foreach (var item in items)
			{
				if (item.archetype_id.EndsWith(IdAlergen))
				{
					// The list is created before the type check. Once any allergen item appears,
					// Alergeny is non-null even if that item is rejected; with no allergen items
					// at all it stays null. The other list fields below follow the same rule.
					if (lekarskaPrepustaciaSprava.Alergeny == null)
					{
						lekarskaPrepustaciaSprava.Alergeny = new List<Alergen>();
					}

					if (!(item is CLUSTER alergenCluster) || alergenCluster.parts == null)
					{
						Logger?.Warn("Alergén nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
						continue;
					}

					// One allergen cluster can yield several Alergen entries, which is why this
					// branch uses TryAddRange while the other list branches use TryAdd.
					lekarskaPrepustaciaSprava.Alergeny.TryAddRange(ParseAlergenyCluster(alergenCluster));
				}	
				else if (item.archetype_id.EndsWith(IdAnamneza))
				{
					// Scalar text fields share one pattern. The item must be an ELEMENT whose
					// value is SIMPLE_TEXT, or it is logged and skipped. Skipping leaves the field
					// as it was: null, or the text of an earlier matching item.
					if (!(item is ELEMENT anamnezaElement))
					{
						Logger?.Warn("Anamnéza nie je typu ELEMENT.");
						continue;
					}

					if (!(anamnezaElement.value is SIMPLE_TEXT anamneza))
					{
						Logger?.Warn("Hodnota Anamnéza nie je typu SIMPLE_TEXT.");
						continue;
					}

					// Only originalText is kept; other members of the SIMPLE_TEXT value are not
					// carried into the model.
					lekarskaPrepustaciaSprava.Anamneza = anamneza.originalText;
				}
				else if (item.archetype_id.EndsWith(IdDatumACasOdoslania))
				{
					// Timestamp items must be an ELEMENT whose value is TS. Only the TS.time
					// string is used.
					if (!(item is ELEMENT datumACasOdoslaniaElement))
					{
						Logger?.Warn("Dátum a čas odoslania nie je typu ELEMENT.");
						continue;
					}

					if (!(datumACasOdoslaniaElement.value is TS datumACasOdoslania))
					{
						Logger?.Warn("Hodnota Dátum a čas odoslania nie je typu TS.");
						continue;
					}

					// DateTime.Parse interprets the text with the current culture. Text carrying a
					// UTC designator or an offset is converted to local time. A null or malformed
					// time throws instead of being logged.
					lekarskaPrepustaciaSprava.DatumACasOdoslania = DateTime.Parse(datumACasOdoslania.time);
				}
				else if (item.archetype_id.EndsWith(IdDatumACasPrepustenia))
				{
					if (!(item is ELEMENT datumACasPrepusteniaElement))
					{
						Logger?.Warn("Dátum a čas prepustenia nie je typu ELEMENT.");
						continue;
					}

					if (!(datumACasPrepusteniaElement.value is TS datumACasPrepustenia))
					{
						Logger?.Warn("Hodnota Dátum a čas prepustenia nie je typu TS.");
						continue;
					}

					// Parsed with the same DateTime.Parse rules as the sending timestamp above.
					lekarskaPrepustaciaSprava.DatumACasPrepustenia = DateTime.Parse(datumACasPrepustenia.time);
				}
				else if (item.archetype_id.EndsWith(IdDatumACasPrijatia))
				{
					if (!(item is ELEMENT datumACasPrijatiaElement))
					{
						Logger?.Warn("Dátum a čas prijatia nie je typu ELEMENT.");
						continue;
					}

					if (!(datumACasPrijatiaElement.value is TS datumACasPrijatia))
					{
						Logger?.Warn("Hodnota Dátum a čas prijatia nie je typu TS.");
						continue;
					}

					// Parsed with the same DateTime.Parse rules as the sending timestamp above.
					lekarskaPrepustaciaSprava.DatumACasPrijatia = DateTime.Parse(datumACasPrijatia.time);
				}
				else if (item.archetype_id.EndsWith(IdDiagnostickyZaver))
				{
					if (lekarskaPrepustaciaSprava.DiagnostickeZavery == null)
					{
						lekarskaPrepustaciaSprava.DiagnostickeZavery = new List<DiagnostickyZaver>();
					}

					// The check reads parts only after the pattern has bound the cluster, so a
					// non-CLUSTER item never reaches the parts access. Each accepted cluster
					// becomes exactly one DiagnostickyZaver.
					if (!(item is CLUSTER diagnostickyZaverCluster) || diagnostickyZaverCluster.parts == null)
					{
						Logger?.Warn("Diagnostický záver nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
						continue;
					}

					lekarskaPrepustaciaSprava.DiagnostickeZavery.TryAdd(ParseDiagnostickyZaverCluster(diagnostickyZaverCluster));
				}
				else if (item.archetype_id.EndsWith(IdDiagnozaPriOdoslani))
				{
					if (lekarskaPrepustaciaSprava.DiagnozyPriOdoslani == null)
					{
						lekarskaPrepustaciaSprava.DiagnozyPriOdoslani = new List<Diagnoza>();
					}

					if (!(item is CLUSTER diagnozaPriOdoslaniCluster) || diagnozaPriOdoslaniCluster.parts == null)
					{
						Logger?.Warn("Diagnóza pri odoslani nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
						continue;
					}

					// The cluster's contents are read entirely by
					// EhrExtractHelper.ParseDiagnozaCluster. Here it is only checked to be a
					// CLUSTER with non-null parts.
					lekarskaPrepustaciaSprava.DiagnozyPriOdoslani.TryAdd(EhrExtractHelper.ParseDiagnozaCluster(diagnozaPriOdoslaniCluster));
				}
				else if (item.archetype_id.EndsWith(IdEpikriza))
				{
					if (!(item is ELEMENT epikrizaElement))
					{
						Logger?.Warn("Epikríza nie je typu ELEMENT.");
						continue;
					}

					if (!(epikrizaElement.value is SIMPLE_TEXT epikriza))
					{
						Logger?.Warn("Hodnota Epikríza nie je typu SIMPLE_TEXT.");
						continue;
					}

					lekarskaPrepustaciaSprava.Epikriza = epikriza.originalText;
				}
				else if (item.archetype_id.EndsWith(IdIdentifikatorHospitalizacnehoPripadu))
				{
					if (!(item is ELEMENT identifikatorHospitalizacnehoPripaduElement))
					{
						Logger?.Warn("Identifikátor hospitalizačného prípadu nie je typu ELEMENT.");
						continue;
					}

					if (!(identifikatorHospitalizacnehoPripaduElement.value is SIMPLE_TEXT identifikatorHospitalizacnehoPripadu))
					{
						Logger?.Warn("Identifikátor hospitalizačného prípadu nie je typu SIMPLE_TEXT.");
						continue;
					}

					lekarskaPrepustaciaSprava.IdentifikatorHospitalizacnehoPripadu = identifikatorHospitalizacnehoPripadu.originalText;
				}
				else if (item.archetype_id.EndsWith(IdImplantovanaZdravotnickaPomocka))
				{
					if (lekarskaPrepustaciaSprava.ImplantovaneZdravotnickePomocky == null)
					{
						lekarskaPrepustaciaSprava.ImplantovaneZdravotnickePomocky = new List<ImplantovanaZdravotnickaPomocka>();
					}

					if (!(item is CLUSTER implantovanaZdravotnickaPomockaCluster) || implantovanaZdravotnickaPomockaCluster.parts == null)
					{
						Logger?.Warn("Diagnóza pri odoslani nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
						continue;
					}

					// Each accepted cluster adds one device, which may carry Druh, Popis, both or
					// neither, depending on which parts were valid.
					lekarskaPrepustaciaSprava.ImplantovaneZdravotnickePomocky.TryAdd(ParseImplantovanaZdravotnickaPomockaCluster(implantovanaZdravotnickaPomockaCluster));
				}
				else if (item.archetype_id.EndsWith(IdInternaPoznamka))
				{
					if (!(item is ELEMENT internaPoznamkaElement))
					{
						Logger?.Warn("Interná poznámka nie je typu ELEMENT.");
						continue;
					}

					if (!(internaPoznamkaElement.value is SIMPLE_TEXT internaPoznamka))
					{
						Logger?.Warn("Hodnota Interná poznámka nie je typu SIMPLE_TEXT.");
						continue;
					}

					lekarskaPrepustaciaSprava.InternaPoznamka = internaPoznamka.originalText;
				}
				else if (item.archetype_id.EndsWith(IdMedikacia))
				{
					if (lekarskaPrepustaciaSprava.Medikacie == null)
					{
						lekarskaPrepustaciaSprava.Medikacie = new List<Medikacia>();
					}

					if (!(item is CLUSTER medikaciaCluster) || medikaciaCluster.parts == null)
					{
						Logger?.Warn("Medikácia nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
						continue;
					}

					// Each accepted cluster adds one Medikacia. Its MedikacnyZaznam or Popis stays
					// null when the matching part is missing or mistyped.
					lekarskaPrepustaciaSprava.Medikacie.TryAdd(ParseMedikaciaCluster(medikaciaCluster));
				}
				else if (item.archetype_id.EndsWith(IdNazovVysetrenia))
				{
					if (!(item is ELEMENT nazovVysetreniaElement))
					{
						Logger?.Warn("Názov vyšetrenia nie je typu ELEMENT.");
						continue;
					}

					if (!(nazovVysetreniaElement.value is SIMPLE_TEXT nazovVysetrenia))
					{
						Logger?.Warn("Hodnota Názov vyšetrenia nie je typu SIMPLE_TEXT.");
						continue;
					}

					lekarskaPrepustaciaSprava.NazovVysetrenia = nazovVysetrenia.originalText;
				}
				else if (item.archetype_id.EndsWith(IdObjektivnyNalez))
				{
					if (!(item is ELEMENT objektivnyNalezElement))
					{
						Logger?.Warn("Objektívny nález nie je typu ELEMENT.");
						continue;
					}

					if (!(objektivnyNalezElement.value is SIMPLE_TEXT objektivnyNalez))
					{
						Logger?.Warn("Hodnota Objektívny nález nie je typu SIMPLE_TEXT.");
						continue;
					}

					lekarskaPrepustaciaSprava.ObjektivnyNalez = objektivnyNalez.originalText;
				}
				else if (item.archetype_id.EndsWith(IdOdbornyZastupca))
				{
					// Both clinician fields use the same parser and differ only in their suffix;
					// the cluster's parts are read by EhrExtractHelper.
					if (!(item is CLUSTER odbornyZastupcaCluster) || odbornyZastupcaCluster.parts == null)
					{
						Logger?.Warn("Odborný zástupca nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
						continue;
					}

					lekarskaPrepustaciaSprava.OdbornyZastupca = EhrExtractHelper.ParseZdravotnickyPracovnikCluster(odbornyZastupcaCluster);
				}
				else if (item.archetype_id.EndsWith(IdOdosielajuciLekar))
				{
					if (!(item is CLUSTER odosielajuciLekarCluster) || odosielajuciLekarCluster.parts == null)
					{
						Logger?.Warn("Odosielajúci lekár nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
						continue;
					}

					lekarskaPrepustaciaSprava.OdosielajuciLekar = EhrExtractHelper.ParseZdravotnickyPracovnikCluster(odosielajuciLekarCluster);
				}
				else if (item.archetype_id.EndsWith(IdOdporucanie))
				{
					if (!(item is ELEMENT odporucanieElement))
					{
						Logger?.Warn("Odporúčanie nie je typu ELEMENT.");
						continue;
					}

					if (!(odporucanieElement.value is SIMPLE_TEXT odporucanie))
					{
						Logger?.Warn("Hodnota Odporúčanie nie je typu SIMPLE_TEXT.");
						continue;
					}

					lekarskaPrepustaciaSprava.Odporucanie = odporucanie.originalText;
				}
				else if (item.archetype_id.EndsWith(IdOperacnyVykon))
				{
					if (lekarskaPrepustaciaSprava.OperacneVykony == null)
					{
						// Each operation cluster adds one string to this list. The string is null
						// when the cluster has no valid Popis part.
						lekarskaPrepustaciaSprava.OperacneVykony = new List<string>();
					}
						
					if (!(item is CLUSTER operacneVykonyCluster) || operacneVykonyCluster.parts == null)
					{
						Logger?.Warn("Odporúčanie na vyšetrenie - Extrakt nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
						continue;
					}

					lekarskaPrepustaciaSprava.OperacneVykony.TryAdd(ParseOperacneVykonyCluster(operacneVykonyCluster));
				}
				else if (item.archetype_id.EndsWith(IdPoziadavkaNaVysetrenie))
				{
					if (!(item is ELEMENT poziadavkaNaVysetrenieElement))
					{
						Logger?.Warn("Požiadavka na vyšetrenie nie je typu ELEMENT.");
						continue;
					}

					// The extension must be non-blank. root is then read directly, so an II value
					// without root throws here instead of being logged.
					if (!(poziadavkaNaVysetrenieElement.value is II poziadavkaNaVysetrenie) || string.IsNullOrWhiteSpace(poziadavkaNaVysetrenie?.extension))
					{
						Logger?.Warn("Hodnota Požiadavka na vyšetrenie nie je typu II alebo má prázdnu extension.");
						continue;
					}

					// The model keeps only the root OID and the extension of the II value.
					lekarskaPrepustaciaSprava.PoziadavkaNaVysetrenie = new JruzExtId(poziadavkaNaVysetrenie.root.oid, poziadavkaNaVysetrenie.extension);
				}
				else if (item.archetype_id.EndsWith(IdPredpokladanyDatumPorodu))
				{
					if (!(item is ELEMENT predpokladanyDatumPorodElement))
					{
						Logger?.Warn("Predpokladaný dátum pôrodu nie je typu ELEMENT.");
						continue;
					}

					if (!(predpokladanyDatumPorodElement.value is DATE predpokladanyDatumPorod))
					{
						Logger?.Warn("Hodnota Predpokladaný dátum pôrodu nie je typu DATE.");
						continue;
					}

					// The DATE value's date member is copied as it is, with no parsing, unlike the
					// TS timestamps above.
					lekarskaPrepustaciaSprava.PredpokladanyDatumPorodu = predpokladanyDatumPorod.date;
				}
				else if (item.archetype_id.EndsWith(IdTerajsieOchorenie))
				{
					if (!(item is ELEMENT terajsieOchorenieElement))
					{
						Logger?.Warn("Terajšie ochorenie nie je typu ELEMENT.");
						continue;
					}

					if (!(terajsieOchorenieElement.value is SIMPLE_TEXT terajsieOchorenie))
					{
						Logger?.Warn("Hodnota Terajšie ochorenie nie je typu SIMPLE_TEXT.");
						continue;
					}

					lekarskaPrepustaciaSprava.TerajsieOchorenie = terajsieOchorenie.originalText;
				}
				else if (item.archetype_id.EndsWith(IdUrgentnostVysetrenia))
				{
					if (!(item is ELEMENT urgentnostVysetreniaElement))
					{
						Logger?.Warn("Urgentnosť vyšetrenia nie je typu ELEMENT.");
						continue;
					}

					// A CV value with a blank codeValue is rejected and logged. A present code is
					// then taken as trusted in the next step.
					if (!(urgentnostVysetreniaElement.value is CV urgentnostVysetrenia) || string.IsNullOrWhiteSpace(urgentnostVysetrenia.codeValue))
					{
						Logger?.Warn("Hodnota Urgentnosť vyšetrenia nie je typu CV alebo má prázdny codeValue.");
						continue;
					}

					// codingScheme must be non-null. codingSchemeVersion must be integer text,
					// because int.Parse throws on null or non-numeric input and nothing here
					// catches it.
					lekarskaPrepustaciaSprava.UrgentnostVysetrenia = new JruzCodingSchemeEntry(
						urgentnostVysetrenia.codingScheme.oid,
						urgentnostVysetrenia.codeValue,
						urgentnostVysetrenia.displayName,
						int.Parse(urgentnostVysetrenia.codingSchemeVersion),
						urgentnostVysetrenia.codingSchemeName);
				}
				else if (item.archetype_id.EndsWith(IdVysledokVykonanehoVysetrenia))
				{
					if (!(item is CLUSTER vysledokVykonanehoVysetreniaCluster) || vysledokVykonanehoVysetreniaCluster.parts == null)
					{
						Logger?.Warn("Výsledok vykonaného vyšetrenia nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
						continue;
					}

					// The cluster is interpreted by EhrExtractHelper.ParsePopisCluster, which
					// pairs with CreatePopisItem on the create side.
					lekarskaPrepustaciaSprava.VysledokVykonanehoVysetrenia = EhrExtractHelper.ParsePopisCluster(vysledokVykonanehoVysetreniaCluster);
				}
				else if (item.archetype_id.EndsWith(IdZaverPriPrijati))
				{
					if (!(item is ELEMENT zaverPriPrijatiElement))
					{
						Logger?.Warn("Záver pri prijatí nie je typu ELEMENT.");
						continue;
					}

					if (!(zaverPriPrijatiElement.value is SIMPLE_TEXT zaverPriPrijati))
					{
						Logger?.Warn("Hodnota Záver pri prijatí nie je typu SIMPLE_TEXT.");
						continue;
					}

					lekarskaPrepustaciaSprava.ZaverPriPrijati = zaverPriPrijati.originalText;
				}
				else if (item.archetype_id.EndsWith(IdZmenaStavuZaznamu))
				{
					if (!(item is CLUSTER zmenaStavuZaznamuCluster) || zmenaStavuZaznamuCluster.parts == null)
					{
						Logger?.Warn("Zmena stavu záznamu nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
						continue;
					}

					lekarskaPrepustaciaSprava.ZmenaStavuZaznamu = EhrExtractHelper.ParseZmenaStavuZaznamuCluster(zmenaStavuZaznamuCluster);
				}
				else if (item.archetype_id.EndsWith(IdPotvrdeniePrePrispevokPriNarodeni))
				{
					if (!(item is CLUSTER potvrdeniePrePrispevokPriNarodeniCluster) || potvrdeniePrePrispevokPriNarodeniCluster.parts == null)
					{
						Logger?.Warn("Potvrdenie pre príspevok pri narodení nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
						continue;
					}

					lekarskaPrepustaciaSprava.PotvrdeniePrePrispevokPriNarodeni = EhrExtractHelper.ParsePotvrdeniePrePrispevokPriNarodeniCluster(potvrdeniePrePrispevokPriNarodeniCluster);
				}
			}

			// Returned even when no item matched. In that case every field keeps the default from
			// the parameterless constructor.
			return lekarskaPrepustaciaSprava;
		}

		/// <summary>
		/// Scans every part of one operation cluster and keeps the originalText of the last Popis
		/// part that is an ELEMENT with a SIMPLE_TEXT value. Parts with other suffixes are ignored.
		/// It returns null when no part qualifies, so an empty or mistyped cluster still adds a
		/// null entry to OperacneVykony. The cluster's parts must be non-null; the caller checks
		/// this before calling.
		/// </summary>
		private static string ParseOperacneVykonyCluster(CLUSTER operacnyVykonCluster)
		{
			string operacnyVykonPopis = null;

			foreach (var part in operacnyVykonCluster.parts)
			{
				if (part.archetype_id.EndsWith(IdOperacnyVykonPopis))
				{

					if (!(part is ELEMENT operacnyVykonPopisElement))
					{
						Logger?.Warn("Operačný výkon - Popis nie je typu ELEMENT.");
						continue;
					}

					if (!(operacnyVykonPopisElement.value is SIMPLE_TEXT operacnyVyknoPopis))
					{
						Logger?.Warn("Hodnota Operačný výkon - Popis nie je typu SIMPLE_TEXT.");
						continue;
					}

					operacnyVykonPopis = operacnyVyknoPopis.originalText;
				}
			}

			return operacnyVykonPopis;
		}


		#region Alergeny

		/// <summary>
		/// Returns a collection because CreateAlergenyClusters writes one child per cluster, while
		/// the parse side accepts any number of children. Every part is cast straight to ELEMENT,
		/// so a non-ELEMENT part throws InvalidCastException instead of being logged. Parts without
		/// a CV value or with a blank codeValue are skipped without a warning, as are CV parts
		/// whose suffix matches neither Liecivo nor Latka. Example: parts [Liecivo with code "A",
		/// Latka with code "", another suffix with code "B"] yield one Alergen of type Liecivo.
		/// </summary>
		internal static IEnumerable<Alergen> ParseAlergenyCluster(CLUSTER alergenyCluster)
		{
			ICollection<Alergen> alergeny = new List<Alergen>();

			var alergenClusterParts = alergenyCluster.parts;

			foreach (var alergenClusterPart in alergenClusterParts)
			{
				var alergenElement = (ELEMENT)alergenClusterPart;

				if (!(alergenElement.value is CV cv) || string.IsNullOrWhiteSpace(cv.codeValue))
				{
					continue;
				}

				// The entry is built before the suffix is checked, so a non-integer
				// codingSchemeVersion throws even on a part that the suffix test would then drop.
				var alergen = new JruzCodingSchemeEntry(cv.codingScheme.oid, cv.codeValue, cv.displayName, int.Parse(cv.codingSchemeVersion), cv.codingSchemeName);

				if (alergenElement.archetype_id.EndsWith(IdAlergenLiecivo))
				{
					alergeny.Add(new Alergen { Identifikator = alergen, Typ = AlergenTyp.Liecivo });
				}
				else if (alergenElement.archetype_id.EndsWith(IdAlergenLatka))
				{
					alergeny.Add(new Alergen { Identifikator = alergen, Typ = AlergenTyp.Latka });
				}
			}

			return alergeny;
		}

		/// <summary>
		/// Emits one "Alergén" cluster per allergen, each with a single coded child. Typ decides
		/// the child's label and suffix, and ParseAlergenyCluster reads Typ back from that suffix.
		/// It returns null, not an empty array, for null or empty input and also when every
		/// allergen was skipped.
		/// </summary>
		private static IEnumerable<CLUSTER> CreateAlergenyClusters(ICollection<Alergen> alergeny)
		{
			if (alergeny == null || alergeny.Count <= 0)
			{
				return null;
			}

			var clusterList = new List<CLUSTER>();

			foreach (var alergen in alergeny)
			{
				switch (alergen.Typ)
				{
					case AlergenTyp.Latka:
						// A Latka allergen is written under the IdAlergenLatka suffix, which
						// ParseAlergenyCluster maps back to AlergenTyp.Latka.
						clusterList.Add(new EhCluster(
							"Alergén",
							$"CEN-EN13606-ENTRY.Zaznam_o_vysetreni-Lekarska_prepustacia_sprava.v6/{IdAlergen}",
							false,
							new EhJruzCodingSchemeEntryElement(
								"Látka",
								$"CEN-EN13606-ENTRY.Zaznam_o_vysetreni-Lekarska_prepustacia_sprava.v6/{IdAlergenLatka}",
								false,
								alergen.Identifikator,
								false)
							.GetNode(),
							true)
						.GetNode());
						break;
					case AlergenTyp.Liecivo:
						// A Liecivo allergen is written under the IdAlergenLiecivo suffix, which
						// ParseAlergenyCluster maps back to AlergenTyp.Liecivo.
						clusterList.Add(new EhCluster(
							"Alergén",
							$"CEN-EN13606-ENTRY.Zaznam_o_vysetreni-Lekarska_prepustacia_sprava.v6/{IdAlergen}",
							false,
							new EhJruzCodingSchemeEntryElement(
								"Liečivo",
								$"CEN-EN13606-ENTRY.Zaznam_o_vysetreni-Lekarska_prepustacia_sprava.v6/{IdAlergenLiecivo}",
								false,
								alergen.Identifikator,
								false)
							.GetNode(),
							true)
						.GetNode());
						break;
					// Any Typ other than Latka or Liecivo is logged and left out, so the output
					// can hold fewer clusters than there are input allergens.
					default:
						Logger?.Warn("CreateAlergenyClusters: Alergén nemá vyplnený typ (látka / liečivo), preskakuje sa.");
						break;
				}
			}

			// Converting to null here lets input made only of untyped allergens produce the same
			// result as empty input.
			return clusterList.Count == 0 ? null : clusterList.ToArray();
		}
		#endregion Alergeny

		#region  DiagnostickyZaver

		/// <summary>
		/// Builds one DiagnostickyZaver from its parts. A missing or mistyped part leaves the
		/// matching property at its default. Each mistype logs a warning and the loop continues. A
		/// repeated part overwrites the earlier value. parts must be non-null;
		/// ParseCompositionItems checks this before calling.
		/// </summary>
		internal static DiagnostickyZaver ParseDiagnostickyZaverCluster(CLUSTER diagnostickyZaverCluster)
		{
			var diagnostickyZaver = new DiagnostickyZaver();

			foreach (var diagnostickyZaverClusterPart in diagnostickyZaverCluster.parts)
			{
				if (diagnostickyZaverClusterPart.archetype_id.EndsWith(IdDiagnostickyZaverDiagnoza))
				{
					if (!(diagnostickyZaverClusterPart is CLUSTER diagnoza))
					{
						Logger?.Warn("Diagnostický záver - Diagnóza nie je typu CLUTER.");
					}
					else
					{
						// The nested diagnosis cluster is interpreted by
						// EhrExtractHelper.ParseDiagnozaCluster, the same parser used for
						// top-level diagnoses at sending.
						diagnostickyZaver.Diagnoza = EhrExtractHelper.ParseDiagnozaCluster(diagnoza);
					}
				}
				else if (diagnostickyZaverClusterPart.archetype_id.EndsWith(IdDiagnostickyZaverHlavnaDiagnoza))
				{
					if (!(diagnostickyZaverClusterPart is ELEMENT hlavnaDiagnozaElement))
					{
						Logger?.Warn("Diagnostický záver - Hlavná diagnóza nie je typu ELEMENT.");
					}
					else
					{
						if (!(hlavnaDiagnozaElement.value is BL hlavnaDiagnoza))
						{
							Logger?.Warn("Hodnota Diagnostický záver - Hlavná diagnóza nie je typu BL.");
						}
						else
						{
							// Only the BL value's value member is copied into the model.
							diagnostickyZaver.HlavnaDiagnoza = hlavnaDiagnoza.value;
						}
					}
				}
				else if (diagnostickyZaverClusterPart.archetype_id.EndsWith(IdDiagnostickyZaverZivotOvplyvnujucaDiagnoza))
				{
					if (!(diagnostickyZaverClusterPart is ELEMENT zivotOvplyvnujucaDiagnozaElement))
					{
						Logger?.Warn("Diagnostický záver - Život ovplyvňujúca diagnóza nie je typu ELEMENT.");
					}
					else
					{
						if (!(zivotOvplyvnujucaDiagnozaElement.value is BL zivotOvplyvnujucaDiagnoza))
						{
							Logger?.Warn("Hodnota Diagnostický záver - Život ovplyvňujúca diagnóza nie je typu BL.");
						}
						else
						{
							diagnostickyZaver.ZivotOvplyvnujucaDiagnoza = zivotOvplyvnujucaDiagnoza.value;
						}
					}
				}
			}

			return diagnostickyZaver;
		}

		/// <summary>
		/// For each conclusion, writes a "Diagnóza" sub-cluster unconditionally, even when Diagnoza
		/// is null; its items then come from CreateDiagnozaItems(null)?.ToArray(). After it come
		/// the two boolean flags, each only when non-null. ParseDiagnostickyZaverCluster reads the
		/// three children back by suffix, so their order here does not matter on read.
		/// </summary>
		private static IEnumerable<CLUSTER> CreateDiagnostickeZaveryClusters(ICollection<DiagnostickyZaver> diagnostickeZavery)
		{
			if (diagnostickeZavery == null || diagnostickeZavery.Count <= 0)
			{
				return null;
			}

			var clusterList = new List<CLUSTER>();

			foreach (var diagnostickyZaver in diagnostickeZavery)
			{
				var diagnoza = new EhCluster(
					"Diagnóza",
					$"CEN-EN13606-ENTRY.Zaznam_o_vysetreni-Lekarska_prepustacia_sprava.v6/{IdDiagnostickyZaverDiagnoza}",
					false,
					EhrExtractHelper.CreateDiagnozaItems(diagnostickyZaver.Diagnoza)?.ToArray(),
					true)
				.GetNode();

				// The diagnosis sub-cluster is always the first child of the conclusion cluster.
				var items = new List<ITEM> { diagnoza };

				// A flag is written only when it holds a value. A conclusion without flags
				// therefore produces a cluster with just the diagnosis child.
				if (diagnostickyZaver.HlavnaDiagnoza != null)
				{
					items.Add(new EhBooleanElement(
						"Hlavná diagnóza",
						$"CEN-EN13606-ENTRY.Zaznam_o_vysetreni-Lekarska_prepustacia_sprava.v6/{IdDiagnostickyZaverHlavnaDiagnoza}",
						false,
						diagnostickyZaver.HlavnaDiagnoza,
						false)
					.GetNode());
				}

				if (diagnostickyZaver.ZivotOvplyvnujucaDiagnoza != null)
				{
					items.Add(new EhBooleanElement(
						"Život ovplyvňujúca diagnóza",
						$"CEN-EN13606-ENTRY.Zaznam_o_vysetreni-Lekarska_prepustacia_sprava.v6/{IdDiagnostickyZaverZivotOvplyvnujucaDiagnoza}",
						false,
						diagnostickyZaver.ZivotOvplyvnujucaDiagnoza,
						false)
					.GetNode());
				}

				clusterList.Add(new EhCluster(
					"Diagnostický záver",
					$"CEN-EN13606-ENTRY.Zaznam_o_vysetreni-Lekarska_prepustacia_sprava.v6/{IdDiagnostickyZaver}",
					false,
					items.ToArray(),
					false)
				.GetNode());
			}

			return clusterList.Count == 0 ? null : clusterList.ToArray();
		}

		/// <summary>
		/// Writes one "Diagnóza pri odoslaní" cluster per diagnosis, with content from
		/// EhrExtractHelper.CreateDiagnozaItems. On read, each such cluster goes to
		/// EhrExtractHelper.ParseDiagnozaCluster. Null or empty input returns null.
		/// </summary>
		private static IEnumerable<CLUSTER> CreateDiagnozyPriOdoslaniClusters(ICollection<Diagnoza> diagnozy)
		{
			if (diagnozy == null || diagnozy.Count <= 0)
			{
				return null;
			}

			// The guard above rules out an empty collection, so Select produces exactly one
			// cluster per input diagnosis, in input order.
			var clusterList = diagnozy.Select(diagnoza => new EhCluster(
				"Diagnóza pri odoslaní",
				$"CEN-EN13606-ENTRY.Zaznam_o_vysetreni-Lekarska_prepustacia_sprava.v6/{IdDiagnozaPriOdoslani}",
				false,
				EhrExtractHelper.CreateDiagnozaItems(diagnoza)?.ToArray(),
				false)
			.GetNode()).ToList();

			return clusterList.Count == 0 ? null : clusterList.ToArray();
		}

		#endregion  DiagnostickyZaver

		#region ImplantovaneZdravotnickePomocky

		/// <summary>
		/// Reads the coded Druh and the text Popis from one device cluster. Both may be set on
		/// read, and for each field the last valid part wins. Mismatched parts are logged and
		/// skipped. A Druh CV with a blank codeValue is rejected. A non-integer codingSchemeVersion
		/// throws, as in the other coded fields.
		/// </summary>
		internal static ImplantovanaZdravotnickaPomocka ParseImplantovanaZdravotnickaPomockaCluster(CLUSTER implantovanaZdravotnickaPomockaCluster)
		{
			var implantovanaZdravotnickaPomocka = new ImplantovanaZdravotnickaPomocka();

			foreach (var implantovanaZdravotnickaPomockaClusterPart in implantovanaZdravotnickaPomockaCluster.parts)
			{
				if (implantovanaZdravotnickaPomockaClusterPart.archetype_id.EndsWith(IdImplantovanaZdravotnickaPomockaDruh))
				{
					if (!(implantovanaZdravotnickaPomockaClusterPart is ELEMENT druhElement))
					{
						Logger?.Warn("Implantovaná zdravotnícka pomôcka - Druh nie je typu ELEMENT.");
					}
					else
					{
						if (!(druhElement.value is CV druh) || string.IsNullOrWhiteSpace(druh.codeValue))
						{
							Logger?.Warn("Hodnota Implantovaná zdravotnícka pomôcka - Druh diagnózy nie je typu CV.");
						}
						else
						{
							implantovanaZdravotnickaPomocka.Druh = new JruzCodingSchemeEntry(druh.codingScheme.oid, druh.codeValue, druh.displayName, int.Parse(druh.codingSchemeVersion), druh.codingSchemeName);
						}
					}
				}
				else if (implantovanaZdravotnickaPomockaClusterPart.archetype_id.EndsWith(IdImplantovanaZdravotnickaPomockaPopis))
				{
					if (!(implantovanaZdravotnickaPomockaClusterPart is ELEMENT popisElement))
					{
						Logger?.Warn("Implantovaná zdravotnícka pomôcka - Popis nie je typu ELEMENT.");
					}
					else
					{
						if (!(popisElement.value is SIMPLE_TEXT popis))
						{
							Logger?.Warn("Hodnota Implantovaná zdravotnícka pomôcka - Popis nie je typu SIMPLTE_TEXT.");
						}
						else
						{
							implantovanaZdravotnickaPomocka.Popis = popis.originalText;
						}
					}
				}
			}

			return implantovanaZdravotnickaPomocka;
		}

		/// <summary>
		/// Each device becomes one cluster with a single child. The child is the coded Druh when it
		/// is non-null, and only otherwise the Popis text. Example: {Druh set, Popis "x"} writes
		/// only Druh, while {Druh null, Popis "x"} writes Popis. The Popis branch also runs when
		/// Popis is null, so every device still yields a cluster.
		/// </summary>
		private static IEnumerable<CLUSTER> CreateImplantovaneZdravotnickePomockyClusters(ICollection<ImplantovanaZdravotnickaPomocka> zdravotnickePomocky)
		{
			if (zdravotnickePomocky == null || zdravotnickePomocky.Count <= 0)
			{
				return null;
			}

			var clusterList = new List<CLUSTER>();

			foreach (var zdravotnickaPomocka in zdravotnickePomocky)
			{
				// Druh takes precedence. Popis reaches the output only for devices whose Druh is
				// null.
				if (zdravotnickaPomocka.Druh != null)
				{
					clusterList.Add(new EhCluster(
						"Implantovaná zdravotnícka pomôcka",
						$"CEN-EN13606-ENTRY.Zaznam_o_vysetreni-Lekarska_prepustacia_sprava.v6/{IdImplantovanaZdravotnickaPomocka}",
						false,
						new EhJruzCodingSchemeEntryElement(
							"Druh",
							$"CEN-EN13606-ENTRY.Zaznam_o_vysetreni-Lekarska_prepustacia_sprava.v6/{IdImplantovanaZdravotnickaPomockaDruh}",
							false,
							zdravotnickaPomocka.Druh,
							true)
						.GetNode(),
						true)
					.GetNode());
				}
				else
				{
					clusterList.Add(new EhCluster(
						"Implantovaná zdravotnícka pomôcka",
						$"CEN-EN13606-ENTRY.Zaznam_o_vysetreni-Lekarska_prepustacia_sprava.v6/{IdImplantovanaZdravotnickaPomocka}",
						false,
						new EhSimpleTextElement(
							"Popis zdravotníckej pomôcky",
							$"CEN-EN13606-ENTRY.Zaznam_o_vysetreni-Lekarska_prepustacia_sprava.v6/{IdImplantovanaZdravotnickaPomockaPopis}",
							false,
							zdravotnickaPomocka.Popis,
							false)
						.GetNode(),
						true)
					.GetNode());
				}
			}

			return clusterList.Count == 0 ? null : clusterList.ToArray();
		}

		#endregion ImplantovaneZdravotnickePomocky

		#region Medikacie

		/// <summary>
		/// Reads MedikacnyZaznam (an II reference) and Popis (text) from one medication cluster. A
		/// missing or mistyped part leaves its field null, and the last valid part of each kind
		/// wins. parts must be non-null; the caller checks this.
		/// </summary>
		internal static Medikacia ParseMedikaciaCluster(CLUSTER medikaciaCluster)
		{
			var medikacia = new Medikacia();

			foreach (var medikaciaClusterPart in medikaciaCluster.parts)
			{
				if (medikaciaClusterPart.archetype_id.EndsWith(IdMedikaciaMedikacnyZaznam))
				{
					if (!(medikaciaClusterPart is ELEMENT medikacnyZaznamElement))
					{
						Logger?.Warn("Medikácia - Medikačný záznam nie je typu ELEMENT.");
					}
					else
					{
						// An II value with a blank extension is rejected and logged. Once the
						// extension passes, root.oid is read without a null check.
						if (!(medikacnyZaznamElement.value is II medikacnyZaznam) || string.IsNullOrWhiteSpace(medikacnyZaznam.extension))
						{
							Logger?.Warn("Medikácia - Medikačný záznam nie je typu II alebo má prázdny extension.");
						}
						else
						{
							medikacia.MedikacnyZaznam = new JruzExtId(medikacnyZaznam.root.oid, medikacnyZaznam.extension);
						}
					}
				}
				else if (medikaciaClusterPart.archetype_id.EndsWith(IdMedikaciaPopisMedikacie))
				{
					if (!(medikaciaClusterPart is ELEMENT popisMedikacieElement))
					{
						Logger?.Warn("Medikácia - Popis medikácie nie je typu ELEMENT.");
					}
					else
					{
						if (!(popisMedikacieElement.value is SIMPLE_TEXT popisMedikacie))
						{
							Logger?.Warn("Medikácia - Popis medikácie nie je typu SIMPLTE_TEXT.");
						}
						else
						{
							medikacia.Popis = popisMedikacie.originalText;
						}
					}
				}
			}

			return medikacia;
		}

		/// <summary>
		/// Each medication becomes one cluster with a single child. The child is the
		/// MedikacnyZaznam reference when it is non-null, and otherwise the Popis text, even if
		/// that is null. A medication carrying both is written with the reference only, so on read
		/// its Popis comes back null.
		/// </summary>
		private static IEnumerable<CLUSTER> CreateMedikacieClusters(ICollection<Medikacia> medikacie)
		{
			if (medikacie == null || medikacie.Count <= 0)
			{
				return null;
			}

			var clusterList = new List<CLUSTER>();

			foreach (var medikacia in medikacie)
			{
				if (medikacia.MedikacnyZaznam != null)
				{
					clusterList.Add(new EhCluster(
						"Medikácia",
						$"CEN-EN13606-ENTRY.Zaznam_o_vysetreni-Lekarska_prepustacia_sprava.v6/{IdMedikacia}",
						false,
						new EhJruzExtIdElement(
							"Medikačný záznam",
							$"CEN-EN13606-ENTRY.Zaznam_o_vysetreni-Lekarska_prepustacia_sprava.v6/{IdMedikaciaMedikacnyZaznam}",
							false,
							medikacia.MedikacnyZaznam,
							false)
						.GetNode(),
						true)
					.GetNode());
				}
				else
				{
					clusterList.Add(new EhCluster(
						"Medikácia",
						$"CEN-EN13606-ENTRY.Zaznam_o_vysetreni-Lekarska_prepustacia_sprava.v6/{IdMedikacia}",
						false,
						new EhSimpleTextElement(
							"Popis medikácie",
							$"CEN-EN13606-ENTRY.Zaznam_o_vysetreni-Lekarska_prepustacia_sprava.v6/{IdMedikaciaPopisMedikacie}",
							false,
							medikacia.Popis,
							false)
						.GetNode(),
						true)
					.GetNode());
				}
			}

			return clusterList.Count == 0 ? null : clusterList.ToArray();
		}

		#endregion Medikacie

		#region OperacneVykony

		/// <summary>
		/// Writes one "Operačné výkony" cluster per string, in collection order, each holding a
		/// single "Popis" text child. ParseOperacneVykonyCluster reads that child back. A null
		/// string is still passed to the text builder and yields a cluster.
		/// </summary>
		private static IEnumerable<CLUSTER> CreateOperacneVykonyClusters(ICollection<string> operacneVykony)
		{
			if (operacneVykony == null || operacneVykony.Count <= 0)
			{
				return null;
			}

			var clusterList = new List<CLUSTER>();

			foreach (var operacnyVykon in operacneVykony)
			{
				clusterList.Add(new EhCluster(
					"Operačné výkony",
					$"CEN-EN13606-ENTRY.Zaznam_o_vysetreni-Lekarska_prepustacia_sprava.v6/{IdOperacnyVykon}",
					false,
					new EhSimpleTextElement(
						"Popis",
						$"CEN-EN13606-ENTRY.Zaznam_o_vysetreni-Lekarska_prepustacia_sprava.v6/{IdOperacnyVykonPopis}",
						false,
						operacnyVykon,
						false)
					.GetNode(),
					true)
				.GetNode());
			}

			return clusterList.Count == 0 ? null : clusterList.ToArray();
		}
		#endregion OperacneVykony
	}
}
