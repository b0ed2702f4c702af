using System;
using JetBrains.Annotations;
using Newtonsoft.Json;

namespace SelroLor.EHealth.Api {
	/// <summary>
	/// Change of a record's state, with its author, the time from the eHealth server and the
	/// reason.
	/// </summary>
	[PublicAPI]
	public class ZmenaStavuZaznamu {
		/// <summary>
		/// ZP, ktory zmenil stav zaznamu
		/// </summary>
		[CanBeNull]
		public ZdravotnickyPracovnikOdbornehoUtvaru Autor { get; set; }

		/// <summary>
		/// Čas uvedený na serveri eHealth spolu so zmenou stavu
		/// záznamu
		/// </summary>
		[CanBeNull]
		public DateTime CasZmenyStavu { get; set; }

		[CanBeNull]
		public String DovodZmenyStavu { get; set; }
	}
}
