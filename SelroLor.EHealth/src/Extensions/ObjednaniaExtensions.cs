/*
 * Converts ordering data between the application's Api models and the Xsd.Objednania types of the
 * eHealth ordering exchange, in both directions. The To... methods build outbound Xsd objects, and
 * the From... methods turn received Xsd objects back into Api models. Nullable Api values become a
 * value plus a matching ...Specified flag on the Xsd side. Identifiers travel as II pairs of root
 * oid and extension, coded values travel as CV, and enums are mapped member by member with
 * ArgumentOutOfRangeException for anything unmapped. The class holds no fields, so every method
 * only reads its argument and returns a new object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Modules.SmartCard;
using SelroLor.EHealth.Xsd.Objednania;
using Selrolor.ServisModul.Api;

namespace SelroLor.EHealth.Extensions
{
	/// <summary>
	/// Many overloads share the names ToEHealthObjednaniaType and FromEHealthObjednaniaType, so the
	/// compiler picks the conversion from the static type of the receiver. For example, a
	/// StavObjednavky? field uses the nullable overload, while a plain StavObjednavky uses the
	/// non-nullable one.
	/// </summary>
	internal static class ObjednaniaExtensions
	{
		/// <summary>
		/// The object created is a CasovyIntervalPreVytvorenie, returned through the base type
		/// CasovyInterval. Each nullable id sets its Specified flag from HasValue, so an interval
		/// without an id is marked unspecified. DruhVysetrenia is enumerated without a null check,
		/// and Select throws ArgumentNullException when the list is null.
		/// </summary>
		public static Xsd.Objednania.CasovyInterval ToEHealthObjednaniaType(this Api.CasovyInterval casovyInterval)
		{
			return new CasovyIntervalPreVytvorenie
			{
				CasDo = casovyInterval.CasDo,
				CasOd = casovyInterval.CasOd,
				DenVTyzdni = casovyInterval.DenVTyzdni.ToEHealthObjednaniaType(),
				DlzkaCasovehoSlotu = casovyInterval.DlzkaCasovehoSlotu,
				DruhVysetrenia = casovyInterval.DruhVysetrenia.Select(druhVysetrenia => druhVysetrenia.ToEHealthObjednaniaType()).ToArray(),
				IdIntervalu = casovyInterval.IdIntervalu,
				IdIntervaluSpecified = casovyInterval.IdIntervalu.HasValue,
				IdKalendara = casovyInterval.IdKalendara,
				IdKalendaraSpecified = casovyInterval.IdKalendara.HasValue,
				MaxObjednavokNaCasovySlot = casovyInterval.MaxObjednavokNaCasovySlot,
				Poznamka = casovyInterval.Poznamka,
				TypIntervalu = casovyInterval.TypIntervalu.ToEHealthObjednaniaType()
			};
		}

		/// <summary>
		/// NovyStav and DovodUzavretia go through the overloads matching their static types. There
		/// is no null guard, so the Api object and its NovyStav and DovodUzavretia members must be
		/// present.
		/// </summary>
		public static Xsd.Objednania.UzatvorenaObjednavka ToEHealthObjednaniaType(this Api.UzatvorenaObjednavka uzatvorenaObjednavka)
		{
			return new Xsd.Objednania.UzatvorenaObjednavka
			{
				ExterneId = uzatvorenaObjednavka.ExterneId,
				IdObjednavky = uzatvorenaObjednavka.IdObjednavky,
				NovyStav = uzatvorenaObjednavka.NovyStav.ToEHealthObjednaniaType(),
				DovodUzavretia = uzatvorenaObjednavka.DovodUzavretia.ToEHealthObjednaniaType()
			};
		}

		/// <summary>
		/// IdKalendara and IdNedostupnosti each get a Specified flag from HasValue, the same
		/// pattern as the interval conversion. The null-conditional on ZastupujeOupzs leaves
		/// ZastupujeOuPZS null when no substitute entity is given, instead of building an empty II.
		/// </summary>
		public static Xsd.Objednania.Nedostupnost ToEHealthObjednaniaType(this Api.Nedostupnost nedostupnost)
		{
			var n = new Xsd.Objednania.Nedostupnost();
			n.DatumCasDo                                                           = nedostupnost.DatumCasDo;
			n.DatumCasOd                                                           = nedostupnost.DatumCasOd;
			n.ExterneId                                                            = nedostupnost.ExterneId;
			n.IdKalendara                                                          = nedostupnost.IdKalendara;
			n.IdKalendaraSpecified                                                 = nedostupnost.IdKalendara.HasValue;
			n.IdNedostupnosti                                                      = nedostupnost.IdNedostupnosti;
			n.IdNedostupnostiSpecified                                             = nedostupnost.IdNedostupnosti.HasValue;
			n.Poznamka                                                             = nedostupnost.Poznamka;
			n.TypNedostupnosti                                                     = nedostupnost.TypNedostupnosti.ToEHealthObjednaniaType();
			n.ZastupujeOuPZS                                                       = nedostupnost.ZastupujeOupzs?.ToEHealthObjednaniaType();
			return n;
		}

		/// <summary>
		/// Only the two identifiers are carried. No Specified flag is set here, unlike in the
		/// Nedostupnost conversion above.
		/// </summary>
		public static Xsd.Objednania.NedostupnostNaZmazanie ToEHealthObjednaniaType(this Api.NedostupnostNaZmazanie nedostupnost)
		{
			return new Xsd.Objednania.NedostupnostNaZmazanie
			{
				ExterneId       = nedostupnost.ExterneId,
				IdNedostupnosti = nedostupnost.IdNedostupnosti
			};
		}

		/// <summary>
		/// The member names differ between the two enums (TelefonneCislo becomes TelCislo), which
		/// is why the mapping is by name. Any value other than the two handled ones, including an
		/// undefined integer cast to the enum, throws.
		/// </summary>
		public static Xsd.Objednania.TypKontaktu ToEHealthObjednaniaType(this Api.TypKontaktu typKontaktn)
		{
			switch (typKontaktn)
			{
				case Api.TypKontaktu.TelefonneCislo: return Xsd.Objednania.TypKontaktu.TelCislo;
				case Api.TypKontaktu.Email: return Xsd.Objednania.TypKontaktu.Email;
				default:                    throw new ArgumentOutOfRangeException(nameof(typKontaktn), typKontaktn, null);
			}
		}

		/// <summary>
		/// A null PublikovanyKontakt is sent as false with its Specified flag false. Traced cases:
		/// null gives (false, false), true gives (true, true), and false gives (false, true), so an
		/// explicit false stays distinguishable from absent.
		/// </summary>
		public static Xsd.Objednania.Kontakt ToEHealthObjednaniaType(this Api.Kontakt kontakt)
		{
			return new Xsd.Objednania.Kontakt
			{
				TypKontaktu             = kontakt.TypKontaktu.ToEHealthObjednaniaType(),
				Hodnota                 = kontakt.Hodnota,
				PublikovanyKontakt      = kontakt.PublikovanyKontakt ?? false,
				PublikovanyKontaktSpecified = kontakt.PublikovanyKontakt != null
			};
		}

		/// <summary>
		/// When IdOUPZS is present, only its extension reaches JruzEntity.Oupzs, and the received
		/// root oid is not read. IdZmenil keeps both root oid and extension, so its root must be
		/// non-null whenever IdZmenil is present. The (JruzEntity?) casts give both conditional
		/// branches a common type. A missing interval list becomes an empty list rather than null.
		/// </summary>
		public static Api.Kalendar FromEHealthObjednaniaType(this Xsd.Objednania.Kalendar kalendar)
		{
			return new Api.Kalendar
			{
				ExterneId                         = kalendar.ExterneId,
				IdKalendara                       = kalendar.IdKalendara,
				IdOupzs                           = kalendar.IdOUPZS == null ? (JruzEntity?)null : JruzEntity.Oupzs(kalendar.IdOUPZS?.extension),
				IdZmenil                          = kalendar.IdZmenil == null ? (JruzEntity?)null : new JruzEntity(kalendar.IdZmenil.root.oid, kalendar.IdZmenil.extension),
				JePotrebnyVymennyListok           = kalendar.JePotrebnyVymennyListok,
				Nazov                             = kalendar.Nazov,
				PlatnostKalendaraDo               = kalendar.PlatnostKalendaraDo,
				PlatnostKalendaraOd               = kalendar.PlatnostKalendaraOd,
				Poplatok                          = kalendar.Poplatok,
				PotvrditObjednavkuAutomaticky     = kalendar.PotvrditObjednavkuAutomaticky,
				Poznamka                          = kalendar.Poznamka,
				TypKalendara                      = kalendar.TypKalendara.FromEHealthObjednaniaType(),
				Zmenene                           = kalendar.Zmenene,
				Zmenil                            = kalendar.Zmenil,
				ZoznamCasovychIntervalov          = kalendar.ZoznamCasovychIntervalov?.Select(casovyInterval => casovyInterval.FromEHealthObjednaniaType()).ToList() ?? new List<Api.CasovyInterval>()
			};
		}

		/// <summary>
		/// A null DruhVysetrenia list becomes an empty list. Each CV entry goes through
		/// FromEHealthObjecnaniaCv, which parses the scheme version as an integer and can throw.
		/// </summary>
		public static Api.CasovyInterval FromEHealthObjednaniaType(this Xsd.Objednania.CasovyInterval casovyInterval)
		{
			return new Api.CasovyInterval
			{
				CasDo                   = casovyInterval.CasDo,
				CasOd                   = casovyInterval.CasOd,
				DenVTyzdni              = casovyInterval.DenVTyzdni.FromEHealthObjednaniaType(),
				DlzkaCasovehoSlotu      = casovyInterval.DlzkaCasovehoSlotu,
				DruhVysetrenia          = casovyInterval.DruhVysetrenia?.Select(druhVysetrenia => druhVysetrenia.FromEHealthObjecnaniaCv()).ToList() ?? new List<JruzCodingSchemeEntry>(),
				IdIntervalu             = casovyInterval.IdIntervalu,
				IdKalendara             = casovyInterval.IdKalendara,
				MaxObjednavokNaCasovySlot = casovyInterval.MaxObjednavokNaCasovySlot,
				Poznamka                = casovyInterval.Poznamka,
				TypIntervalu            = casovyInterval.TypIntervalu.FromEHealthObjednaniaType()
			};
		}

		/// <summary>
		/// Personal details are attached only when the order has a non-blank Asid and a matching
		/// entry exists in patients. patients is enumerated only in that case. If several entries
		/// share the Asid, the first one wins; if none match, OsobneUdajePrZs stays null.
		/// </summary>
		public static Api.Objednavka FromEHealthObjednaniaType(this Xsd.Objednania.Objednavka objednavka, IEnumerable<AnonymPersonalDataPlain> patients)
		{
			PatientPersonalInfo osobneUdajePrZs = null;
			if (string.IsNullOrWhiteSpace(objednavka.Asid) == false)
			{
				// String == compares ordinally, so the match is case-sensitive and exact.
				var patientAnonymData = patients.FirstOrDefault(patient => patient.AsId == objednavka.Asid);
				if (patientAnonymData != null)
				{
					osobneUdajePrZs = new PatientPersonalInfo
					{
						Email          = patientAnonymData.Email,
						KrstneMeno     = patientAnonymData.FirstName,
						Priezvisko     = patientAnonymData.LastName,
						RokNarodenia   = patientAnonymData.YearOfBirth,
						TelefonneCislo = patientAnonymData.Phone
					};
				}
			}

			// IdPrZS is converted without a null-conditional, so it must be present. The other II
			// identifiers and both coded values are optional and stay null when absent.
			return new Api.Objednavka
			{
				CisloObjednavky             = objednavka.CisloObjednavky,
				DatumPotvrdenia             = objednavka.DatumPotvrdenia,
				DovodZrusenia               = objednavka.DovodZrusenia?.FromEHealthObjecnaniaCv(),
				DruhVysetrenia              = objednavka.DruhVysetrenia?.FromEHealthObjecnaniaCv(),
				ExterneId                   = objednavka.ExterneId,
				IdKalendara                 = objednavka.IdKalendara,
				IdObjednavky                = objednavka.IdObjednavky,
				IdOupzs                     = objednavka.IdOUPZS?.JruzEntityFromEHealthObjednaniaType(),
				IdPotvrdil                  = objednavka.IdPotvrdil?.JruzEntityFromEHealthObjednaniaType(),
				IdPrZs                      = objednavka.IdPrZS.JruzEntityFromEHealthObjednaniaType(),
				IdZmenil                    = objednavka.IdZmenil?.JruzEntityFromEHealthObjednaniaType(),
				IdZrusil                    = objednavka.IdZrusil?.JruzEntityFromEHealthObjednaniaType(),
				OsobneUdajePrZs             = osobneUdajePrZs,
				Poznamka                    = objednavka.Poznamka,
				StavObjednavky              = objednavka.StavObjednavky.FromEHealthObjednaniaType(),
				TerminObjednania            = objednavka.TerminObjednania,
				TypIntervalu                = objednavka.TypIntervalu.FromEHealthObjednaniaType(),
				VyvolavaciKod               = objednavka.VyvolavaciKod,
				ZaslatUpozornenieNaBliziaciSaTermin = objednavka.ZaslatUpozornenieNaBliziaciSaTermin,
				Zmenene                     = objednavka.Zmenene,
				Zrusene                     = objednavka.Zrusene
			};
		}

		/// <summary>
		/// Only IdKalendara is nullable here, so it alone gets a Specified flag, set from HasValue.
		/// </summary>
		public static Xsd.Objednania.NaplanovanaObjednavka ToEHealthObjednaniaType(this Api.NaplanovanaObjednavka naplanovanaObjednavka)
		{
			return new Xsd.Objednania.NaplanovanaObjednavka
			{
				ExterneId            = naplanovanaObjednavka.ExterneId,
				IdKalendara          = naplanovanaObjednavka.IdKalendara,
				IdKalendaraSpecified = naplanovanaObjednavka.IdKalendara.HasValue,
				IdObjednavky         = naplanovanaObjednavka.IdObjednavky,
				TerminVysetrenia     = naplanovanaObjednavka.TerminVysetrenia
			};
		}

		/// <summary>
		/// TypNedostupnosti is a CV, so it goes through FromEHealthObjecnaniaCv, including its
		/// integer version parse. A missing substitute entity stays null.
		/// </summary>
		public static Api.Nedostupnost FromEHealthObjednaniaType(this Xsd.Objednania.Nedostupnost nedostupnost)
		{
			return new Api.Nedostupnost
			{
				DatumCasDo        = nedostupnost.DatumCasDo,
				DatumCasOd        = nedostupnost.DatumCasOd,
				ExterneId         = nedostupnost.ExterneId,
				IdKalendara       = nedostupnost.IdKalendara,
				IdNedostupnosti   = nedostupnost.IdNedostupnosti,
				Poznamka          = nedostupnost.Poznamka,
				TypNedostupnosti  = nedostupnost.TypNedostupnosti.FromEHealthObjecnaniaCv(),
				ZastupujeOupzs    = nedostupnost.ZastupujeOuPZS?.JruzEntityFromEHealthObjednaniaType()
			};
		}

		/// <summary>
		/// The per-item result is copied as received. KodChyby and PopisChyby are not interpreted
		/// here, so callers decide what an error code means.
		/// </summary>
		public static Api.SpracovanaNedostupnost FromEHealthObjednaniaType(this Xsd.Objednania.SpracovanaNedostupnost nedostupnost)
		{
			return new Api.SpracovanaNedostupnost
			{
				ExterneId       = nedostupnost.ExterneId,
				IdNedostupnosti = nedostupnost.IdNedostupnosti,
				KodChyby        = nedostupnost.KodChyby,
				PopisChyby      = nedostupnost.PopisChyby
			};
		}

		/// <summary>
		/// NovyStav is mapped by whichever StavObjednavky overload matches its static type. That
		/// overload throws for a state outside the five known values.
		/// </summary>
		public static Api.KolidujucaObjednavka FromEHealthObjednaniaType(this Xsd.Objednania.KolidujucaObjednavka kolidujucaObjednavka)
		{
			return new Api.KolidujucaObjednavka
			{
				ExterneId    = kolidujucaObjednavka.ExterneId,
				IdObjednavky = kolidujucaObjednavka.IdObjednavky,
				KodChyby     = kolidujucaObjednavka.KodChyby,
				NovyStav     = kolidujucaObjednavka.NovyStav.FromEHealthObjednaniaType(),
				PopisChyby   = kolidujucaObjednavka.PopisChyby
			};
		}

		/// <summary>
		/// The Xsd object is filled field by field, and each optional Api value maps to null or to
		/// an unspecified flag rather than to a default.
		/// </summary>
		public static Xsd.Objednania.NovaObjednavka ToEHealthObjednaniaType(this Api.NovaObjednavka novaObjednavka)
		{
			var n = new Xsd.Objednania.NovaObjednavka();
			// The null-conditional keeps DruhVysetrenia null when no examination type is chosen.
			// Without it, the CV overload would be called on a missing value.
			n.DruhVysetrenia                           = novaObjednavka.DruhVysetrenia?.ToEHealthObjednaniaType();
			n.ExterneId                                = novaObjednavka.ExterneId;
			n.IdKalendara                              = novaObjednavka.IdKalendara;
			n.IdKalendaraSpecified                     = novaObjednavka.IdKalendara.HasValue;
			// IdPrZs is optional here and goes through the JruzEntity-to-II overload only when
			// present.
			n.IdPrZS                                   = novaObjednavka.IdPrZs?.ToEHealthObjednaniaType();
			n.Poznamka                                 = novaObjednavka.Poznamka;
			n.TerminVysetrenia                         = novaObjednavka.TerminVysetrenia;
			n.TypIntervalu                             = novaObjednavka.TypIntervalu.ToEHealthObjednaniaType();
			n.ZaslatUpozornenieNaBliziaciSaTermin      = novaObjednavka.ZaslatUpozornenieNaBliziaciSaTermin;
			// The reminder flag and its Specified companion get the same value. A true request
			// sends (true, true), and a false one sends (false, false), which marks the element as
			// not specified.
			n.ZaslatUpozornenieNaBliziaciSaTerminSpecified = novaObjednavka.ZaslatUpozornenieNaBliziaciSaTermin;
			// PacientData is set from the result of EpzpManager.EncryptPatientPersonalInfo, called
			// with the order's personal details.
			n.PacientData                              = EpzpManager.EncryptPatientPersonalInfo(novaObjednavka.OsobneUdajePrZs);
			return n;
		}

		/// <summary>
		/// Returns null for a missing entity. Otherwise the entity's Value becomes the extension
		/// and its Oid becomes the root, the same layout as the II conversions below.
		/// </summary>
		public static IIEhrSystem ToEHealthObjednaniaEhrSystem(this JruzEntity? ehrSystem)
		{
			if (ehrSystem == null)
				return null;

			return new IIEhrSystem
			{
				extension = ehrSystem.Value.Value,
				root      = new OID
				{
					oid = ehrSystem.Value.Oid
				}
			};
		}

		/// <summary>
		/// The II layout used throughout is extension = Value and root.oid = Oid.
		/// </summary>
		public static Xsd.Objednania.II ToEHealthObjednaniaType(this JruzExtId jruzExtId)
		{
			return new Xsd.Objednania.II
			{
				extension = jruzExtId.Value,
				root      = new OID {oid = jruzExtId.Oid}
			};
		}

		/// <summary>
		/// Reverses the II layout; the constructor takes the oid first and the value second. A null
		/// root throws NullReferenceException.
		/// </summary>
		public static JruzExtId JruzExtIdFromEHealthObjednaniaType(this Xsd.Objednania.II ii)
		{
			return new JruzExtId(ii.root.oid, ii.extension);
		}

		/// <summary>
		/// This is the same mapping as JruzExtIdFromEHealthObjednaniaType, but it produces a
		/// JruzEntity. The order conversions above use it for their II identifiers.
		/// </summary>
		public static JruzEntity JruzEntityFromEHealthObjednaniaType(this Xsd.Objednania.II ii)
		{
			return new JruzEntity(ii.root.oid, ii.extension);
		}

		/// <summary>
		/// This is the outbound counterpart of JruzEntityFromEHealthObjednaniaType. A round trip
		/// keeps both oid and value.
		/// </summary>
		public static Xsd.Objednania.II ToEHealthObjednaniaType(this JruzEntity jruzEntity)
		{
			return new Xsd.Objednania.II
			{
				extension = jruzEntity.Value,
				root      = new OID {oid = jruzEntity.Oid}
			};
		}

		/// <summary>
		/// The version is written with ToString and read back with int.Parse; for example, Version
		/// 3 becomes "3" and then 3 again. codingSchemeName is sent, but FromEHealthObjecnaniaCv
		/// does not read it, so SchemeName is not restored on the way back.
		/// </summary>
		public static Xsd.Objednania.CV ToEHealthObjednaniaType(this JruzCodingSchemeEntry jruzExtId)
		{
			return new Xsd.Objednania.CV
			{
				codeValue           = jruzExtId.Value,
				codingScheme        = new OID {oid = jruzExtId.Oid},
				codingSchemeVersion = jruzExtId.Version.ToString(),
				displayName         = jruzExtId.DisplayName,
				codingSchemeName    = jruzExtId.SchemeName
			};
		}

		/// <summary>
		/// int.Parse throws FormatException for a non-integer codingSchemeVersion and
		/// ArgumentNullException when it is null. codingScheme must also be non-null.
		/// </summary>
		public static JruzCodingSchemeEntry FromEHealthObjecnaniaCv(this Xsd.Objednania.CV cv)
		{
			return new JruzCodingSchemeEntry(cv.codingScheme.oid, cv.codeValue, cv.displayName, int.Parse(cv.codingSchemeVersion));
		}

		/// <summary>
		/// The error fields and the new date are copied unchanged. NovyStav goes through the
		/// StavObjednavky overload that matches its static type.
		/// </summary>
		public static Api.NovyStavObjednavky FromEHealthObjednaniaType(this Xsd.Objednania.NovyStavObjednavky novyStavObjednavky)
		{
			return new Api.NovyStavObjednavky
			{
				KodChyby            = novyStavObjednavky.KodChyby,
				PopisChyby          = novyStavObjednavky.PopisChyby,
				ExterneId           = novyStavObjednavky.ExterneId,
				IdObjednavky        = novyStavObjednavky.IdObjednavky,
				NovyTerminVysetrenia = novyStavObjednavky.NovyTerminVysetrenia,
				NovyStav            = novyStavObjednavky.NovyStav.FromEHealthObjednaniaType()
			};
		}

		/// <summary>
		/// A null state maps to null instead of throwing. The five named states map one to one, and
		/// any other value throws.
		/// </summary>
		public static Api.StavObjednavky? FromEHealthObjednaniaType(this Xsd.Objednania.StavObjednavky? objednavkaNovyStav)
		{
			switch (objednavkaNovyStav)
			{
				case null:                                               return null;
				case Xsd.Objednania.StavObjednavky.Nova:                 return Api.StavObjednavky.Nova;
				case Xsd.Objednania.StavObjednavky.Potvrdena:            return Api.StavObjednavky.Potvrdena;
				case Xsd.Objednania.StavObjednavky.Realizovana:          return Api.StavObjednavky.Realizovana;
				case Xsd.Objednania.StavObjednavky.Zrusena:              return Api.StavObjednavky.Zrusena;
				case Xsd.Objednania.StavObjednavky.PacientSaNedostavil:  return Api.StavObjednavky.PacientSaNedostavil;
				default:                                                 throw new ArgumentOutOfRangeException(nameof(objednavkaNovyStav), objednavkaNovyStav, null);
			}
		}

		/// <summary>
		/// This non-nullable variant has no null case. It is picked for non-nullable fields such as
		/// Objednavka.StavObjednavky.
		/// </summary>
		public static Api.StavObjednavky FromEHealthObjednaniaType(this Xsd.Objednania.StavObjednavky objednavkaNovyStav)
		{
			switch (objednavkaNovyStav)
			{
				case Xsd.Objednania.StavObjednavky.Nova:                 return Api.StavObjednavky.Nova;
				case Xsd.Objednania.StavObjednavky.Potvrdena:            return Api.StavObjednavky.Potvrdena;
				case Xsd.Objednania.StavObjednavky.Realizovana:          return Api.StavObjednavky.Realizovana;
				case Xsd.Objednania.StavObjednavky.Zrusena:              return Api.StavObjednavky.Zrusena;
				case Xsd.Objednania.StavObjednavky.PacientSaNedostavil:  return Api.StavObjednavky.PacientSaNedostavil;
				default:                                                 throw new ArgumentOutOfRangeException(nameof(objednavkaNovyStav), objednavkaNovyStav, null);
			}
		}

		/// <summary>
		/// This outbound nullable variant returns null for a missing state, so the target field
		/// also stays null.
		/// </summary>
		public static Xsd.Objednania.StavObjednavky? ToEHealthObjednaniaType(this Api.StavObjednavky? objednavkaNovyStav)
		{
			switch (objednavkaNovyStav)
			{
				case null:                                    return null;
				case Api.StavObjednavky.Nova:                 return Xsd.Objednania.StavObjednavky.Nova;
				case Api.StavObjednavky.Potvrdena:            return Xsd.Objednania.StavObjednavky.Potvrdena;
				case Api.StavObjednavky.Realizovana:          return Xsd.Objednania.StavObjednavky.Realizovana;
				case Api.StavObjednavky.Zrusena:              return Xsd.Objednania.StavObjednavky.Zrusena;
				case Api.StavObjednavky.PacientSaNedostavil:  return Xsd.Objednania.StavObjednavky.PacientSaNedostavil;
				default:                                      throw new ArgumentOutOfRangeException(nameof(objednavkaNovyStav), objednavkaNovyStav, null);
			}
		}

		/// <summary>
		/// This outbound non-nullable variant rejects any value outside the five named states.
		/// </summary>
		public static Xsd.Objednania.StavObjednavky ToEHealthObjednaniaType(this Api.StavObjednavky objednavkaNovyStav)
		{
			switch (objednavkaNovyStav)
			{
				case Api.StavObjednavky.Nova:                 return Xsd.Objednania.StavObjednavky.Nova;
				case Api.StavObjednavky.Potvrdena:            return Xsd.Objednania.StavObjednavky.Potvrdena;
				case Api.StavObjednavky.Realizovana:          return Xsd.Objednania.StavObjednavky.Realizovana;
				case Api.StavObjednavky.Zrusena:              return Xsd.Objednania.StavObjednavky.Zrusena;
				case Api.StavObjednavky.PacientSaNedostavil:  return Xsd.Objednania.StavObjednavky.PacientSaNedostavil;
				default:                                      throw new ArgumentOutOfRangeException(nameof(objednavkaNovyStav), objednavkaNovyStav, null);
			}
		}

		/// <summary>
		/// The three interval types map by name. An unlisted value throws instead of being sent.
		/// </summary>
		public static Xsd.Objednania.TypCasovehoIntervalu ToEHealthObjednaniaType(this Api.TypCasovehoIntervalu typIntervalu)
		{
			switch (typIntervalu)
			{
				case Api.TypCasovehoIntervalu.OtvaracieHodiny:        return Xsd.Objednania.TypCasovehoIntervalu.OtvaracieHodiny;
				case Api.TypCasovehoIntervalu.OrdinacneHodiny:        return Xsd.Objednania.TypCasovehoIntervalu.OrdinacneHodiny;
				case Api.TypCasovehoIntervalu.DoplnkoveOrdinacneHodiny: return Xsd.Objednania.TypCasovehoIntervalu.DoplnkoveOrdinacneHodiny;
				default:                           throw new ArgumentOutOfRangeException(nameof(typIntervalu), typIntervalu, null);
			}
		}

		/// <summary>
		/// This inverse of the outbound interval-type mapping throws for any value received outside
		/// the three known types.
		/// </summary>
		public static Api.TypCasovehoIntervalu FromEHealthObjednaniaType(this Xsd.Objednania.TypCasovehoIntervalu typIntervalu)
		{
			switch (typIntervalu)
			{
				case Xsd.Objednania.TypCasovehoIntervalu.OtvaracieHodiny:        return Api.TypCasovehoIntervalu.OtvaracieHodiny;
				case Xsd.Objednania.TypCasovehoIntervalu.OrdinacneHodiny:        return Api.TypCasovehoIntervalu.OrdinacneHodiny;
				case Xsd.Objednania.TypCasovehoIntervalu.DoplnkoveOrdinacneHodiny: return Api.TypCasovehoIntervalu.DoplnkoveOrdinacneHodiny;
				default:                           throw new ArgumentOutOfRangeException(nameof(typIntervalu), typIntervalu, null);
			}
		}

		/// <summary>
		/// The Api members Vuc and Pzs map to the uppercase Xsd members VUC and PZS, so the mapping
		/// must be by name.
		/// </summary>
		public static Xsd.Objednania.TypKalendara ToEHealthObjednaniaType(this Api.TypKalendara typKalendara)
		{
			switch (typKalendara)
			{
				case Api.TypKalendara.Vuc: return Xsd.Objednania.TypKalendara.VUC;
				case Api.TypKalendara.Pzs: return Xsd.Objednania.TypKalendara.PZS;
				default:                   throw new ArgumentOutOfRangeException(nameof(typKalendara), typKalendara, null);
			}
		}

		/// <summary>
		/// This inverse of the calendar-type mapping throws for an unknown received value.
		/// </summary>
		public static Api.TypKalendara FromEHealthObjednaniaType(this Xsd.Objednania.TypKalendara typKalendara)
		{
			switch (typKalendara)
			{
				case Xsd.Objednania.TypKalendara.VUC: return Api.TypKalendara.Vuc;
				case Xsd.Objednania.TypKalendara.PZS: return Api.TypKalendara.Pzs;
				default:                              throw new ArgumentOutOfRangeException(nameof(typKalendara), typKalendara, null);
			}
		}

		/// <summary>
		/// Days are matched by name, Pondelok through Nedela, not by numeric value. Any difference
		/// in the underlying numbering of the two enums therefore has no effect.
		/// </summary>
		public static Xsd.Objednania.DenVTyzdni ToEHealthObjednaniaType(this Api.DenVTyzdni denVTyzdni)
		{
			switch (denVTyzdni)
			{
				case Api.DenVTyzdni.Pondelok: return Xsd.Objednania.DenVTyzdni.Pondelok;
				case Api.DenVTyzdni.Utorok:   return Xsd.Objednania.DenVTyzdni.Utorok;
				case Api.DenVTyzdni.Streda:   return Xsd.Objednania.DenVTyzdni.Streda;
				case Api.DenVTyzdni.Stvrtok:  return Xsd.Objednania.DenVTyzdni.Stvrtok;
				case Api.DenVTyzdni.Piatok:   return Xsd.Objednania.DenVTyzdni.Piatok;
				case Api.DenVTyzdni.Sobota:   return Xsd.Objednania.DenVTyzdni.Sobota;
				case Api.DenVTyzdni.Nedela:   return Xsd.Objednania.DenVTyzdni.Nedela;
				default:                      throw new ArgumentOutOfRangeException(nameof(denVTyzdni), denVTyzdni, null);
			}
		}

		/// <summary>
		/// This inverse day mapping throws for a value outside the seven named days.
		/// </summary>
		public static Api.DenVTyzdni FromEHealthObjednaniaType(this Xsd.Objednania.DenVTyzdni denVTyzdni)
		{
			switch (denVTyzdni)
			{
				case Xsd.Objednania.DenVTyzdni.Pondelok: return Api.DenVTyzdni.Pondelok;
				case Xsd.Objednania.DenVTyzdni.Utorok:   return Api.DenVTyzdni.Utorok;
				case Xsd.Objednania.DenVTyzdni.Streda:   return Api.DenVTyzdni.Streda;
				case Xsd.Objednania.DenVTyzdni.Stvrtok:  return Api.DenVTyzdni.Stvrtok;
				case Xsd.Objednania.DenVTyzdni.Piatok:   return Api.DenVTyzdni.Piatok;
				case Xsd.Objednania.DenVTyzdni.Sobota:   return Api.DenVTyzdni.Sobota;
				case Xsd.Objednania.DenVTyzdni.Nedela:   return Api.DenVTyzdni.Nedela;
				default:                                 throw new ArgumentOutOfRangeException(nameof(denVTyzdni), denVTyzdni, null);
			}
		}
	}
}
