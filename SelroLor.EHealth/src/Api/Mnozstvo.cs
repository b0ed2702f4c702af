using System;
using Newtonsoft.Json;

namespace SelroLor.EHealth.Api {
	/// <summary>
	/// Množstvo a jednotka dávky
	/// </summary>
	public class Mnozstvo {
		/// <summary>
		/// The parameterless constructor lets the JSON serializer build an instance.
		/// </summary>
		public Mnozstvo () { }

		/// <summary>
		/// Pairs a number with its unit, for example 120 with a mmHg unit entry.
		/// </summary>
		public Mnozstvo ( Double hodnota, JruzCodingSchemeEntry jednotka ) {
			Hodnota = hodnota;
			Jednotka = jednotka;
		}

		/// <summary>
		/// Číselná hodnota podávaného lieku, krvného tlaku atď..
		/// </summary>
		public double Hodnota { get; set; }

		/// <summary>
		/// jednotka
		/// </summary>
		public JruzCodingSchemeEntry Jednotka { get; set; }
	}
}
