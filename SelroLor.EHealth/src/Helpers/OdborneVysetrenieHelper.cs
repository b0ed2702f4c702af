/*
 * Converts a specialist examination record between its object form and a flat list of archetype
 * ITEMs. CreateCompositionItems adds one item or cluster per field. It delegates nested parts,
 * such as diagnoses, the referring doctor, referrals, the description and the birth-allowance
 * confirmation, to EhrExtractHelper, and builds the allergen, conclusion, implant and medication
 * clusters itself. ParseCompositionItems dispatches each item by its id suffix to a branch that
 * checks the item's shape, logs and skips it when the shape is wrong, and otherwise fills one
 * field or appends to one list. Single-valued fields take the last matching item, while
 * multi-valued fields collect every matching cluster in input order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NLog;
using SelroLor.EHealth.Adl;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Xsd.EhrExtract;
using SelroLor.Utils.Extensions;
using CLUSTER = SelroLor.EHealth.Xsd.EhrExtract.CLUSTER;
using ELEMENT = SelroLor.EHealth.Xsd.EhrExtract.ELEMENT;

namespace SelroLor.EHealth.Helpers
{
	/// <summary>
	/// Maps a specialist examination record (Záznam o odbornom vyšetrení) to archetype items and
	/// back. Each item's archetype id is the entry archetype plus one of the node ids below, and
	/// parsing finds the field only by that suffix. The parts shared with the discharge report
	/// (allergens, diagnostic conclusions, implants, medications) are read by the same parsers.
	/// </summary>
	internal static class OdborneVysetrenieHelper
	{
		/// <summary>
		/// Used only to warn about malformed items while parsing.
		/// </summary>
		private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

		#region Archetype Ids

		/// <summary>
		/// Item ids are this entry archetype id followed by a node id; some node ids are dotted,
		/// such as "at0.3" for the anamnesis.
		/// </summary>
		private const string IdEntry = ArchetypeRootConstants.ZaznamOOdbornomVysetreniEntryV7;

		/// <summary>
		/// Allergen cluster node; the next two ids are its substance and drug children.
		/// </summary>
		private const string IdAlergen = "at0014";
		private const string IdAlergenLiecivo = "at0015";
		private const string IdAlergenLatka = "at0018";
		private const string IdAnamneza = "at0.3";
		private const string IdDatumACasOdoslania = "at0101";
		private const string IdDatumACasVysetrenia = "at0.2";
		private const string IdDiagnostickyZaver = "at0103.17";
		/// <summary>
		/// These three node ids are children of a diagnostic conclusion cluster, not top-level
		/// items.
		/// </summary>
		private const string IdDiagnostickyZaverDiagnoza = "at0104";
		private const string IdDiagnostickyZaverHlavnaDiagnoza = "at0108";
		private const string IdDiagnostickyZaverZivotOvplyvnujucaDiagnoza = "at0008";
		private const string IdDiagnozaPriOdoslani = "at0111";
		private const string IdDispenzarizacia = "at0.5";
		private const string IdImplantovanaZdravotnickaPomocka = "at0020";
		private const string IdImplantovanaZdravotnickaPomockaDruh = "at0024";
		private const string IdImplantovanaZdravotnickaPomockaPopis = "at0027";
		private const string IdInternaPoznamka = "at0.50";
		private const string IdLenVymennyListok = "at0.8";
		/// <summary>
		/// The medication cluster holds either the record reference or the description named below
		/// it.
		/// </summary>
		private const string IdMedikacia = "at0.71";
		private const string IdMedikaciaMedikacnyZaznam = "at0.74";
		private const string IdMedikaciaPopisMedikacie = "at0.79";
		private const string IdNazovVysetrenia = "at0.34";
		private const string IdOdosielajuciLekar = "at0200";
		private const string IdOdporucanie = "at0.15";
		private const string IdOdporucanieNaVysetrenie = "at0.10";
		private const string IdPopis = "at0011";
		private const string IdPotvrdeniePrePrispevokPriNarodeni = "at0009";
		private const string IdPoziadavkaNaVysetrenie = "at0999";
		private const string IdPredpokladanyDatumPorodu = "at0012";
		private const string IdUrgentnostVysetrenia = "at0.6";
		/// <summary>
		/// Only parsed; the builder writes no item with this node id.
		/// </summary>
		private const string IdZmenaStavuZaznamu = "at0500";

		#endregion Archetype Ids

		/// <summary>
		/// Builds the flat item list for one specialist examination. A field without a value adds
		/// no item unless it is required, in which case the element throws EHC-30105.
		/// </summary>
		public static ITEM[] CreateCompositionItems(OdborneVysetrenie odborneVysetrenie)
		{
			// Fields are added in a fixed order, but parsing does not depend on it, because every
			// item is found by its id suffix.
			var items = new List<ITEM>();

			items.TryAddRange(CreateAlergenyClusters(odborneVysetrenie.Alergeny));
			items.TryAdd(new EhSimpleTextElement("Anamnéza", IdEntry + IdAnamneza, false, odborneVysetrenie.Anamneza, false).GetNode());
			items.TryAdd(new EhTimeStampElement("Dátum a čas odoslania", IdEntry + IdDatumACasOdoslania, false, odborneVysetrenie.DatumACasOdoslania, false).GetNode());
			// The examination time is the only timestamp passed as required.
			items.TryAdd(new EhTimeStampElement("Dátum a čas vyšetrenia", IdEntry + IdDatumACasVysetrenia, false, odborneVysetrenie.DatumACasVysetrenia, true).GetNode());
			items.TryAddRange(CreateDiagnostickeZaveryClusters(odborneVysetrenie.DiagnostickeZavery));
			// Each diagnosis at referral becomes its own cluster; its parts come from
			// EhrExtractHelper, and the null-conditional ToArray passes null when that helper
			// returns null.
			items.TryAddRange(odborneVysetrenie.DiagnozyPriOdoslani?.Select(diagnoza => new EhCluster("Diagnóza pri odoslaní", IdEntry + IdDiagnozaPriOdoslani, false,
				EhrExtractHelper.CreateDiagnozaItems(diagnoza)?.ToArray(), false).GetNode()));
			items.TryAdd(new EhBooleanElement("Dispenzarizácia", IdEntry + IdDispenzarizacia, false, odborneVysetrenie.Dispenzarizacia, false).GetNode());
			items.TryAddRange(CreateImplantovaneZdravotnickePomockyClusters(odborneVysetrenie.ImplantovaneZdravotnickePomocky));
			items.TryAdd(new EhSimpleTextElement("Interná poznámka", IdEntry + IdInternaPoznamka, false, odborneVysetrenie.InternaPoznamka, false).GetNode());
			items.TryAdd(new EhBooleanElement("Len výmenný lístok", IdEntry + IdLenVymennyListok, false, odborneVysetrenie.LenVymennyListok, false).GetNode());
			items.TryAddRange(CreateMedikacieClusters(odborneVysetrenie.Medikacie));
			items.TryAdd(new EhSimpleTextElement("Názov vyšetrenia", IdEntry + IdNazovVysetrenia, false, odborneVysetrenie.NazovVysetrenia, false).GetNode());
			// The referring doctor's cluster is always constructed, even when OdosielajuciLekar is
			// null; its parts come from EhrExtractHelper.
			items.TryAdd(new EhCluster("Odosielajúci lekár", IdEntry + IdOdosielajuciLekar, false,
				EhrExtractHelper.CreateZdravotnickyPracovnikOdbornehoUtvaruItems(odborneVysetrenie.OdosielajuciLekar)?.ToArray(), false).GetNode());
			items.TryAdd(new EhSimpleTextElement("Odporúčanie", IdEntry + IdOdporucanie, false, odborneVysetrenie.Odporucanie, false).GetNode());
			items.TryAddRange(odborneVysetrenie.OdporucaniaNaVysetrenie?.Select(odporucanie => new EhCluster("Odporúčanie na vyšetrenie", IdEntry + IdOdporucanieNaVysetrenie, false,
				EhrExtractHelper.CreateOdporucanieNaVysetrenieItems(odporucanie)?.ToArray(), false).GetNode()));
			items.TryAdd(new EhCluster("Popis", IdEntry + IdPopis, false, EhrExtractHelper.CreatePopisItem(odborneVysetrenie.Popis), true).GetNode());
			// The request reference is optional and is written as an external id element.
			items.TryAdd(new EhJruzExtIdElement("Požiadavka na vyšetrenie", IdEntry + IdPoziadavkaNaVysetrenie, false, odborneVysetrenie.PoziadavkaNaVysetrenie, false).GetNode());
			items.TryAdd(new EhDateElement("Predpokladaný dátum pôrodu", IdEntry + IdPredpokladanyDatumPorodu, false, odborneVysetrenie.PredpokladanyDatumPorodu, false).GetNode());
			// Urgency is an optional coding-scheme entry.
			items.TryAdd(new EhJruzCodingSchemeEntryElement("Urgentnosť vyšetrenia", IdEntry + IdUrgentnostVysetrenia, false, odborneVysetrenie.UrgentnostVysetrenia, false).GetNode());
			// The birth-allowance confirmation is written under the label Príloha, and
			// EhrExtractHelper builds its parts.
			items.TryAdd(new EhCluster("Príloha", IdEntry + IdPotvrdeniePrePrispevokPriNarodeni, false,
				EhrExtractHelper.CreatePotvrdeniePrePrispevokPriNarodeniItems(odborneVysetrenie.PotvrdeniePrePrispevokPriNarodeni)?.ToArray(), false).GetNode());

			return items.ToArray();
		}

		/// <summary>
		/// Rebuilds a specialist examination from a flat item list. An item of the wrong shape is
		/// logged and skipped; items whose id matches no field are ignored.
		/// </summary>
		public static OdborneVysetrenie ParseCompositionItems(IEnumerable<ITEM> items)
		{
			// Fields with no matching item keep their defaults, and list fields stay null unless
			// at least one matching item was seen.
			var result = new OdborneVysetrenie();

			foreach (var item in items)
			{
				// Suffix matching ignores the entry prefix; the first fitting branch wins, and an
				// item that matches no branch is passed over.
				var id = item.archetype_id;
				// Each branch tests whichever of these casts its field needs, so a cluster where
				// an element is expected counts as a wrong shape.
				var element = item as ELEMENT;
				var cluster = item as CLUSTER;

				if (id.EndsWith(IdAlergen))
				{
					// The list is created before the shape check, so a malformed allergen cluster
					// still leaves an empty, non-null Alergeny.
					if (result.Alergeny == null) result.Alergeny = new List<Alergen>();
					if (cluster?.parts == null) { Warn("Alergén"); continue; }
					// The shared parser returns a collection, which is appended whole.
					result.Alergeny.TryAddRange(LekarskaPrepustaciaSpravaHelper.ParseAlergenyCluster(cluster));
				}
				else if (id.EndsWith(IdAnamneza))
				{
					// A missing or non-text value is logged and skipped, and Anamneza stays unset.
					if (!(element?.value is SIMPLE_TEXT text)) { Warn("Anamnéza"); continue; }
					result.Anamneza = text.originalText;
				}
				else if (id.EndsWith(IdDatumACasOdoslania))
				{
					if (!(element?.value is TS ts)) { Warn("Dátum a čas odoslania"); continue; }
					// DateTime.Parse reads the time with the current culture and throws
					// FormatException on text it cannot read.
					result.DatumACasOdoslania = DateTime.Parse(ts.time);
				}
				else if (id.EndsWith(IdDatumACasVysetrenia))
				{
					if (!(element?.value is TS ts)) { Warn("Dátum a čas vyšetrenia"); continue; }
					result.DatumACasVysetrenia = DateTime.Parse(ts.time);
				}
				else if (id.EndsWith(IdDiagnostickyZaver))
				{
					if (result.DiagnostickeZavery == null) result.DiagnostickeZavery = new List<DiagnostickyZaver>();
					if (cluster?.parts == null) { Warn("Diagnostický záver"); continue; }
					// Conclusions accumulate in input order.
					result.DiagnostickeZavery.TryAdd(LekarskaPrepustaciaSpravaHelper.ParseDiagnostickyZaverCluster(cluster));
				}
				else if (id.EndsWith(IdDiagnozaPriOdoslani))
				{
					// Same pattern as the allergens: the list exists even if every matching
					// cluster is malformed.
					if (result.DiagnozyPriOdoslani == null) result.DiagnozyPriOdoslani = new List<Diagnoza>();
					if (cluster?.parts == null) { Warn("Diagnóza pri odoslaní"); continue; }
					result.DiagnozyPriOdoslani.TryAdd(EhrExtractHelper.ParseDiagnozaCluster(cluster));
				}
				else if (id.EndsWith(IdDispenzarizacia))
				{
					// Stored from the BL value; a value of another type is logged and the flag is
					// left unset.
					if (!(element?.value is BL bl)) { Warn("Dispenzarizácia"); continue; }
					result.Dispenzarizacia = bl.value;
				}
				else if (id.EndsWith(IdImplantovanaZdravotnickaPomocka))
				{
					if (result.ImplantovaneZdravotnickePomocky == null) result.ImplantovaneZdravotnickePomocky = new List<ImplantovanaZdravotnickaPomocka>();
					if (cluster?.parts == null) { Warn("Implantovaná zdravotnícka pomôcka"); continue; }
					// Implants accumulate in input order through the shared discharge-report
					// parser.
					result.ImplantovaneZdravotnickePomocky.TryAdd(LekarskaPrepustaciaSpravaHelper.ParseImplantovanaZdravotnickaPomockaCluster(cluster));
				}
				else if (id.EndsWith(IdInternaPoznamka))
				{
					if (!(element?.value is SIMPLE_TEXT text)) { Warn("Interná poznámka"); continue; }
					result.InternaPoznamka = text.originalText;
				}
				else if (id.EndsWith(IdLenVymennyListok))
				{
					if (!(element?.value is BL bl)) { Warn("Len výmenný lístok"); continue; }
					result.LenVymennyListok = bl.value;
				}
				else if (id.EndsWith(IdMedikacia))
				{
					if (result.Medikacie == null) result.Medikacie = new List<Medikacia>();
					if (cluster?.parts == null) { Warn("Medikácia"); continue; }
					// Each medication cluster adds one parsed medication.
					result.Medikacie.TryAdd(LekarskaPrepustaciaSpravaHelper.ParseMedikaciaCluster(cluster));
				}
				else if (id.EndsWith(IdNazovVysetrenia))
				{
					if (!(element?.value is SIMPLE_TEXT text)) { Warn("Názov vyšetrenia"); continue; }
					result.NazovVysetrenia = text.originalText;
				}
				else if (id.EndsWith(IdOdosielajuciLekar))
				{
					// The referring doctor is read by the general health-worker cluster parser.
					if (cluster?.parts == null) { Warn("Odosielajúci lekár"); continue; }
					result.OdosielajuciLekar = EhrExtractHelper.ParseZdravotnickyPracovnikCluster(cluster);
				}
				else if (id.EndsWith(IdOdporucanieNaVysetrenie))
				{
					if (result.OdporucaniaNaVysetrenie == null) result.OdporucaniaNaVysetrenie = new List<OdporucanieNaVysetrenie>();
					if (cluster?.parts == null) { Warn("Odporúčanie na vyšetrenie"); continue; }
					result.OdporucaniaNaVysetrenie.TryAdd(EhrExtractHelper.ParseodporucanieNaVysetrenieCluster(cluster));
				}
				else if (id.EndsWith(IdOdporucanie))
				{
					if (!(element?.value is SIMPLE_TEXT text)) { Warn("Odporúčanie"); continue; }
					result.Odporucanie = text.originalText;
				}
				else if (id.EndsWith(IdPopis))
				{
					// Popis is a cluster in both directions: CreatePopisItem builds it and
					// ParsePopisCluster reads it.
					if (cluster?.parts == null) { Warn("Popis"); continue; }
					result.Popis = EhrExtractHelper.ParsePopisCluster(cluster);
				}
				else if (id.EndsWith(IdPoziadavkaNaVysetrenie))
				{
					// A blank extension is treated as a wrong shape and skipped; otherwise the
					// root OID and the extension form the request id.
					if (!(element?.value is II ii) || string.IsNullOrWhiteSpace(ii.extension)) { Warn("Požiadavka na vyšetrenie"); continue; }
					result.PoziadavkaNaVysetrenie = new JruzExtId(ii.root.oid, ii.extension);
				}
				else if (id.EndsWith(IdPredpokladanyDatumPorodu))
				{
					if (!(element?.value is DATE date)) { Warn("Predpokladaný dátum pôrodu"); continue; }
					// The due date comes from a DATE value, not a timestamp.
					result.PredpokladanyDatumPorodu = date.date;
				}
				else if (id.EndsWith(IdUrgentnostVysetrenia))
				{
					if (!(element?.value is CV cv) || string.IsNullOrWhiteSpace(cv.codeValue)) { Warn("Urgentnosť vyšetrenia"); continue; }
					// Built the same way as in the sick-leave helper; int.Parse throws when the
					// scheme version is not an integer.
					result.UrgentnostVysetrenia = new JruzCodingSchemeEntry(cv.codingScheme.oid, cv.codeValue, cv.displayName, int.Parse(cv.codingSchemeVersion), cv.codingSchemeName);
				}
				else if (id.EndsWith(IdZmenaStavuZaznamu))
				{
					if (cluster?.parts == null) { Warn("Zmena stavu záznamu"); continue; }
					result.ZmenaStavuZaznamu = EhrExtractHelper.ParseZmenaStavuZaznamuCluster(cluster);
				}
				else if (id.EndsWith(IdPotvrdeniePrePrispevokPriNarodeni))
				{
					if (cluster?.parts == null) { Warn("Potvrdenie pre príspevok pri narodení"); continue; }
					// Read from the item that the builder writes under the Príloha label.
					result.PotvrdeniePrePrispevokPriNarodeni = EhrExtractHelper.ParsePotvrdeniePrePrispevokPriNarodeniCluster(cluster);
				}
			}

			return result;
		}

		private static void Warn(string field)
		{
			// Logged at warning level; parsing then continues with the next item.
			Logger?.Warn($"{field} nemá očakávaný typ alebo je prázdny, preskakuje sa.");
		}

		/// <summary>
		/// One cluster per allergen, holding the substance or the drug by Typ; an allergen without
		/// a type is skipped.
		/// </summary>
		private static IEnumerable<ITEM> CreateAlergenyClusters(ICollection<Alergen> alergeny)
		{
			// Returns null for a null collection. Example: an allergen of type Latka yields one
			// cluster whose single element has the id IdEntry + "at0018", while a Liecivo one uses
			// "at0015".
			return alergeny?
				.Where(alergen => alergen.Typ == AlergenTyp.Latka || alergen.Typ == AlergenTyp.Liecivo)
				.Select(alergen => new EhCluster("Alergén", IdEntry + IdAlergen, false,
					new EhJruzCodingSchemeEntryElement(
						alergen.Typ == AlergenTyp.Latka ? "Látka" : "Liečivo",
						IdEntry + (alergen.Typ == AlergenTyp.Latka ? IdAlergenLatka : IdAlergenLiecivo),
						false, alergen.Identifikator, false).GetNode(),
					true).GetNode())
				.ToArray();
		}

		/// <summary>
		/// Each conclusion holds its diagnosis and, when set, the two flags.
		/// </summary>
		private static IEnumerable<ITEM> CreateDiagnostickeZaveryClusters(ICollection<DiagnostickyZaver> diagnostickeZavery)
		{
			// Returns null when the collection is null; otherwise it returns one cluster per
			// conclusion.
			return diagnostickeZavery?.Select(zaver =>
			{
				// The diagnosis cluster comes first and is passed as required; the two flags
				// follow only when they produce a node.
				var parts = new List<ITEM>
				{
					new EhCluster("Diagnóza", IdEntry + IdDiagnostickyZaverDiagnoza, false, EhrExtractHelper.CreateDiagnozaItems(zaver.Diagnoza)?.ToArray(), true).GetNode()
				};
				parts.TryAdd(new EhBooleanElement("Hlavná diagnóza", IdEntry + IdDiagnostickyZaverHlavnaDiagnoza, false, zaver.HlavnaDiagnoza, false).GetNode());
				parts.TryAdd(new EhBooleanElement("Život ovplyvňujúca diagnóza", IdEntry + IdDiagnostickyZaverZivotOvplyvnujucaDiagnoza, false, zaver.ZivotOvplyvnujucaDiagnoza, false).GetNode());

				// The outer conclusion cluster holds the diagnosis and then any flags, in that
				// order.
				return new EhCluster("Diagnostický záver", IdEntry + IdDiagnostickyZaver, false, parts.ToArray(), false).GetNode();
			}).ToArray();
		}

		/// <summary>
		/// Druh when it is set, otherwise the description.
		/// </summary>
		private static IEnumerable<ITEM> CreateImplantovaneZdravotnickePomockyClusters(ICollection<ImplantovanaZdravotnickaPomocka> pomocky)
		{
			// When Druh is set, only Druh is written, as a required element, and Popis is dropped;
			// otherwise Popis is written as optional text.
			return pomocky?.Select(pomocka => new EhCluster("Implantovaná zdravotnícka pomôcka", IdEntry + IdImplantovanaZdravotnickaPomocka, false,
				pomocka.Druh != null
					? (ITEM)new EhJruzCodingSchemeEntryElement("Druh", IdEntry + IdImplantovanaZdravotnickaPomockaDruh, false, pomocka.Druh, true).GetNode()
					: new EhSimpleTextElement("Popis zdravotníckej pomôcky", IdEntry + IdImplantovanaZdravotnickaPomockaPopis, false, pomocka.Popis, false).GetNode(),
				true).GetNode()).ToArray();
		}

		/// <summary>
		/// The medication record reference when it is set, otherwise the description.
		/// </summary>
		private static IEnumerable<ITEM> CreateMedikacieClusters(ICollection<Medikacia> medikacie)
		{
			// When MedikacnyZaznam is set, only the record reference is written and Popis is
			// dropped; parsing gets either form back through the shared medication parser.
			return medikacie?.Select(medikacia => new EhCluster("Medikácia", IdEntry + IdMedikacia, false,
				medikacia.MedikacnyZaznam != null
					? (ITEM)new EhJruzExtIdElement("Medikačný záznam", IdEntry + IdMedikaciaMedikacnyZaznam, false, medikacia.MedikacnyZaznam, false).GetNode()
					: new EhSimpleTextElement("Popis medikácie", IdEntry + IdMedikaciaPopisMedikacie, false, medikacia.Popis, false).GetNode(),
				true).GetNode()).ToArray();
		}
	}
}
