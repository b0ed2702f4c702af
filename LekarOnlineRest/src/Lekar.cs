using System;
using System.Collections.Generic;

namespace LekarOnlineRest
{
    /// <summary>
    /// Model pre objekt pre lekara vo formáte pre prijem z webových služieb.
    /// </summary>
    public class Lekar
    {
        /// <summary>
        /// Id záznamu v databáze.
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// ID webových služieb.
        /// </summary>
        public int zakId { get; set; }
        /// <summary>
        /// Login lekára.
        /// </summary>
        public string sn { get; set; }
        /// <summary>
        /// Prihlasovacie meno lekára.
        /// </summary>
        public string login { get; set; }
        /// <summary>
        /// Založené.
        /// </summary>
        public DateTime? vytvorene { get; set; }
        /// <summary>
        /// Aktualizované.
        /// </summary>
        public DateTime? aktualizovane { get; set; }
        /// <summary>
        /// Vymazané.
        /// </summary>
        public DateTime? vymazane { get; set; }
        /// <summary>
        /// Titul lekára.
        /// </summary>
        public string titul { get; set; }
        /// <summary>
        /// Meno lekára.
        /// </summary>
        public string meno { get; set; }
        /// <summary>
        /// Priezvisko lekára.
        /// </summary>
        public string priezvisko { get; set; }
        /// <summary>
        /// Celé meno lekára.
        /// </summary>
        public string celeMeno { get; set; }
        /// <summary>
        /// Ulica lekára.
        /// </summary>
        public string ulica { get; set; }
        /// <summary>
        /// Mesto lekára.
        /// </summary>
        public string mesto { get; set; }
        /// <summary>
        /// PSČ lekára.
        /// </summary>
        public string psc { get; set; }

        /// <summary>
        /// Full address as a single string. It sits next to the separate ulica, mesto and psc
        /// fields and is not built from them here.
        /// </summary>
        public string adresa { get; set; }
        /// <summary>
        /// Email lekára.
        /// </summary>
        public string email { get; set; }
        /// <summary>
        /// Telefón lekára.
        /// </summary>
        public string telefon { get; set; }
        /// <summary>
        /// Kód lekára.
        /// </summary>
        public string kodLekara { get; set; }
        /// <summary>
        /// Odbornosť lekára.
        /// </summary>
        public string odbornost { get; set; }
        /// <summary>
        /// Kód pzs, kde lekár pôsobí.
        /// </summary>
        public string kodPzs { get; set; }
        /// <summary>
        /// Názov pzs, kde lekár pôsobí.
        /// </summary>
        public string nazov { get; set; }
        /// <summary>
        /// Názov pracoviska, kde lekár pôsobí.
        /// </summary>
        public string pracovisko { get; set; }
        /// <summary>
        /// IČO pracoviska, kde lekár pôsobí.
        /// </summary>
        public string ico { get; set; }
        /// <summary>
        /// Lekár má povolené používanie systému na konzultácie.
        /// </summary>
        public bool konzultacie { get; set; }
        /// <summary>
        /// Lekár má povolené používanie systému na konzultácie iba pre svojich pacientov.
        /// </summary>
        public bool konzultacieIbaPreVlastnych { get; set; }
        /// <summary>
        /// Lekár má povolené konzultácie s pacientmi.
        /// </summary>
        public bool konzultaciePovolenePrePacienta { get; set; }

        /// <summary>
        /// Flag received together with the consultation permissions. Nothing in this class links it
        /// to konzultacie or konzultaciePovolenePrePacienta.
        /// </summary>
        public bool sluzbaKonzultacieVyzadujePozvanku { get; set; }
        /// <summary>
        /// Lekár má povolené objednávanie na návštevu.
        /// </summary>
        public bool objednavanie { get; set; }
        /// <summary>
        /// Povolené objednávanie s pacientom.
        /// </summary>
        public bool objednavaniePovolenePrePacienta { get; set; }
        /// <summary>
        /// Lekár má povolené objednávanie na návštevu iba pre svojich pacientov.
        /// </summary>
        public bool objednavanieIbaPreVlastnych { get; set; }

        /// <summary>
        /// Flag received together with the booking permissions. Nothing in this class links it to
        /// objednavanie or objednavaniePovolenePrePacienta.
        /// </summary>
        public bool sluzbaObjednavanieVyzadujePozvanku { get; set; }

        /// <summary>
        /// Id objednávacieho kalendára
        /// </summary>
        public int? objednavaciKalendar { get; set; }

        /// <summary>
        /// Lekár má povolené používanie služby na recepty.
        /// </summary>
        public bool recepty { get; set; }
        /// <summary>
        /// Lekár má povolené vystavovať recepty len svojim vlastným.
        /// </summary>
        public bool receptyIbaPreVlastnych { get; set; }
        /// <summary>
        /// Lekár má povolené používanie služby na žiadosti o ockovanie.
        /// </summary>
        public bool ockovanie { get; set; }
        /// <summary>
        /// Lekár má povolené vybavovanie žiadostí o ockovanie len pre svojich pacientov.
        /// </summary>
        public bool ockovanieIbaPreVlastnych { get; set; }
        /// <summary>
        /// Lekár môže / nesmie konfigurovať kalendar na webe.
        /// </summary>
        public bool konfigurujeKalendareWeb { get; set; }
        /// <summary>
        /// Verzia objednávania.
        /// </summary>
        public int objednavanieVerzia { get; set; }
        /// <summary>
        /// Lekár je pacientov lekár.
        /// </summary>
        public bool pacientovLekar { get; set; }
        /// <summary>
        /// Zoznam kalendárov vo verzii 1.
        /// </summary>
        public List<Kalendar> kalendare { get; set; }
        /// <summary>
        /// Zoznam kalendárov vo verzii 2.
        /// </summary>
        public List<Kalendar> kalendareV2 { get; set; }
        /// <summary>
        /// Lekár je hlavný používateľ.
        /// </summary>
        public bool hlavny { get; set; }
    }
}
