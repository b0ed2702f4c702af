namespace LekarOnlineRest
{
    /// <summary>
    /// Model pre objekt na aktualizaciu detailu lekára.
    /// </summary>
    public class RegistraciaLekarUpdate
    {
        /// <summary>
        /// Titul lekára.
        /// </summary>
        public string titul { get; set; }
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
        /// Lekár má povolené objednávanie na návštevu.
        /// </summary>
        public bool objednavanie { get; set; }
        /// <summary>
        /// Lekár má povolené objednávanie na návštevu iba pre svojich pacientov.
        /// </summary>
        public bool objednavanieIbaPreVlastnych { get; set; }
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
        /// Lekár je hlavný používateľ.
        /// </summary>
        public bool hlavny { get; set; }
    }

    /// <summary>
    /// Model pre objekt na registraciu nového lekára.
    /// </summary>
    public class RegistraciaLekar
    {
        /// <summary>
        /// ID webových služieb.
        /// </summary>
        public int zakId { get; set; }
        /// <summary>
        /// Login lekára.
        /// </summary>
        public string sn { get; set; }
        /// <summary>
        /// Nastavené prihlasovacie meno.
        /// </summary>
        public string novyLogin { get; set; }
        /// <summary>
        /// Nastavené heslo.
        /// </summary>
        public string noveHeslo { get; set; }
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
        /// Lekár má povolené objednávanie na návštevu.
        /// </summary>
        public bool objednavanie { get; set; }
        /// <summary>
        /// Lekár má povolené objednávanie na návštevu iba pre svojich pacientov.
        /// </summary>
        public bool objednavanieIbaPreVlastnych { get; set; }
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
        /// Lekár je hlavný používateľ.
        /// </summary>
        public bool hlavny { get; set; }
    }
}
