using SelroLor.Utils.Database;
using System.Collections.Generic;

namespace SelroLor.WinRecepcia.Fx.Data.Interfaces
{
	/// <summary>
	/// Předpis pro objekt poskytující data z datového zdroje v podobě jeho nebo z jeho nejvyšší bezprostřední nadtřídy
	/// </summary>
	public interface IContentProvider
	{
		#region Public Properties
		/// <summary>
		/// Describes one configured data source together with its parameters.
		/// </summary>
		long Id { get; set; }
		
		string Abbreviation { get; set; }
		
		string Description { get; set; }
		
		bool IsActive { get; set; }
		
		bool IsPrimary { get; set; }
		
		string Name { get; set; }
		
		Dictionary<string, string> Parameters { get; set; }
		
		/// <summary>
		/// The name of the class that implements the provider.
		/// </summary>
		string ProviderClass { get; set; }
		#endregion
		
		#region Public Methods and Operators
		void Initialize(IContentProvider provider);

		/// <summary>
		/// settings is a raw array, and id names the provider record it belongs to.
		/// </summary>
		void Initialize(string[] settings, long id);
		#endregion
	}
}
