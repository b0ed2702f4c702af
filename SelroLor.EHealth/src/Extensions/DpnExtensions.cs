/*
 * Maps the stay-during-incapacity record, its address and a phone contact between the API model
 * and the XSD-generated eHealth model, in both directions. Each of these converters returns null
 * for null input, so the record converter calls the address converter without its own null check.
 * Social insurance payer data is converted only from the eHealth side.
 */
using System;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Xsd;

namespace SelroLor.EHealth.Extensions
{
	public static class DpnExtensions
	{
		public static Xsd.Dpn.PobytVCasePraceneschopnosti ToEHealthDpnType(this Api.PobytVCasePraceneschopnosti pobytVCasePraceneschopnosti)
		{
			// Null in gives null out, so an absent stay is left out of the XSD object instead of
			// becoming an empty element.
			if (pobytVCasePraceneschopnosti == null)
				return null;

			return new Xsd.Dpn.PobytVCasePraceneschopnosti
			{
				Adresa = pobytVCasePraceneschopnosti.Adresa.ToEHealthDpnType(),
				Poschodie = pobytVCasePraceneschopnosti.Poschodie,
				Poznamka = pobytVCasePraceneschopnosti.Poznamka,
				CisloBytu = pobytVCasePraceneschopnosti.CisloBytu,
				DatumPlatnostiOd = pobytVCasePraceneschopnosti.DatumPlatnostiOd.GetValueOrDefault(),
				DatumPlatnostiOdSpecified = pobytVCasePraceneschopnosti.DatumPlatnostiOd.HasValue,
			};
		}

		public static Api.PobytVCasePraceneschopnosti FromEHealthDpnType(this Xsd.Dpn.PobytVCasePraceneschopnosti pobytVCasePraceneschopnosti)
		{
			if (pobytVCasePraceneschopnosti == null)
				return null;

			return new Api.PobytVCasePraceneschopnosti
			{
				Adresa = pobytVCasePraceneschopnosti.Adresa.FromEHealthDpnType(),
				Poschodie = pobytVCasePraceneschopnosti.Poschodie,
				Poznamka = pobytVCasePraceneschopnosti.Poznamka,
				CisloBytu = pobytVCasePraceneschopnosti.CisloBytu,
				DatumPlatnostiOd = pobytVCasePraceneschopnosti.DatumPlatnostiOdSpecified ? pobytVCasePraceneschopnosti.DatumPlatnostiOd : (DateTime?) null,
			};
		}

		public static Xsd.Dpn.PobytVCasePraceneschopnostiAdresa ToEHealthDpnType(this Api.PobytVCasePraceneschopnostiAdresa adresa)
		{
			if (adresa == null)
				return null;

			return new Xsd.Dpn.PobytVCasePraceneschopnostiAdresa
			{
				Krajina = adresa.Krajina,
				Mesto = adresa.Mesto,
				Psc = adresa.Psc,
				Ulica = adresa.Ulica,
				OrientacneCislo = adresa.OrientacneCislo,
				PopisneCislo = adresa.PopisneCislo
			};
		}

		public static Api.PobytVCasePraceneschopnostiAdresa FromEHealthDpnType(this Xsd.Dpn.PobytVCasePraceneschopnostiAdresa adresa)
		{
			if (adresa == null)
				return null;

			return new Api.PobytVCasePraceneschopnostiAdresa
			{
				Krajina = adresa.Krajina,
				Mesto = adresa.Mesto,
				Psc = adresa.Psc,
				Ulica = adresa.Ulica,
				OrientacneCislo = adresa.OrientacneCislo,
				PopisneCislo = adresa.PopisneCislo
			};
		}

		/// <summary>
		/// Only the phone number is carried, placed in the contact's TelefonickyKontakt field; the
		/// reverse converter reads back just that field.
		/// </summary>
		public static Xsd.Dpn.Kontakt ToEHealthDpnType(this Api.Telefon telefon)
		{
			if (telefon == null)
				return null;

			return new Xsd.Dpn.Kontakt
			{
				TelefonickyKontakt = telefon.TelefonneCislo
			};
		}

		public static Api.Telefon FromEHealthDpnType(this Xsd.Dpn.Kontakt telefon)
		{
			if (telefon == null)
				return null;

			return new Api.Telefon
			{
				TelefonneCislo = telefon.TelefonickyKontakt
			};
		}

		#region PoistovneKomunikacneModuly

		/// <summary>
		/// Renames the abbreviated XSD fields VS, ICO and DIC to the API property names; Nazov is
		/// copied as it is.
		/// </summary>
		public static OdvadzatelSocialnehoPoistenia FromEHealthDpnType(this Xsd.SocialnePoistenie.OdvadzatelSocialnehoPoistenia odv)
		{
			if (odv == null)
				return null;

			return new OdvadzatelSocialnehoPoistenia
			{
				VariabilnySymbol = odv.VS,
				Nazov = odv.Nazov,
				Ico = odv.ICO,
				Dic = odv.DIC
			};
		}

		#endregion
	}
}
