/*
 * Maps rows of table DietetickePotraviny, whose columns carry a dip prefix that the property names
 * drop.
 */
using System.ServiceModel;
using ServiceStack.DataAnnotations;

namespace SelroLor.EHealth.Database
{
	[Alias("DietetickePotraviny")]
	public class DietetickaPotravinaDbPoco
	{
		[Alias("dipJruzId")]
		public string JruzId { get; set; }

		[Alias("dipNazov")]
		public string Nazov { get; set; }

		[Alias("dipDoplnokNazvu")]
		public string DoplnokNazvu { get; set; }

		[Alias("dipSuklKod")]
		public string SuklKod { get; set; }

		/// <summary>
		/// This and JruzAplikacnaFormaVer are nullable ints, so the matching columns may hold null.
		/// </summary>
		[Alias("dipDlzkaPlatnostiReceptu")]
		public int? DlzkaPlatnostiReceptu { get; set; }

		[Alias("dipJruzAplikacnaForma")]
		public string JruzAplikacnaForma { get; set; }

		[Alias("dipJruzAplikacnaFormaVer")]
		public int? JruzAplikacnaFormaVer { get; set; }

		[Alias("dipWinAmbId")]
		public string WinAmbId { get; set; }
	}
}
