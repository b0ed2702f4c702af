/*
 * Maps rows of table eh_Requests. The base data provider looks rows up by the RequestId and Author
 * pair, filters them by RequestState, and rewrites the state and the response, error and optional
 * parameter columns one at a time.
 */
using ServiceStack.DataAnnotations;
using RequestState = SelroLor.EHealth.Api.RequestState;

namespace SelroLor.EHealth.Database
{
	[Alias("eh_Requests")]
	public class EhRequestDbPoco
	{
		/// <summary>
		/// Filled by the database on insert; the provider never queries by it.
		/// </summary>
		[Alias("Id"), AutoIncrement, PrimaryKey]
		public long Id { get; set; }
		[Alias("RequestId"), StringLength(50), Description("GUID identifikátor requestu")]
		public string RequestId { get; set; }
		[Alias("Author"), StringLength(50), Description("JRÚZ identifikátor lekára, ktorému request patrí")]
		public string Author { get; set; }
		/// <summary>
		/// StringLength sizes the column that stores the enum value.
		/// </summary>
		[Alias("RequestState"), StringLength(25)]
		public RequestState RequestState { get; set; }
		[Alias("RequestType"), StringLength(250)]
		public RequestType RequestType { get; set; }
		[Alias("RequestParams"), Description("Šifrované parametre requestu")]
		public string RequestParams { get; set; }
		[Alias("CallerParams"), Description("Šifrované parametre používateľa")]
		public string CallerParams { get; set; }
		[Alias("ResponseParams"), Description("Šifrované parametre odpovede")]
		public string ResponseParams { get; set; }
		[Alias("ErrorParams"), Description("Šifrované parametre chyby")]
		public string ErrorParams { get; set; }
		[Alias("OptionalParams"), Description("Voliteľné parametre requestu")]
		public string OptionalParams { get; set; }
	}
}
