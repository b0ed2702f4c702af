using System;
using System.Collections.Generic;

namespace LekarOnlineRest.Model
{
	/// <summary>
	/// Login payload; the role is held as text, taken from the ToString() of the value given to the
	/// constructor.
	/// </summary>
	public class AuthenticateRequest
	{
		public string login { get; set; }
		public string password { get; set; }
		public string rola { get; set; }

        /// <summary>
        /// konstruktor triedy
        /// </summary>
        /// <param name="_username"></param>
        /// <param name="_login"></param>
        /// <param name="_rola"></param>
		public AuthenticateRequest(string _username, string _login, LorreRoRolastring _rola)
		{
			login = _username;
			password = _login;
			rola = _rola.ToString();
		}
    }
    //V závislosti na implementácii bude buď rodnec alebo email s hodnotou prázdny reťazec - zatiaľ bude PHP API
    //vyžadovať obidva
    public class IdentifikaciaPacienta
    {
        public string rodneCislo { get; set; }
        public string email { get; set; }
        /// <summary>
        /// konstruktor tried
        /// </summary>
        /// <param name="_rodneCislo"></param>
        /// <param name="_emil"></param>
        public IdentifikaciaPacienta(string _rodneCislo, string _emil)
        {
            rodneCislo = _rodneCislo;
            email = _emil;
        }
    } 
    public class PotvrdenieInfo
    {
        /// <summary>
        /// idPacient and idOckovanie are nullable and may each be absent; nahrate is not, so it
        /// stays DateTime.MinValue if never set.
        /// </summary>
        public int id { get; set; }
        public int? idPacient { get; set; }
        public int? idOckovanie { get; set; }
        public string typ { get; set; }
        public int velkost { get; set; }
        public string nazov { get; set; }
        public string httpContentType { get; set; }
        public string elPodpis { get; set; }
        public DateTime nahrate { get; set; }
        public string vystavilLekar { get; set; }
        public string potvrdenieTyp { get; set; }
    }
    // rozšírenie v2
    public class LekarReceptVystavenieRequest_v2
    {
        public DateTime predpisane { get; set; }
        public string davkovanie { get; set; }
        public int? idReceptPoziadavka { get; set; }
        /// <summary>
        /// Unlike LekarReceptVystavenieRequest, patient identification is nested in this object
        /// rather than kept as flat email, rodneCislo and pacientId fields.
        /// </summary>
        public OdpisPacientaRequest odpisPacienta { get; set; }
        public string kod { get; set; }
        public string nazov { get; set; }
        public string doplnok { get; set; }
        public int? pocetBaleni { get; set; }
        public string kodReceptu { get; set; }
        public DateTime? platnostReceptuDo { get; set; }


    }
    // rozšírenie v2
    //Pri vystavení receptu pre pripadu, že pacient nemá registráciu. Zároveň prepis do príslušnej kmeňovej ambulancie - na základe konfigu v zdroj
    //Pacient sa do systému insertne iba ak neexistuje existujúci mail alebo rodné číslo (Y)
    //pacientId je ignorovaný v prípade, že je nastavený
    //email je prioritný ahodnota v rodneCislo je ignorované - zatiaľ PHP API vyžaduje obe hodnoty
    //ak je vyplnené rodneCislo v emailová adresa nie je záväzná
	public class OdpisPacientaRequest
	{
        /// <summary>
        /// All three are optional here; this type does not enforce the priority rules above.
        /// </summary>
        public int? pacientId { get; set; }
        public string email { get; set; }
        public string rodneCislo { get; set; }
    }
    // zaradenie do v2, s viacerými atribútmi návratovej hodnoty
    public class OdpisPacientaResponse
    {
        /// <summary>
        /// Same identification fields as OdpisPacientaRequest, plus the patient's first and last
        /// name.
        /// </summary>
        public int? pacientId { get; set; }
        public string email { get; set; }
        public string rodneCislo { get; set; }
        public string meno { get; set; }
        public string priezvisko { get; set; }
    }
    // rozšírenie v2
    public class ReceptNaSpracovanie_v2
    {
        /// <summary>
        /// An int id here, whereas the v1 ReceptNaSpracovanie identifies a prescription by the
        /// string idrcp.
        /// </summary>
        public int idReceptu { get; set; }
        public OdpisPacientaRequest odpisPacienta { get; set; } 
    }
    public class ReceptPoziadavkaResponse_v2
    {
        /// <summary>
        /// Only this response has the template package count and the issued-prescription list; the
        /// remaining properties repeat Recept_v2 one for one.
        /// </summary>
        public int? pocetBaleniSablona { get; set; }
        public List<VystavenyReceptInfo> vystaveneReceptyInfo { get; set; }

        public OdpisPacientaResponse odpisPacienta { get; set; }
        public int idRecept { get; set; }
        public DateTime? zaevidovane { get; set; }
        public DateTime? potvrdene { get; set; }
        public DateTime? zamietnute { get; set; }
        public string kod { get; set; }
        public string kodReceptu { get; set; }
        public string nazov { get; set; }
        public string doplnok { get; set; }
        public string davkovanie { get; set; }
        public int? pocetBaleni { get; set; }
        public DateTime predpisane { get; set; }
        public DateTime spracovana { get; set; }
        //ambulancia atď. - referencuje ambulanciu ktorá vystavila recept - to iba v prípade že je zadaný kód pzs a kod lekára
        public string ambulancia { get; set; }
        /// <summary>
        /// Not nullable, so it holds 0 rather than null when no ambulance is referenced.
        /// </summary>
        public int idAmbulancia { get; set; }
        public string kodLekara { get; set; }
        public string kodPzs { get; set; }
        public DateTime? platnostReceptuDo { get; set; }
    }
    // rozšírenie v2
    public class Recept_v2
    {
        public OdpisPacientaResponse odpisPacienta { get; set; }
        public int idRecept { get; set; }
        public DateTime? zaevidovane { get; set; }
        public DateTime? potvrdene { get; set; }
        public DateTime? zamietnute { get; set; }
        public string kod { get; set; }
        public string kodReceptu { get; set; }
        public string nazov { get; set; }
        public string doplnok { get; set; }
        public string davkovanie { get; set; }
        public int? pocetBaleni { get; set; }
        public DateTime predpisane { get; set; }
        public DateTime spracovana { get; set; }
        //ambulancia atď. - referencuje ambulanciu ktorá vystavila recept - to iba v prípade že je zadaný kód pzs a kod lekára
        public string ambulancia { get; set; }
        public int idAmbulancia { get; set; }
        public string kodLekara { get; set; }
        public string kodPzs { get; set; }
        public DateTime? platnostReceptuDo { get; set; }
    }
    // rozšírenie v2
    public class SpracovaniePoziadaviekNaReceptRequest_v2
    {
        /// <summary>
        /// Null until assigned; callers must handle a missing list and an empty list as different
        /// values.
        /// </summary>
        public List<ReceptNaSpracovanie_v2> spracovaneRecepty { get; set; }
    }
    public class VystavenyReceptInfo
    {
        public int vystavenyReceptId { get; set; }
        public string kodReceptu { get; set; }
    }
    //Pri vystavení receptu pre pripadu, že pacient nemá registráciu. Zároveň prepis do príslušnej kmeňovej ambulancie - na základe konfigu v zdroj
    //Pacient sa do systému insertne iba ak neexistuje existujúci mail alebo rodné číslo (Y)
    //pacientId je ignorovaný v prípade, že je nastavený
    //email je prioritný ahodnota v rodneCislo je ignorované - zatiaľ PHP API vyžaduje obe hodnoty
    //ak je vyplnené rodneCislo v emailová adresa nie je záväzná
    public class LekarReceptVystavenieRequest
	{
		public DateTime predpisane { get; set; }
		public string davkovanie { get; set; }
        public int? idReceptPoziadavka { get; set; }
		/// <summary>
		/// Flat patient identification; LekarReceptVystavenieRequest_v2 carries the same data in
		/// odpisPacienta instead.
		/// </summary>
		public string email { get; set; }
		public string rodneCislo { get; set; }
		public string kod { get; set; }
		public string nazov { get; set; }
		public string doplnok { get; set; }
		public int? pocetBaleni { get; set; }
		public string kodReceptu { get; set; }
        public int? pacientId { get; set; }
    }
    // id lekara je identifikovany na zaklade klucu
	public class Recept
	{
		// v limituje rezulatov vráti sa počet balení šablóny
        public int? pocetBaleniSablona { get; set; }
		
		public int idRecept { get; set; }
		
		public DateTime? zaevidovane { get; set; }
		public DateTime? potvrdene { get; set; }
		public DateTime? zamietnute { get; set; }
		public string kod { get; set; }
		public string kodReceptu { get; set; }
        public string nazov { get; set; }
		public string doplnok { get; set; }
		public string davkovanie { get; set; }
		public int? pocetBaleni { get; set; }
		public DateTime predpisane { get; set; }
		public DateTime spracovana { get; set; }
		
		//data pacienta
		public int pacientId { get; set; }
        public string email { get; set; }
		public string rodnec { get; set; }
		public string pacientMeno { get; set; }
		public string pacientPriezvisko { get; set; }
        public string identifikatorPacient { get; set; }
		
        //ambulancia atď. - referencuje ambulanciu ktorá vystavila recept -ak kód ambulancie existuje
		public string ambulancia { get; set; }
		/// <summary>
		/// As in the v2 types, 0 rather than null when no ambulance code exists.
		/// </summary>
		public int idAmbulancia { get; set; }
		public string kodLekara { get; set; }
		public string kodPzs { get; set; }
	}
}
