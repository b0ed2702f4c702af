using JetBrains.Annotations;
using Newtonsoft.Json;

namespace SelroLor.EHealth.Api {
	/// <summary>
	/// Common fields of patient summary records: the eHealth id, sensitivity, owning provider and
	/// author.
	/// </summary>
	[PublicAPI]
	public abstract class PacientskySumarBase {
		/// <summary>
		/// Unikátny identifikátor záznamu v ramci eHealth
		/// </summary>
		[NotNull]
		public JruzExtId Id { get; set; }

		/// <summary>
		/// Citlivost zaznamu AT1 Bežná citlivosť AT2 Citlivý obsah AT3 Uzavreté
		/// na pripomienkovanie AT4 Vysoko citlivose
		/// </summary>
		[CanBeNull]
		public Citlivost Citlivost { get; set; }

		/// <summary>
		/// Uchovava OID organizacnej jednotky (oupzs), v ktorej bol zaznam
		/// ulozeny. Pri zazname reprezentujucom liek sa ukladá ID miesta
		/// predpisu Rc_PrZs prostredníctvom triedy JruzEntity, pri všeobecnom
		/// zázname ID poskytovateľa Rc_PrZs (zdravotnícke zariadenie) a
		/// ak je vyplnene oupzs v tomto objekte, potom sa ulozi do poľa oupzs v
		/// objekte JruzEntity
		/// </summary>
		[NotNull]
		public JruzEntity IdPrZs { get; set; }

		/// <summary>
		/// Zdravotnicky pracovnik, ktory zapisal dany record
		/// </summary>
		[CanBeNull]
		public HealthProfessionalInformations Performer { get; internal set; }
	}
}
