/*
 * Holds an optional birth date and an optional Miesto as birthplace.
 */
using System;
using JetBrains.Annotations;

namespace SelroLor.EHealth.Api {
	[PublicAPI]
	public class NarodenieOsoby {
		[CanBeNull]
		public DateTime? DateOfBirth { get; set; }

		[CanBeNull]
		public Miesto PlaceOfBirth { get; set; }
	}
}
