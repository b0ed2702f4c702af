/*
 * Holds an optional death date, a Miesto for place of death and a free-text Status.
 */
using System;
using JetBrains.Annotations;

namespace SelroLor.EHealth.Api {
	public class SmrtOsoby {
		[CanBeNull]
		public DateTime? DateOfDeath { get; set; }

		[CanBeNull]
		public Miesto PlaceOfDeath { get; set; }

		[CanBeNull]
		public string Status { get; set; }
	}
}
