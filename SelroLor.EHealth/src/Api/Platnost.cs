/*
 * Holds a validity range with nullable start and end; many registry types reuse it.
 */
using System;
using JetBrains.Annotations;

namespace SelroLor.EHealth.Api {
	[PublicAPI]
	public class Platnost {
		[CanBeNull]
		public DateTime? Od { get; set; }
		[CanBeNull]
		public DateTime? Do { get; set; }
	}
}
