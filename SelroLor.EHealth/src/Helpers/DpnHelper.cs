/*
 * Converts a sick-leave certificate between its object form and a flat list of archetype ITEMs for
 * the EHR extract. CreateCompositionItems walks the certificate field by field and wraps each
 * field in an Eh element or cluster whose GetNode output is added; nested groups become clusters
 * whose parts are the non-null child nodes. ParseCompositionItems reverses this: it tests each
 * item's id suffix against the node-id constants and reads the value through small typed accessors
 * that yield null for a missing or mistyped value. Both directions share the constants, so
 * changing a node id changes both what is written and what is recognised.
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
	/// Maps a sick-leave certificate (Potvrdenie o dočasnej pracovnej neschopnosti) to archetype
	/// items and back. Each item's archetype id is the entry archetype plus one of the node ids
	/// below, and parsing finds the field only by that suffix. The stay address and the phone are
	/// carried as encrypted SDS envelopes (base64 text), which the request sets before building.
	/// </summary>
	internal static class DpnHelper
	{
		/// <summary>
		/// Used only to warn about malformed items while parsing.
		/// </summary>
		private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

		#region Archetype Ids

		/// <summary>
		/// Every item id is this entry archetype id with a node id appended, for example IdEntry +
		/// "at0011" for the start of incapacity.
		/// </summary>
		private const string IdEntry = ArchetypeRootConstants.PotvrdenieDocasnejPraceneschopnostiEntryV1;

		private const string IdDatumVystavenia = "at0001";
		private const string IdDatumZmeny = "at0002";
		private const string IdDiagnoza = "at0003";
		private const string IdDiagnozaKod = "at0004";
		private const string IdDiagnozaPlatnostOd = "at0005";
		private const string IdDovod = "at0006";
		private const string IdDovodKod = "at0007";
		private const string IdDovodPlatnostOd = "at0008";
		private const string IdDovodPozitieAlkoholu = "at0009";
		private const string IdLiecbaVCudzine = "at0010";
		private const string IdNeschopnyPraceOd = "at0011";
		private const string IdPobytVCasePraceneschopnosti = "at0012";
		private const string IdPoznamka = "at0013";
		private const string IdSchopnyPraceOd = "at0014";
		private const string IdTelefon = "at0015";
		private const string IdTrvanie = "at0016";
		private const string IdTrvanieDatumPredpokladanehoUkoncenia = "at0017";
		private const string IdTrvaniePoznamka = "at0018";
		private const string IdVychadzka = "at0019";
		private const string IdVychadzkaCasOd = "at0020";
		private const string IdVychadzkaCasDo = "at0021";
		private const string IdVychadzkaDatumOd = "at0022";
		private const string IdVynimkaZPoistenia = "at0023";
		private const string IdVynimkaZPoisteniaCisloPoistenia = "at0024";
		/// <summary>
		/// Only parsed; the builder writes no item with this node id.
		/// </summary>
		private const string IdZmenaStavuZaznamu = "at0500";

		#endregion Archetype Ids

		/// <summary>
		/// Builds the flat item list for one certificate. A field without a value adds no item
		/// unless it is required, in which case the element throws EHC-30105.
		/// </summary>
		public static ITEM[] CreateCompositionItems(PotvrdenieDocasnejPraceneschopnosti dpn)
		{
			var items = new List<ITEM>();

			// The final true marks the issue date as required.
			items.TryAdd(new EhTimeStampElement("Dátum vystavenia", IdEntry + IdDatumVystavenia, false, dpn.DatumVystavenia, true).GetNode());
			// DatumZmeny passes through NullIfDefault, so its default value counts as no value for
			// this optional element.
			items.TryAdd(new EhTimeStampElement("Dátum zmeny", IdEntry + IdDatumZmeny, false, NullIfDefault(dpn.DatumZmeny), false).GetNode());

			// The diagnosis cluster is built only when a diagnosis exists; inside it the code is
			// required and the validity date is optional.
			if (dpn.Diagnoza != null)
			{
				items.TryAdd(new EhCluster("Diagnóza", IdEntry + IdDiagnoza, false, Parts(
					new EhJruzCodingSchemeEntryElement("Kód diagnózy", IdEntry + IdDiagnozaKod, false, dpn.Diagnoza.Kod, true).GetNode(),
					new EhTimeStampElement("Platnosť od", IdEntry + IdDiagnozaPlatnostOd, false, dpn.Diagnoza.PlatnostOd, false).GetNode()), true).GetNode());
			}

			if (dpn.DovodPracovnejNeschopnosti != null)
			{
				items.TryAdd(new EhCluster("Dôvod pracovnej neschopnosti", IdEntry + IdDovod, false, Parts(
					new EhJruzCodingSchemeEntryElement("Dôvod", IdEntry + IdDovodKod, false, dpn.DovodPracovnejNeschopnosti.Dovod, true).GetNode(),
					new EhTimeStampElement("Platnosť od", IdEntry + IdDovodPlatnostOd, false, dpn.DovodPracovnejNeschopnosti.PlatnostOd, false).GetNode(),
					new EhBooleanElement("Požitie alkoholu", IdEntry + IdDovodPozitieAlkoholu, false, dpn.DovodPracovnejNeschopnosti.PozitieAlkoholu, false).GetNode()), true).GetNode());
			}

			items.TryAdd(new EhBooleanElement("Liečba v cudzine", IdEntry + IdLiecbaVCudzine, false, dpn.LiecbaVCudzine, false).GetNode());
			items.TryAdd(new EhTimeStampElement("Neschopný práce od", IdEntry + IdNeschopnyPraceOd, false, dpn.NeschopnyPraceOd, true).GetNode());
			items.TryAdd(new EhSimpleTextElement("Pobyt v čase práceneschopnosti", IdEntry + IdPobytVCasePraceneschopnosti, false, dpn.PobytVCasePraceneschopnostiSdsEnvelope, false).GetNode());
			items.TryAdd(new EhSimpleTextElement("Poznámka", IdEntry + IdPoznamka, false, dpn.Poznamka, false).GetNode());
			items.TryAdd(new EhTimeStampElement("Schopný práce od", IdEntry + IdSchopnyPraceOd, false, dpn.SchopnyPraceOd, false).GetNode());
			items.TryAdd(new EhSimpleTextElement("Telefón", IdEntry + IdTelefon, false, dpn.TelefonSdsEnvelope, false).GetNode());

			if (dpn.TrvaniePraceneschopnosti != null)
			{
				items.TryAdd(new EhCluster("Trvanie práceneschopnosti", IdEntry + IdTrvanie, false, Parts(
					new EhTimeStampElement("Dátum predpokladaného ukončenia", IdEntry + IdTrvanieDatumPredpokladanehoUkoncenia, false, dpn.TrvaniePraceneschopnosti.DatumPredpokladanehoUkoncenia, true).GetNode(),
					new EhSimpleTextElement("Poznámka", IdEntry + IdTrvaniePoznamka, false, dpn.TrvaniePraceneschopnosti.Poznamka, false).GetNode()), true).GetNode());
			}

			// Each permitted outing becomes its own cluster with the same archetype id; both times
			// are required, and the start date is optional.
			items.TryAddRange(dpn.Vychadzky?.PovoleneVychadzky?.Select(vychadzka => new EhCluster("Povolená vychádzka", IdEntry + IdVychadzka, false, Parts(
				new EhTimeStampElement("Čas od", IdEntry + IdVychadzkaCasOd, false, vychadzka.CasOd, true).GetNode(),
				new EhTimeStampElement("Čas do", IdEntry + IdVychadzkaCasDo, false, vychadzka.CasDo, true).GetNode(),
				new EhDateElement("Dátum od", IdEntry + IdVychadzkaDatumOd, false, vychadzka.DatumOd, false).GetNode()), true).GetNode()));

			// Each insurance exception is a cluster that holds only its required insurance number.
			items.TryAddRange(dpn.VynimkyZPoistenia?.Select(vynimka => new EhCluster("Výnimka z poistenia", IdEntry + IdVynimkaZPoistenia, false,
				new EhJruzEntityElement("Číslo poistenia", IdEntry + IdVynimkaZPoisteniaCisloPoistenia, false, vynimka.CisloPoistenia, true).GetNode(), true).GetNode()));

			return items.ToArray();
		}

		/// <summary>
		/// Rebuilds a certificate from a flat item list. An item of the wrong shape is logged and
		/// skipped; items whose id matches no field are ignored. The stay address and the phone stay
		/// encrypted (their SDS envelopes are kept as read).
		/// </summary>
		public static PotvrdenieDocasnejPraceneschopnosti ParseCompositionItems(IEnumerable<ITEM> items)
		{
			var result = new PotvrdenieDocasnejPraceneschopnosti();

			foreach (var item in items)
			{
				// Matching is by suffix only, so the entry prefix is not checked; the first branch
				// whose suffix fits wins, and an item that matches none is passed over.
				var id = item.archetype_id;
				// Null when the item is an element, which the cluster branches treat as a wrong
				// shape.
				var cluster = item as CLUSTER;

				if (id.EndsWith(IdDatumVystavenia))
				{
					// Assigned only when a timestamp is present; otherwise the field keeps its
					// default.
					if (TimeStamp(item) is DateTime datum) result.DatumVystavenia = datum;
				}
				else if (id.EndsWith(IdDatumZmeny))
				{
					if (TimeStamp(item) is DateTime datum) result.DatumZmeny = datum;
				}
				else if (id.EndsWith(IdDiagnoza))
				{
					// After logging, continue moves on to the next item and leaves the field
					// unset.
					if (cluster?.parts == null) { Warn("Diagnóza"); continue; }
					// A missing or blank code becomes the default JruzCodingSchemeEntry, and a
					// missing date stays null.
					result.Diagnoza = new DpnDiagnoza
					{
						Kod = CodingSchemeEntry(Part(cluster, IdDiagnozaKod)) ?? default(JruzCodingSchemeEntry),
						PlatnostOd = TimeStamp(Part(cluster, IdDiagnozaPlatnostOd))
					};
				}
				else if (id.EndsWith(IdDovod))
				{
					if (cluster?.parts == null) { Warn("Dôvod pracovnej neschopnosti"); continue; }
					result.DovodPracovnejNeschopnosti = new DovodPracovnejNeschopnosti
					{
						Dovod = CodingSchemeEntry(Part(cluster, IdDovodKod)) ?? default(JruzCodingSchemeEntry),
						PlatnostOd = TimeStamp(Part(cluster, IdDovodPlatnostOd)),
						PozitieAlkoholu = Boolean(Part(cluster, IdDovodPozitieAlkoholu))
					};
				}
				else if (id.EndsWith(IdLiecbaVCudzine))
				{
					result.LiecbaVCudzine = Boolean(item);
				}
				else if (id.EndsWith(IdNeschopnyPraceOd))
				{
					if (TimeStamp(item) is DateTime datum) result.NeschopnyPraceOd = datum;
				}
				else if (id.EndsWith(IdPobytVCasePraceneschopnosti))
				{
					result.PobytVCasePraceneschopnostiSdsEnvelope = Text(item);
				}
				else if (id.EndsWith(IdPoznamka))
				{
					result.Poznamka = Text(item);
				}
				else if (id.EndsWith(IdSchopnyPraceOd))
				{
					// SchopnyPraceOd is nullable, so a missing timestamp is stored as null rather
					// than skipped.
					result.SchopnyPraceOd = TimeStamp(item);
				}
				else if (id.EndsWith(IdTelefon))
				{
					result.TelefonSdsEnvelope = Text(item);
				}
				else if (id.EndsWith(IdTrvanie))
				{
					if (cluster?.parts == null) { Warn("Trvanie práceneschopnosti"); continue; }
					// A missing predicted end date becomes default(DateTime) instead of failing.
					result.TrvaniePraceneschopnosti = new TrvaniePraceneschopnosti
					{
						DatumPredpokladanehoUkoncenia = TimeStamp(Part(cluster, IdTrvanieDatumPredpokladanehoUkoncenia)) ?? default(DateTime),
						Poznamka = Text(Part(cluster, IdTrvaniePoznamka))
					};
				}
				else if (id.EndsWith(IdVychadzka))
				{
					if (cluster?.parts == null) { Warn("Povolená vychádzka"); continue; }
					// The outing list is created on the first well-formed outing, so a certificate
					// without outings keeps Vychadzky null.
					if (result.Vychadzky == null) result.Vychadzky = new Vychadzky { PovoleneVychadzky = new List<PovolenaVychadzka>() };
					// Missing times become default(DateTime); the start date is read from a DATE
					// value, not a timestamp.
					result.Vychadzky.PovoleneVychadzky.Add(new PovolenaVychadzka
					{
						CasOd = TimeStamp(Part(cluster, IdVychadzkaCasOd)) ?? default(DateTime),
						CasDo = TimeStamp(Part(cluster, IdVychadzkaCasDo)) ?? default(DateTime),
						DatumOd = (Part(cluster, IdVychadzkaDatumOd) as ELEMENT)?.value is DATE date ? date.date : (DateTime?)null
					});
				}
				else if (id.EndsWith(IdVynimkaZPoistenia))
				{
					if (cluster?.parts == null) { Warn("Výnimka z poistenia"); continue; }
					// The list is created as soon as a well-formed exception cluster appears, even
					// when its number is missing and nothing is added.
					if (result.VynimkyZPoistenia == null) result.VynimkyZPoistenia = new List<VynimkaZPoistenia>();
					if ((Part(cluster, IdVynimkaZPoisteniaCisloPoistenia) as ELEMENT)?.value is II ii)
					{
						result.VynimkyZPoistenia.Add(new VynimkaZPoistenia { CisloPoistenia = new JruzEntity(ii.root?.oid, ii.extension, null, null) });
					}
				}
				else if (id.EndsWith(IdZmenaStavuZaznamu))
				{
					if (cluster?.parts == null) { Warn("Zmena stavu záznamu"); continue; }
					result.ZmenaStavuZaznamu = EhrExtractHelper.ParseZmenaStavuZaznamuCluster(cluster);
				}
			}

			return result;
		}

		private static ITEM[] Parts(params ITEM[] parts)
		{
			// Drops null nodes, so optional children without a value leave no gap in the cluster's
			// parts.
			return parts.Where(part => part != null).ToArray();
		}

		private static ITEM Part(CLUSTER cluster, string id)
		{
			// Returns the first part whose id ends with the node id; null parts and parts without
			// an id are passed over, and every caller has already checked that the cluster's parts
			// are not null.
			return cluster.parts.FirstOrDefault(part => part?.archetype_id != null && part.archetype_id.EndsWith(id));
		}

		private static DateTime? NullIfDefault(DateTime value)
		{
			// default(DateTime) gives null; any other value is returned unchanged as a nullable.
			return value == default(DateTime) ? (DateTime?)null : value;
		}

		private static DateTime? TimeStamp(ITEM item)
		{
			// Null unless the item is an ELEMENT holding a TS with non-blank time; DateTime.Parse
			// reads that text with the current culture and throws FormatException on text it
			// cannot read.
			return (item as ELEMENT)?.value is TS ts && !string.IsNullOrWhiteSpace(ts.time) ? DateTime.Parse(ts.time) : (DateTime?)null;
		}

		private static string Text(ITEM item)
		{
			return (item as ELEMENT)?.value is SIMPLE_TEXT text ? text.originalText : null;
		}

		private static bool? Boolean(ITEM item)
		{
			return (item as ELEMENT)?.value is BL bl ? bl.value : (bool?)null;
		}

		private static JruzCodingSchemeEntry? CodingSchemeEntry(ITEM item)
		{
			// Yields null when the item is not a CV element or when its code is blank.
			if (!((item as ELEMENT)?.value is CV cv) || string.IsNullOrWhiteSpace(cv.codeValue))
			{
				return null;
			}

			// The scheme version text must parse as an integer, otherwise int.Parse throws.
			return new JruzCodingSchemeEntry(cv.codingScheme.oid, cv.codeValue, cv.displayName, int.Parse(cv.codingSchemeVersion), cv.codingSchemeName);
		}

		private static void Warn(string field)
		{
			// The message is logged at warning level, and parsing carries on.
			Logger?.Warn($"{field} nemá očakávaný typ alebo je prázdny, preskakuje sa.");
		}
	}
}
