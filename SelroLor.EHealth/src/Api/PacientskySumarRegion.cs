/*
 * Implements IHasPaging through Strankovanie and adds a nullable AjZruseneZaznamy flag and a
 * Radenie value.
 */
using SelroLor.EHealth.Params;

namespace SelroLor.EHealth.Api
{
	public class PacientskySumarRegion : IHasPaging {
        public Strankovanie Strankovanie { get; set; }

        public bool? AjZruseneZaznamy { get; set; }

        public Radenie Radenie { get; set; }
    }
}
