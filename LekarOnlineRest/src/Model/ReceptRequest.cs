/*
 * Request and response shapes for processing: a request carries a list of items, each with a
 * string idrcp and optional patient fields, and a response lists string ids, each with an integer
 * vysledok.
 */
using System.Collections.Generic;

namespace LekarOnlineRest.Model
{
	public class ReceptNaSpracovanie
	{
		public string idrcp { get; set; }
		public string rodneCislo { get; set; }
        public string email { get; set; }
        public int? pacientId { get; set; }
    }
	public class SpracovaniePoziadaviekNaReceptResponse
	{
        public List<StiahnutyRecept> stiahnuteRecepty { get; set; }
    }
	public class SpracovaniePoziadaviekNaReceptRequest
	{
        public List<ReceptNaSpracovanie> spracovaneRecepty { get; set; }
	}
	public class StiahnutyRecept
	{
		public string idReceptu { get; set; }
		public int vysledok { get; set; }
	}
}
