/*
 * Holds a date range with a required DatumOd and a nullable DatumDo.
 */
using System;
using JetBrains.Annotations;

namespace SelroLor.EHealth.Api {
	[PublicAPI]
	public class Obdobie {
		[NotNull]
		public DateTime DatumOd { get; set; }

		[CanBeNull]
		public DateTime? DatumDo { get; set; }
	}
}
