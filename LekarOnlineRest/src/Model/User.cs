/*
 * Flat account record with identity, contact, address, role and token fields; patientId and
 * vytvorene are nullable, so missing values stay null rather than defaulting to zero.
 */
using System;

namespace LekarOnlineRest.Model
{
	public class User
	{
		public int id { get; set; }
		public string title { get; set; }
		public string firstName { get; set; }
		public string lastName { get; set; }
		public string email { get; set; }
		public string rodnec { get; set; }
		public string mobil { get; set; }
		public string ulica { get; set; }
		public string psc { get; set; }
		public string mesto { get; set; }
		public string username { get; set; }
		public string role { get; set; }
		public int? patientId { get; set; }
		public DateTime? vytvorene { get; set; }
		public string token { get; set; }
	}
}
