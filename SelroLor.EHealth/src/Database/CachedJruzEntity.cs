/*
 * Maps rows of table eh_EntityCache, each pairing an OID and a JRÚZ value with an IsPzs value.
 */
using ServiceStack.DataAnnotations;

namespace SelroLor.EHealth.Database
{
	[Alias("eh_EntityCache")]
	public class CachedJruzEntity
	{
		[Alias("Id")]
		[PrimaryKey]
		[AutoIncrement]
		public long Id { get; set; }

		/// <summary>
		/// The Oid property is stored in column EntityType.
		/// </summary>
		[Alias("EntityType")]
		[StringLength(80)]
		[Required]
		public string Oid { get; set; }

		[Alias("JruzValue")]
		[StringLength(20)]
		[Required]
		public string JruzValue { get; set; }

		[Alias("IsPzsValue")]
		[StringLength(500)]
		[Required]
		public string IsPzsValue { get; set; }
	}
}
