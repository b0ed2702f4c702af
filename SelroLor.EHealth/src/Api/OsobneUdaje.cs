/*
 * Collects a person's personal data: the FyzickaOsoba identity, address, phone and internet
 * address lists, a contact person's name, birth number and other identifiers, each optional and
 * starting null.
 */
using System.Collections.Generic;
using JetBrains.Annotations;

// ReSharper disable IdentifierTypo

namespace SelroLor.EHealth.Api {
	public class OsobneUdaje {
		[CanBeNull]
		public FyzickaOsoba FyzickaOsoba { get; set; }

		[CanBeNull]
		public IList<AdresaOsoby> Adresy { get; set; }

		[CanBeNull]
		public IList<TelefonneCislo> TelefonneCisla { get; set; }

		[CanBeNull]
		public IList<InternetovaAdresa> InternetovaAdresa { get; set; }

		[CanBeNull]
		public MenoOsoby KontaktnaOsoba { get; set; }

		[CanBeNull]
		public BirthNumber? RodneCislo { get; set; }

		[CanBeNull]
		public IList<IdSubjektu> IneIdentifikatory { get; set; }
	}
}
