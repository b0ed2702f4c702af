using System;
using JetBrains.Annotations;
using Newtonsoft.Json;

namespace SelroLor.EHealth.Api {
	/// <summary>
	/// Order that a provider sends to eHealth; besides the scheduled date it carries the calendar,
	/// patient, note and reminder choice.
	/// </summary>
	public class NovaObjednavka {
		/// <summary>
		/// Termin objednavky
		/// 1. Poskytovatel plánuje termin objednávky pre pacienta
		/// 2. Poskytovatel zasielajúci objednávku na výplňový čas uvedie tento
		/// termín podľa predbežnej dohody s poskytovateľom na vyplnenie volného
		/// času
		/// 3. Poskytovateľ vytvárajúci vlastnú dennú objednávku do uznesenia alebo
		/// poliklinickú uvedie cieľový termín alebo termín odkedy platí
		/// </summary>
		[NotNull]
		public DateTime TerminVysetrenia { get; set; }

		/// <summary>
		/// Druh vysetrenia podla nomenklatur typov vysetreni
		/// </summary>
		[CanBeNull]
		public JruzCodingSchemeEntry? DruhVysetrenia { get; set; }

		/// <summary>
		/// Oznacenie kalendaru v ramci RC_PR_ZS Unikátny identifikátor
		/// kalendára v rámci zdravotníckeho zariadenia (= organizačnej
		/// jednotky pracoviska) je nutné uviesť vždy, keď je objednávka
		/// posielaná do výplňového času, ostatné prípady je vhodné vyplňovať
		/// </summary>
		[CanBeNull]
		public int? IdKalendara { get; set; }

		/// <summary>
		/// Pacient Pokiaľ nie je objednaný pacient, posiela sa fiktívny pacient
		/// eHealth a jeho adresa.
		/// </summary>
		[CanBeNull]
		public JruzEntity? IdPrZs { get; set; }

		/// <summary>
		/// Poznámka zadaná užívateľom objednávky
		/// </summary>
		[CanBeNull]
		public string Poznamka { get; set; }

		/// <summary>
		/// Osobne udaje pacienta, informativne - zahrnute v API spolu z idPrZs
		/// </summary>
		[CanBeNull]
		public PatientPersonalInfo OsobneUdajePrZs { get; set; }

		/// <summary>
		/// Ak je true, pacientovi bude zaslaná časová pripomienka pred stanoveným
		/// termínom. V opačnom prípade nebude pacientovi pripomienka odoslaná.
		/// </summary>
		public bool ZaslatUpozornenieNaBliziaciSaTermin { get; set; }

		/// <summary>
		/// identifikátor časového  intervalu , v ktorej sa má čakať na vysetreni
		/// </summary>
		public TypCasovehoIntervalu TypIntervalu { get; set; }

		/// <summary>
		/// Externe id eviduje objednavajuci ZS
		/// </summary>
		[CanBeNull]
		public string ExterneId { get; set; }
	}
}
