/*
 * Wraps a list of NovyStavObjednavky so several order status changes travel together.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using Newtonsoft.Json;

namespace SelroLor.EHealth.Api {
	public class ZmenaStavuObjednavky {
		[CanBeNull]
		public IList<NovyStavObjednavky> NoveStavyObjednavok { get; set; }
	}
}
