/*
 * Records a device in use as a health problem record, with implant date kept as free text and the
 * trade name as a JruzEntity.
 */
namespace SelroLor.EHealth.Api {
	public class PouzivanaZdravotnickaPomocka : PacientskySumarZaznamZdravotnehoProblemu {
		public JruzCodingSchemeEntry? Druh { get; set; }

		public string DatumImplantacie { get; set; }

		public JruzEntity? ObchodnyNazov { get; set; }

		public string PopisZdravotnickejPomocky { get; set; }
	}
}
