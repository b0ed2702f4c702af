using System.Collections.Generic;

namespace LekarOnlineRest.Model
{
	public class PoslanaSprava
	{
        //Objekt, ktorý sa posiela do API
        public int? idLekar { get; set; } /// Nastaviť na NULL v prípade že je ident pacienta
        public int? idOdpoved { get; set; } /// nastaviť na NULL ak nejde o odpoved na původnú správu. Ak je nastavenú na != NULL prepisuje sa obsah již existujúcej správy
        public string email { get; set; }
        public string idPacient { get; set; } //'idPacient': Nastaviť unikátny idPacient, alebo null ak je ident. lekár.
        public string sprava { get; set; }
        public List<int> dokumentId { get; set; } //zoznam id dokumentov - spracovanie prebieha v API na strane pacienta ak nie je prázdny
		/// <summary>
		/// Nothing here enforces that only one of idLekar and idPacient is set; dokumentId is kept
		/// by reference, so later edits to the list reach this request.
		/// </summary>
		public PoslanaSprava(int? idLekar, int? idOdpoved, string email, string idPacient, string sprava, List<int> dokumentId)
		{
            this.idLekar = idLekar;
            this.idOdpoved = idOdpoved;
            this.email = email;
            this.idPacient = idPacient;
            this.sprava = sprava;
            this.dokumentId = dokumentId;
		}
	}
}
