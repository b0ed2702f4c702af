using NLog;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace SelroLor.EHealth.Api
{
    /// <summary>
    /// Struktúra, ktorá predstavuje unikátný identifikátor JRUZ-u pozostávajúci z 2 polí
    /// kde OID predstavuje Format Identifier od HL7 konzorcia a value predstavuje unikátný
    /// reťazec, ktorý by mal kombinovaný s OID zaručiť unikátnosť JRUZ identifikátora.
    /// </summary>
    public struct JruzExtId : IEquatable<JruzExtId>
    {
        /// <summary>
        /// Konštruktor structúry.
        /// </summary>
        /// <param name="oid">Hodnota Format Identifier-a.</param>
        /// <param name="value">Hodnota Unique identifier-a.</param>
        [JsonConstructor]
        public JruzExtId([JsonProperty("Oid")] string oid, [JsonProperty("Value")] string value)
        {
            // Deserialization comes through this constructor, so JruzType is always recomputed
            // from the OID and never read from the JSON "jruzType" field.
            Value = value;
            Oid = oid;
            // The type depends entirely on how OidConstants maps this OID string, so an OID
            // outside that mapping leaves the type to whatever GetJruzTypeFromOid returns for it.
            JruzType = OidConstants.GetJruzTypeFromOid(oid);
        }

        /// <summary>
        /// Konštruktor structúry.
        /// </summary>
        /// <param name="jruzType">Hodnota Format Identifier-a.</param>
        /// <param name="value">Hodnota Unique identifier-a.</param>
        public JruzExtId(JruzType jruzType, string value)
        {
            // Here the OID is derived from the type, which is the reverse of the other
            // constructor; both directions have to stay consistent in OidConstants or a value will
            // not survive a round trip.
            Value = value;
            JruzType = jruzType;
            Oid = OidConstants.GetOidFromJruzType(jruzType);
        }

        /// <summary>
        /// Unikátný reťazec.
        /// </summary>
        [JsonProperty("value")]
        public string Value { get; }

        /// <summary>
        /// Format Identifier od HL7 konzorcia.
        /// </summary>
        [JsonProperty("oid")]
        public string Oid { get; }

        /// <summary>
        /// Typ zdravotnickej dokumentácie.
        /// </summary>
        [JsonProperty("jruzType")]
        public JruzType JruzType { get; }

        /// <summary>
        /// There is one shared generator for all threads. System.Random is not thread safe, so
        /// every call to it goes through SyncLock.
        /// </summary>
        private static readonly Random Random = new Random();
        /// <summary>
        /// This is a dedicated lock object, kept private so outside code cannot take the same lock.
        /// </summary>
        private static readonly object SyncLock = new object();

        /// <summary>
        /// Vygeneruje unikátný identifikátor JRUZ-u do poľa value v štruktúre JruzExtId.
        /// Hodnota tohto poľa pozostáva zo SourceApplicationId + InstallationId + YYNNNNNNNN + 1 kontrolný znak.
        /// (YY = posledné 2 číslice roku v ktorom je záznam vytvorený, N=8 číslic generovaných náhodne, Check digit je
        ///  generovaný podľa modulo 10 (Luhn algoritmus); SourceApplicationId a InstallationId sú nastavené v EHealthClient.GlobalConfiguration.
        /// </summary>
        /// <returns></returns>
        public static string GenerateExtId()
        {
            // Only the installation id is checked. The source id is concatenated without a check,
            // so a null one is simply dropped from the result.
            if (string.IsNullOrWhiteSpace(EHealthClient.GlobalConfiguration.EhSystemInstallationId))
                throw new ArgumentNullException("EhSystemInstallationId", "Inštalačné ID nesmie byť prázdne.");

            // generate 8 digit random number
            int r;
            // random should be thread safe
            lock (SyncLock) r = Random.Next(1, 100_000_000);

            // The format gives two year digits followed by eight zero-padded random digits, and
            // Luhn adds one check digit. For example, r = 4521 in year 2024 gives "2400004521"
            // plus the check digit, which is 11 characters. The range is 1..99,999,999, so eight
            // digits always fit and 00000000 is never produced.
            string unique = Luhn.AppendCheckDigit((string.Format("{0:yy}{1:D8}", DateTime.Now, r))) ?? "";

            // The Luhn check digit only covers the year and random part. It does not cover the
            // source id or the installation id prefixes.
            return EHealthClient.GlobalConfiguration.EhSystemSourceId +
                   EHealthClient.GlobalConfiguration.EhSystemInstallationId +
                   unique;
        }

        /// <summary>
        /// Metóda skontroluje extension parameter. Pokiaľ je 'empty || whitespace' vygeneruje unikátný id a vráti ho ako návratovú hodnotu.
        /// </summary>
        /// <param name="extension"><see cref="JruzExtId"/>.Value pozostávajúce z prípadných veľkých alebo malých znakov [A-Z] || [a-z] a [0-9] a prípadného znaku minus či podtržítka.
        /// Max. veľkosť tohto reťazca je 35 znakov.</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static string CheckAndGenerate(string extension = null)
        {
            // Whitespace counts as empty, so a caller who passes "  " gets a freshly generated id
            // instead of their value.
            return String.IsNullOrWhiteSpace(extension) ? GenerateExtId() : extension;
        }

        /// <summary>
        /// Vytvorí JruzExtId uspôsobený pre medikačný záznam. OID = 1.3.158.00165387.100.70.10.
        /// Metóda skontroluje extension parameter. Pokiaľ je 'empty || whitespace' vygeneruje unikátný id a použije ho ako hodnotu.
        /// </summary>
        /// <returns></returns>
        public static JruzExtId MedikacnyZaznam(string extension = null)
        {
            // Each factory goes through the string constructor, so JruzType is resolved from the
            // literal OID through OidConstants. The literal and the mapping must match.
            extension = CheckAndGenerate(extension);
            var result = new JruzExtId("1.3.158.00165387.100.70.10", extension);
            return result;
        }

        /// <summary>
        /// Vytvorí JruzExtId uspôsobený pre odborné vyšetrenie. OID = 1.3.158.00165387.100.60.90.
        /// Metóda skontroluje extension parameter. Pokiaľ je 'empty || whitespace' vygeneruje unikátný id a použije ho ako hodnotu.
        /// </summary>
        /// <param name="extension"><see cref="JruzExtId"/>.Value pozostávajúce z prípadných veľkých alebo malých znakov [A-Z] || [a-z] a [0-9] a prípadného znaku minus či podtržítka.
        /// Max. veľkosť tohto reťazca je 35 znakov.</param>
        /// <returns></returns>
        public static JruzExtId OdborneVysetrenie(string extension = null)
        {
            extension = CheckAndGenerate(extension);
            var result = new JruzExtId("1.3.158.00165387.100.60.90", extension);
            return result;
        }

        /// <summary>
        /// Vytvorí JruzExtId uspôsobený pre prepúšťaciu správu. OID = 1.3.158.00165387.100.60.100.
        /// Metóda skontroluje extension parameter. Pokiaľ je 'empty || whitespace' vygeneruje unikátný id a použije ho ako hodnotu.
        /// </summary>
        /// <param name="extension"><see cref="JruzExtId"/>.Value pozostávajúce z prípadných veľkých alebo malých znakov [A-Z] || [a-z] a [0-9] a prípadného znaku minus či podtržítka.
        /// Max. veľkosť tohto reťazca je 35 znakov.</param>
        public static JruzExtId LekarskaPrepustaciaSprava(string extension = null)
        {
            extension = CheckAndGenerate(extension);
            var result = new JruzExtId("1.3.158.00165387.100.60.100", extension);
            return result;
        }

        /// <summary>
        /// Vytvorí JruzExtId uspôsobený pre zobrazovacie vyšetrenie. OID = 1.3.158.00165387.100.60.80.
        /// Metóda skontroluje extension parameter. Pokiaľ je 'empty || whitespace' vygeneruje unikátný id a použije ho ako hodnotu.
        /// </summary>
        /// <param name="extension"><see cref="JruzExtId"/>.Value pozostávajúce z prípadných veľkých alebo malých znakov [A-Z] || [a-z] a [0-9] a prípadného znaku minus či podtržítka.
        /// Max. veľkosť tohto reťazca je 35 znakov.</param>
        public static JruzExtId ZobrazovacieVysetrenie(string extension = null)
        {
            extension = CheckAndGenerate(extension);
            var result = new JruzExtId("1.3.158.00165387.100.60.80", extension);
            return result;
        }

        /// <summary>
        /// Vytvorí JruzExtId uspôsobený pre výmenný lístok. OID = 1.3.158.00165387.100.60.110.
        /// Metóda skontroluje extension parameter. Pokiaľ je 'empty || whitespace' vygeneruje unikátný id a použije ho ako hodnotu.
        /// </summary>
        /// <param name="extension"><see cref="JruzExtId"/>.Value pozostávajúce z prípadných veľkých alebo malých znakov [A-Z] || [a-z] a [0-9] a prípadného znaku minus či podtržítka.
        /// Max. veľkosť tohto reťazca je 35 znakov.</param>
        public static JruzExtId VymennyListok(string extension = null)
        {
            extension = CheckAndGenerate(extension);
            var result = new JruzExtId("1.3.158.00165387.100.60.110", extension);
            return result;
        }

        /// <summary>
        /// Vytvorí JruzExtId uspôsobený pre reštrikcný záznam. OID = 1.3.158.00165387.100.60.200.
        /// Metóda skontroluje extension parameter. Pokiaľ je 'empty || whitespace' vygeneruje unikátný id a použije ho ako hodnotu.
        /// </summary>
        /// <param name="extension"><see cref="JruzExtId"/>.Value pozostávajúce z prípadných veľkých alebo malých znakov [A-Z] || [a-z] a [0-9] a prípadného znaku minus či podtržítka.
        /// Max. veľkosť tohto reťazca je 35 znakov.</param>
        public static JruzExtId RestrikcnyZaznam(string extension = null)
        {
            extension = CheckAndGenerate(extension);
            var result = new JruzExtId("1.3.158.00165387.100.60.200", extension);
            return result;
        }

        /// <summary>
        /// Vytvorí JruzExtId uspôsobený pre pacientsky sumár kontaktných údajov. OID = 1.3.158.00165387.100.50.200.
        /// Metóda skontroluje extension parameter. Pokiaľ je 'empty || whitespace' vygeneruje unikátný id a použije ho ako hodnotu.
        /// </summary>
        /// <param name="extension"><see cref="JruzExtId"/>.Value pozostávajúce z prípadných veľkých alebo malých znakov [A-Z] || [a-z] a [0-9] a prípadného znaku minus či podtržítka.
        /// Max. veľkosť tohto reťazca je 35 znakov.</param>
        public static JruzExtId PsKontaktneUdaje(string extension = null)
        {
            extension = CheckAndGenerate(extension);
            var result = new JruzExtId("1.3.158.00165387.100.50.200", extension);
            return result;
        }

        /// <summary>
        /// Vytvorí JruzExtId uspôsobený pre pacientsky sumár zdravotného problému. OID = 1.3.158.00165387.100.50.40.120.
        /// Metóda skontroluje extension parameter. Pokiaľ je 'empty || whitespace' vygeneruje unikátný id a použije ho ako hodnotu.
        /// </summary>
        /// <param name="extension"><see cref="JruzExtId"/>.Value pozostávajúce z prípadných veľkých alebo malých znakov [A-Z] || [a-z] a [0-9] a prípadného znaku minus či podtržítka.
        /// Max. veľkosť tohto reťazca je 35 znakov.</param>
        public static JruzExtId PsZdravotnyProblem(string extension = null)
        {
            extension = CheckAndGenerate(extension);
            var result = new JruzExtId("1.3.158.00165387.100.50.40.120", extension);
            return result;
        }

        /// <summary>
        /// Vytvorí JruzExtId uspôsobený pre pacientsky sumár zdravotného prístroja/zdravotníckej pomôcky. OID = 1.3.158.00165387.100.50.40.100.
        /// Metóda skontroluje extension parameter. Pokiaľ je 'empty || whitespace' vygeneruje unikátný id a použije ho ako hodnotu.
        /// </summary>
        /// <param name="extension"><see cref="JruzExtId"/>.Value pozostávajúce z prípadných veľkých alebo malých znakov [A-Z] || [a-z] a [0-9] a prípadného znaku minus či podtržítka.
        /// Max. veľkosť tohto reťazca je 35 znakov.</param>
        public static JruzExtId PsZdravotnickaPomocka(string extension = null)
        {
            extension = CheckAndGenerate(extension);
            var result = new JruzExtId("1.3.158.00165387.100.50.40.100", extension);
            return result;
        }

        /// <summary>
        /// Vytvorí JruzExtId uspôsobený pre pacientsky sumár nežiaducej reakcie. OID = 1.3.158.00165387.100.50.40.50.
        /// Metóda skontroluje extension parameter. Pokiaľ je 'empty || whitespace' vygeneruje unikátný id a použije ho ako hodnotu.
        /// </summary>
        /// <param name="extension"><see cref="JruzExtId"/>.Value pozostávajúce z prípadných veľkých alebo malých znakov [A-Z] || [a-z] a [0-9] a prípadného znaku minus či podtržítka.
        /// Max. veľkosť tohto reťazca je 35 znakov.</param>
        public static JruzExtId PsNeziaducaReakcia(string extension = null)
        {
            extension = CheckAndGenerate(extension);
            var result = new JruzExtId("1.3.158.00165387.100.50.40.50", extension);
            return result;
        }

        /// <summary>
        /// Vytvorí JruzExtId uspôsobený pre pacientsky sumár krvnej skupiny. OID = 1.3.158.00165387.100.50.40.30.
        /// Metóda skontroluje extension parameter. Pokiaľ je 'empty || whitespace' vygeneruje unikátný id a použije ho ako hodnotu.
        /// </summary>
        /// <param name="extension"><see cref="JruzExtId"/>.Value pozostávajúce z prípadných veľkých alebo malých znakov [A-Z] || [a-z] a [0-9] a prípadného znaku minus či podtržítka.
        /// Max. veľkosť tohto reťazca je 35 znakov.</param>
        public static JruzExtId PsKrvnaSkupina(string extension = null)
        {
            extension = CheckAndGenerate(extension);
            var result = new JruzExtId("1.3.158.00165387.100.50.40.30", extension);
            return result;
        }

        /// <summary>
        /// Vytvorí JruzExtId uspôsobený pre pacientsky sumár krvného tlaku. OID = 1.3.158.00165387.100.50.40.40.
        /// Metóda skontroluje extension parameter. Pokiaľ je 'empty || whitespace' vygeneruje unikátný id a použije ho ako hodnotu.
        /// </summary>
        /// <param name="extension"><see cref="JruzExtId"/>.Value pozostávajúce z prípadných veľkých alebo malých znakov [A-Z] || [a-z] a [0-9] a prípadného znaku minus či podtržítka.
        /// Max. veľkosť tohto reťazca je 35 znakov.</param>
        public static JruzExtId PsKrvnyTlak(string extension = null)
        {
            extension = CheckAndGenerate(extension);
            var result = new JruzExtId("1.3.158.00165387.100.50.40.40", extension);
            return result;
        }

        /// <summary>
        /// Vytvorí JruzExtId uspôsobený pre pacientsky sumár vitálnych hodnôt. OID = 1.3.158.00165387.100.50.40.90.
        /// Metóda skontroluje extension parameter. Pokiaľ je 'empty || whitespace' vygeneruje unikátný id a použije ho ako hodnotu.
        /// </summary>
        /// <param name="extension"><see cref="JruzExtId"/>.Value pozostávajúce z prípadných veľkých alebo malých znakov [A-Z] || [a-z] a [0-9] a prípadného znaku minus či podtržítka.
        /// Max. veľkosť tohto reťazca je 35 znakov.</param>
        public static JruzExtId PsVitalneHodnoty(string extension = null)
        {
            extension = CheckAndGenerate(extension);
            var result = new JruzExtId("1.3.158.00165387.100.50.40.90", extension);
            return result;
        }

        /// <summary>
        /// Vytvorí JruzExtId uspôsobený pre pacientsky sumár sociálnej anamnézy. OID = 1.3.158.00165387.100.50.40.10.
        /// Metóda skontroluje extension parameter. Pokiaľ je 'empty || whitespace' vygeneruje unikátný id a použije ho ako hodnotu.
        /// </summary>
        /// <param name="extension"><see cref="JruzExtId"/>.Value pozostávajúce z prípadných veľkých alebo malých znakov [A-Z] || [a-z] a [0-9] a prípadného znaku minus či podtržítka.
        /// Max. veľkosť tohto reťazca je 35 znakov.</param>
        public static JruzExtId PsAbuzusZivotospravy(string extension = null)
        {
            extension = CheckAndGenerate(extension);
            var result = new JruzExtId("1.3.158.00165387.100.50.40.10", extension);
            return result;
        }

        /// <summary>
        /// Vytvorí JruzExtId uspôsobený pre pacientsky sumár pôrodníckej anamnézy. OID = 1.3.158.00165387.100.50.40.60.
        /// Metóda skontroluje extension parameter. Pokiaľ je 'empty || whitespace' vygeneruje unikátný id a použije ho ako hodnotu.
        /// </summary>
        /// <param name="extension"><see cref="JruzExtId"/>.Value pozostávajúce z prípadných veľkých alebo malých znakov [A-Z] || [a-z] a [0-9] a prípadného znaku minus či podtržítka.
        /// Max. veľkosť tohto reťazca je 35 znakov.</param>
        public static JruzExtId PsPorodnickaAnamneza(string extension = null)
        {
            extension = CheckAndGenerate(extension);
            var result = new JruzExtId("1.3.158.00165387.100.50.40.60", extension);
            return result;
        }

        /// <summary>
        /// Vytvorí JruzExtId uspôsobený pre pacientsky sumár chirurgického výkonu. OID = 1.3.158.00165387.100.50.40.20.
        /// Metóda skontroluje extension parameter. Pokiaľ je 'empty || whitespace' vygeneruje unikátný id a použije ho ako hodnotu.
        /// </summary>
        /// <param name="extension"><see cref="JruzExtId"/>.Value pozostávajúce z prípadných veľkých alebo malých znakov [A-Z] || [a-z] a [0-9] a prípadného znaku minus či podtržítka.
        /// Max. veľkosť tohto reťazca je 35 znakov.</param>
        public static JruzExtId PsChirurgickyVykon(string extension = null)
        {
            extension = CheckAndGenerate(extension);
            var result = new JruzExtId("1.3.158.00165387.100.50.40.20", extension);
            return result;
        }

        /// <summary>
        /// Vytvorí JruzExtId uspôsobený pre ZOV. OID = 1.3.158.00165387.100.60.50.
        /// Metóda skontroluje extension parameter. Pokiaľ je 'empty || whitespace' vygeneruje unikátný id a použije ho ako hodnotu.
        /// </summary>
        /// <param name="extension"><see cref="JruzExtId"/>.Value pozostávajúce z prípadných veľkých alebo malých znakov [A-Z] || [a-z] a [0-9] a prípadného znaku minus či podtržítka.
        /// Max. veľkosť tohto reťazca je 35 znakov.</param>
        public static JruzExtId ZaznamOOckovani(string extension = null)
        {
            extension = CheckAndGenerate(extension);
            var result = new JruzExtId("1.3.158.00165387.100.60.50", extension);
            return result;
        }

        /// <summary>
        /// Vytvorí JruzExtId uspôsobený pre RNO. OID = 1.3.158.00165387.100.60.30.
        /// Metóda skontroluje extension parameter. Pokiaľ je 'empty || whitespace' vygeneruje unikátný id a použije ho ako hodnotu.
        /// </summary>
        /// <param name="extension"><see cref="JruzExtId"/>.Value pozostávajúce z prípadných veľkých alebo malých znakov [A-Z] || [a-z] a [0-9] a prípadného znaku minus či podtržítka.
        /// Max. veľkosť tohto reťazca je 35 znakov.</param>
        public static JruzExtId ReakciaNaOckovanie(string extension = null)
        {
            extension = CheckAndGenerate(extension);
            var result = new JruzExtId("1.3.158.00165387.100.60.30", extension);
            return result;
        }

        /// <summary>
        /// Vytvorí JruzExtId uspôsobený pre PS terapeutického odporúčania. OID = 1.3.158.00165387.100.50.40.70.
        /// Metóda skontroluje extension parameter. Pokiaľ je 'empty || whitespace' vygeneruje unikátný id a použije ho ako hodnotu.
        /// </summary>
        /// <param name="extension"><see cref="JruzExtId"/>.Value pozostávajúce z prípadných veľkých alebo malých znakov [A-Z] || [a-z] a [0-9] a prípadného znaku minus či podtržítka.
        /// Max. veľkosť tohto reťazca je 35 znakov.</param>
        public static JruzExtId PsTerapeutickeOdporucanie(string extension = null)
        {
            extension = CheckAndGenerate(extension);
            var result = new JruzExtId("1.3.158.00165387.100.50.40.70", extension);
            return result;
        }

        /// <summary>
        /// Vytvorí JruzExtId uspôsobený pre pacientsky sumár zdravotného obmedzenia. OID = 1.3.158.00165387.100.50.40.110.
        /// Metóda skontroluje extension parameter. Pokiaľ je 'empty || whitespace' vygeneruje unikátný id a použije ho ako hodnotu.
        /// </summary>
        /// <param name="extension"><see cref="JruzExtId"/>.Value pozostávajúce z prípadných veľkých alebo malých znakov [A-Z] || [a-z] a [0-9] a prípadného znaku minus či podtržítka.
        /// Max. veľkosť tohto reťazca je 35 znakov.</param>
        public static JruzExtId PsZdravotneObmedzenie(string extension = null)
        {
            extension = CheckAndGenerate(extension);
            var result = new JruzExtId("1.3.158.00165387.100.50.40.110", extension);
            return result;
        }

        /// <summary>
        /// Vytvorí JruzExtId uspôsobený pre potvrdenie dočasnej pracovnej neschopnosti. OID = 1.3.158.00165387.100.40.400.
        /// Metóda skontroluje extension parameter. Pokiaľ je 'empty || whitespace' vygeneruje unikátný id a použije ho ako hodnotu.
        /// </summary>
        /// <param name="extension"><see cref="JruzExtId"/>.Value pozostávajúce z prípadných veľkých alebo malých znakov [A-Z] || [a-z] a [0-9] a prípadného znaku minus či podtržítka.
        /// Max. veľkosť tohto reťazca je 35 znakov.</param>
        public static JruzExtId PotvrdenieDocasnejPraceneschopnosti(string extension = null)
        {
            extension = CheckAndGenerate(extension);
            var result = new JruzExtId("1.3.158.00165387.100.40.400", extension);
            return result;
        }

        /// <summary>
        /// Vytvorí JruzExtId uspôsobený na základe JruzType-u pomocou vnútorného OID mapovania s novo vygenerovaným unikátnym id.
        /// </summary>
        /// <param name="jruzType">Typ zdravotnickej dokumentácie</param>
        public static JruzExtId FromJruzType(JruzType jruzType)
        {
            // Every case calls a factory with no extension, so the returned value always has a new
            // generated id.
            switch (jruzType)
            {
                case JruzType.ZaznamOOdbornomVysetreni:
                    return OdborneVysetrenie();
                case JruzType.ZaznamOZobrazovacomVysetreni:
                    return ZobrazovacieVysetrenie();
                case JruzType.LekarskaPrepustaciaSprava:
                    return LekarskaPrepustaciaSprava();
                case JruzType.VymennyListok:
                    return VymennyListok();
                case JruzType.RestrikcnyZaznam:
                    return RestrikcnyZaznam();
                case JruzType.PsKontaktneUdaje:
                    return PsKontaktneUdaje();
                case JruzType.PsNeziaducaReakcia:
                    return PsNeziaducaReakcia();
                case JruzType.PsChirurgickyVykon:
                    return PsChirurgickyVykon();
                case JruzType.PsKrvnaSkupina:
                    return PsKrvnaSkupina();
                case JruzType.PsKrvnyTlak:
                    return PsKrvnyTlak();
                case JruzType.PsPorodnickaAnamneza:
                    return PsPorodnickaAnamneza();
                case JruzType.PsSocialnaAnamnezaAbuzus:
                    return PsAbuzusZivotospravy();
                case JruzType.PsTerapeutickeOdporucanie:
                    return PsTerapeutickeOdporucanie();
                case JruzType.PsVitalneHodnoty:
                    return PsVitalneHodnoty();
                case JruzType.PsZdravotneObmedzenie:
                    return PsZdravotneObmedzenie();
                case JruzType.PsZdravotnickaPomocka:
                    return PsZdravotnickaPomocka();
                case JruzType.PsZdravotnyProblem:
                    return PsZdravotnyProblem();
                case JruzType.ZaznamOOckovani:
                    return ZaznamOOckovani();
                case JruzType.ReakciaNaOckovanie:
                    return ReakciaNaOckovanie();
                case JruzType.PotvrdeniePracovnejNeschopnosti:
                    return PotvrdenieDocasnejPraceneschopnosti();
                // MedikacnyZaznam has a factory but no case here, so that type, and any type that
                // is not listed, raises EHC-30107.
                default:
                    var err = EhErrorManager.GetErrorFromCode("EHC-30107", null);
                    throw new EhException(err, false);
            }
        }

        /// <summary>
        /// Serializuje JruzExtId objekt do JSON <see cref="string"/> reprezentácie. 
        /// </summary>
        /// <returns><see cref="string"/></returns>
        public override string ToString()
        {
            // This uses the lowercase property names from the JsonProperty attributes ("value",
            // "oid", "jruzType").
            var result = JsonConvert.SerializeObject(this);
            return result;
        }

        /// <summary>
        /// Deserializuje <see cref="JruzExtId"/> z správneho JSON reťazca do .NET objektu( ak je to možné ).
        /// </summary>
        /// <param name="serializedJruzExtId"></param>
        /// <returns><see cref="JruzExtId"/></returns>
        public static JruzExtId Parse(string serializedJruzExtId)
        {
            // The input is wrapped in quotes and read as a JSON string literal first. This
            // unescapes an already escaped JSON text such as {\"oid\":...}, and the resulting
            // string is then parsed again. Raw JSON that contains unescaped quotes fails the first
            // step and is then parsed as it is.
            string step1;
            try
            {
                step1 = JsonConvert.DeserializeObject<string>(@"""" + serializedJruzExtId + @"""");
            }
            catch (JsonException)
            {
                step1 = serializedJruzExtId;
            }
            // Newtonsoft matches constructor parameters to properties case-insensitively, so "oid"
            // and "value" from ToString bind to the Oid/Value constructor parameters.
            var step2 = JsonConvert.DeserializeObject<JruzExtId>(step1);
            return step2;
        }

        /// <summary>
        /// Porovná <see cref="JruzExtId"/> objekt s iným a zistí ich rovnosť v zmysle Value a Oid.
        /// </summary>
        /// <param name="other"> <see cref="JruzExtId"/> objekt na porovnanie.</param>
        /// <returns><c>true</c> ak sa rovnajú.</returns>
        public bool Equals(JruzExtId other)
        {
            // JruzType is left out of equality because it is derived from Oid. The comparison is
            // ordinal and case-sensitive.
            return string.Equals(Value, other.Value) && string.Equals(Oid, other.Oid);
        }

        /// <summary>
        /// Porovná tento <see cref="JruzExtId" /> objekt s iným a určí ich rovnosť.
        /// </summary>
        /// <param name="obj">Objekt, ktorý má byť porovnaný s aktuálnym objektom.</param>
        /// <returns><c>True</c> ak hodnota parametra <paramref name="obj"/> nie je <c>null</c> a obe objekty sú rovnaké.</returns>
        public override bool Equals(object obj)
        {
            // Because JruzExtId is a struct, the null check is redundant with the type pattern. A
            // boxed JruzExtId? that holds a value still matches.
            if (obj != null &&
                obj is JruzExtId jruzDataId)
                return Equals(jruzDataId);
            return false;
        }

        /// <summary>
        /// Hašovacia funkcia pre toto unikátný ID.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Only Value and Oid are hashed, which matches Equals.
            var hashcode = (Value?.GetHashCode() ?? 0) * 397;
            // Precedence makes this line read (hashcode ^ Oid?.GetHashCode()) ?? 0, so a null Oid
            // gives 0 whatever Value is. Equal values still hash equally.
            hashcode = hashcode ^ Oid?.GetHashCode() ?? 0;
            return hashcode;
        }

        /// <summary>
        /// Porovná 2-a <see cref="JruzExtId"/> objekty a určí ich rovnosť.
        /// </summary>
        /// <seealso cref="Equals(SelroLor.EHealth.Api.JruzExtId)"/>
        public static bool operator ==(JruzExtId left, JruzExtId right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// Porovná 2-a <see cref="JruzExtId"/> objekty a určí ich nerovnosť.
        /// </summary>
        /// <seealso cref="Equals(SelroLor.EHealth.Api.JruzExtId)"/>
        public static bool operator !=(JruzExtId left, JruzExtId right)
        {
            return !left.Equals(right);
        }

    }

    /// <summary>
    /// Reprezentuje položku kódovacej schémy určenej OID-om.<br/>
    /// Každý OID definuje prípustné hodnoty (set) a preto je tu aj pole Value
    /// </summary>
    public struct JruzCodingSchemeEntry : IEquatable<JruzCodingSchemeEntry>
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Konštruktor štruktúry <see cref="JruzCodingSchemeEntry"/>.
        /// </summary>
        /// <param name="oid">OID kódovacej schémy.</param>
        /// <param name="value">Hodnota kódu prvku v rámci špecifického zoznamu hodnôt definovaného Oid-om</param>
        /// <param name="displayName">Nepovinná textová reprezntácia kódu prvku.</param>
        /// <param name="version">Nepovinná verzia.</param>
        /// <param name="internalId">Nepovinný kód položky v IS PZS.</param>
        [JsonConstructor]
        public JruzCodingSchemeEntry(string oid, string value, string displayName = null, int version = 0, string description = null, string abbreviation = null, string schemeName = null, string internalId = null)
        {
            // The type is resolved from the OID before the fields are assigned, the same way as in
            // JruzExtId.
            JruzType jruzType = OidConstants.GetJruzTypeFromOid(oid);
            Oid = oid;
            Value = value;
            JruzType = jruzType;
            DisplayName = displayName;
            Version = version;
            Description = description;
            Abbreviation = abbreviation;
            SchemeName = schemeName;
            InternalId = internalId;
        }

        /// <summary>
        /// Konštruktor štruktúry <see cref="JruzCodingSchemeEntry"/>.
        /// </summary>
        /// <param name="jruzType"><see cref="JruzType "/>, z ktorého sa určí OID (<see cref="OidConstants"/>).</param>
        /// <param name="value">Hodnota kódu prvku v rámci špecifického zoznamu hodnôt definovaného v rámci <see cref="Oid"/>-a</param>
        /// <param name="displayName">Nepovinná textová reprezntácia kódu prvku.</param>
        /// <param name="version">Nepovinná verzia.</param>
        public JruzCodingSchemeEntry(JruzType jruzType, string value, string displayName = null, int version = 0, string description = null, string abbreviation = null, string schemeName = null)
        {
            // The OID is derived from the type through OidConstants, in the reverse direction from
            // the other constructor.
            var oid = OidConstants.GetOidFromJruzType(jruzType);
            JruzType = jruzType;
            Value = value;
            Oid = oid;
            DisplayName = displayName;
            Version = version;
            Description = description;
            Abbreviation = abbreviation;
            SchemeName = schemeName;
        }

        /// <summary>
        /// Typ kódovacej schémy určený podľa OID.
        /// </summary>
        [JsonProperty("jruzType")]
        public JruzType JruzType { get; }

        /// <summary>
        /// OID kódovacej schémy.
        /// </summary>
        [JsonProperty("oid")]
        public string Oid { get; }

        /// <summary>
        /// This is the only settable property on the struct. Changes made to a copy, such as a list
        /// element or a property getter result, are lost.
        /// </summary>
        [JsonProperty("schemeName")]
        public string SchemeName { get; set; }

        /// <summary>
        /// Hodnota kódu prvku v rámci špecifického zoznamu hodnôt definovaného v rámci <see cref="Oid"/>-a
        /// </summary>
        [JsonProperty("value")]
        public string Value { get; }

        /// <summary>
        /// Nepovinná textová reprezntácia kódu prvku
        /// </summary>
        [JsonProperty("displayName")]
        public string DisplayName { get; }

        /// <summary>
        /// Nepovinný popis codingSchemeEntry-a.
        /// </summary>
        [JsonProperty("description")]
        public string Description { get; }

        /// <summary>
        /// Nepovinná abréviátúra codingSchemeEntry-a.
        /// </summary>
        [JsonProperty("abbreviation")]
        public string Abbreviation { get; }

        /// <summary>
        /// Nepovinný field predstavujúci verziu.
        /// </summary>
        [JsonProperty("version")]
        public int Version { get; }

        [JsonProperty("internalId")]
        public string InternalId { get; }


        /// <summary>
        /// Serializuje <see cref="JruzCodingSchemeEntry"/> objekt do JSON <see cref="string"/> reprezentácie. 
        /// </summary>
        /// <returns><see cref="string"/> v JSON formáte.</returns>
        public override string ToString()
        {
            var result = JsonConvert.SerializeObject(this);
            return result;
        }

        /// <summary>
        /// Deserializuje <see cref="JruzCodingSchemeEntry"/> z správneho JSON reťazca do .NET objektu.
        /// </summary>
        /// <param name="serializedCondingSchemeEntry">JSON reprezent. objektu JruzCodingSchemeEntry</param>
        /// <returns>Inštancia JruzCodingSchemeEntry</returns>
        public static JruzCodingSchemeEntry Parse(string serializedCondingSchemeEntry)
        {
            // This is the same two-step unescape and parse as JruzExtId.Parse, so it accepts both
            // an escaped JSON text and plain JSON.
            string step1;
            try
            {
                step1 = JsonConvert.DeserializeObject<string>(@"""" + serializedCondingSchemeEntry + @"""");
            }
            catch (JsonException)
            {
                step1 = serializedCondingSchemeEntry;
            }
            var step2 = JsonConvert.DeserializeObject<JruzCodingSchemeEntry>(step1);
            return step2;
        }

        /// <summary>
        /// Striktné porovnanie <see cref="JruzCodingSchemeEntry"/> objektov - porovnáva Oid, Value, DisplayName a Version.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool EqualsStrict(JruzCodingSchemeEntry other)
        {
            // The strict comparison also checks DisplayName and Version, but still ignores
            // Description, Abbreviation and SchemeName.
            return string.Equals(Oid, other.Oid) && string.Equals(Value, other.Value) && string.Equals(DisplayName, other.DisplayName) && Version == other.Version;
        }


        /// <summary>
        ///  Porovná <see cref="JruzCodingSchemeEntry"/> objekt s iným a zistí ich rovnosť v zmysle JruzCodingSchemeEntry.Value a JruzCodingSchemeEntry.OID.
        /// </summary>
        /// <param name="other"> <see cref="JruzCodingSchemeEntry"/> objekt na porovnanie.</param>
        /// <returns><c>true</c> ak sa zhodujú Oid a Value.</returns>
        public bool Equals(JruzCodingSchemeEntry other)
        {
            // Plain equality uses only Oid and Value, so entries that differ only in display name
            // or version count as equal in hash sets and dictionaries.
            return string.Equals(Oid, other.Oid) && string.Equals(Value, other.Value);
        }

        /// <summary>
        /// Porovná tento <see cref="JruzCodingSchemeEntry" /> objekt s iným a určí ich rovnosť.
        /// </summary>
        /// <param name="obj">Objekt, ktorý má byť porovnaný s aktuálnym objektom.</param>
        /// <returns><c>True</c> ak hodnota parametra <paramref name="obj"/> nie je <c>null</c> a obe objekty sú rovnaké.</returns>
        /// <seealso cref="Equals(SelroLor.EHealth.Api.JruzCodingSchemeEntry)"/>
        public override bool Equals(object obj)
        {
            if (obj != null &&
                obj is JruzCodingSchemeEntry cse)
                return Equals(cse);
            return false;
        }

        /// <summary>
        /// Hašovacia funkcia pre toto obecné ID.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Oid is hashed first and multiplied by 397 before XOR, which keeps swapped Oid/Value
            // pairs from colliding trivially.
            var hashcode = Oid?.GetHashCode() ?? 0;
            hashcode = (hashcode * 397) ^ (Value?.GetHashCode() ?? 0);
            return hashcode;
        }

        /// <summary>
        /// Porovná 2-a <see cref="JruzCodingSchemeEntry"/> objekty a určí ich rovnosť.
        /// </summary>
        /// <returns><see cref="Equals(JruzCodingSchemeEntry)"/></returns>
        /// <seealso cref="Equals(SelroLor.EHealth.Api.JruzCodingSchemeEntry)"/>
        public static bool operator ==(JruzCodingSchemeEntry left, JruzCodingSchemeEntry right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// Porovná 2-a <see cref="JruzCodingSchemeEntry"/> objekty a určí ich nerovnosť.
        /// </summary>
        /// <returns><see cref="Equals(JruzCodingSchemeEntry)"/></returns>
        /// <seealso cref="Equals(SelroLor.EHealth.Api.JruzCodingSchemeEntry)"/>
        public static bool operator !=(JruzCodingSchemeEntry left, JruzCodingSchemeEntry right)
        {
            return !left.Equals(right);
        }
    }

    /// <summary>
    /// Medikácia
    /// </summary>
    public class Medikacia
    {
        /// <summary>
        /// Identifikátor medikačného záznamu.
        /// </summary>
        public JruzExtId? MedikacnyZaznam { get; set; }

        /// <summary>
        /// Generický popis medikácie.
        /// </summary>
        public string Popis { get; set; }
    }

    /// <summary>
    /// Lekárska prepúšťacia správa.
    /// </summary>
    public class LekarskaPrepustaciaSprava : ZaznamOVysetreni
    {
        /// <summary>
        /// Naznačuje, vážne problémy s intoleranciou (intolerancie a alergie).
        /// </summary>
        public IList<Alergen> Alergeny { get; set; }
        /// <summary>
        /// Anamnéza.
        /// </summary>
        public string Anamneza { get; set; }
        /// <summary>
        /// Dátum a čas prepustenia pacienta z ukončovanej hospitalizácie.
        /// </summary>
        public DateTime DatumACasPrepustenia { get; set; }
        /// <summary>
        /// Dátum a čas vstupu pacienta do hospitalizácie, čiže vznik hospitalizačného prípadu pacienta.
        /// </summary>
        public DateTime DatumACasPrijatia { get; set; }
        /// <summary>
        /// Komplexné hodnotenie aktuálneho zdravotného stavu pacienta po ukončení hospitalizácie.
        /// </summary>
        public string Epikriza { get; set; }
        /// <summary>
        /// Identifikátor hospitalizačného prípadu, v rámci ktorého bola správa vytvorená.
        /// </summary>
        public string IdentifikatorHospitalizacnehoPripadu { get; set; }
        /// <summary>
        /// Zoznam zdravotníckych pomôcok, ktoré sú implantované v tele pacienta.
        /// </summary>
        public IList<ImplantovanaZdravotnickaPomocka> ImplantovaneZdravotnickePomocky { get; set; }
        /// <summary>
        /// Lieky, ktoré majú vplyv na celkový zdravotný stav pacienta.
        /// </summary>
        public IList<Medikacia> Medikacie { get; set; }
        /// <summary>
        /// Objektívne nálezy vyšetrenia počas hospitalizácie.
        /// </summary>
        public string ObjektivnyNalez { get; set; }
        /// <summary>
        /// Odborný zástupca.
        /// </summary>
        public ZdravotnickyPracovnikOdbornehoUtvaru OdbornyZastupca { get; set; }
        /// <summary>
        /// Súhrn doporučení do doby nasledujúceho ambulantného lekárskeho vyšetrenia, na ktoré sa pacient odosiela.
        /// </summary>
        public string Odporucanie { get; set; }
        /// <summary>
        /// Operácie vykonané počas hospitalizácie.
        /// </summary>
        public IList<string> OperacneVykony { get; set; }
        /// <summary>
        /// Predpokladaný dátum pôrodu.
        /// </summary>
        public DateTime? PredpokladanyDatumPorodu { get; set; }
        /// <summary>
        /// Krátky popis terajšieho ochorenia.
        /// </summary>
        public string TerajsieOchorenie { get; set; }
        /// <summary>
        /// Výsledok vykonaného vyšetrenia.
        /// </summary>
        public Popis VysledokVykonanehoVysetrenia { get; set; }
        /// <summary>
        /// Popis dôvodu prijatia pacienta a stavu pri prijatí na hospitalizáciu.
        /// </summary>
        public string ZaverPriPrijati { get; set; }
        public PotvrdeniePrePrispevokPriNarodeni PotvrdeniePrePrispevokPriNarodeni { get; set; }
    }

    public class OdporucanieNaVysetrenie
    {
        /// <summary>
        /// Identifikátor výmenného lístka.
        /// </summary>
        public JruzExtId IdVymennehoListku { get; set; }

        /// <summary>
        /// Odporúčený druh špecializovaného útvaru.
        /// </summary>
        public JruzCodingSchemeEntry DruhSpecializovanehoUtvaru { get; set; }

        /// <summary>
        /// Odborné zameranie poskytovateľa
        /// </summary>
        public JruzCodingSchemeEntry OdborneZameranie { get; set; }

        /// <summary>
        /// Vyšetrovaný orgán.
        /// </summary>
        public string VysetrovanyOrgan { get; internal set; }

        /// <summary>
        /// Vyšetrovaný orgán z číselníka.
        /// </summary>
        public JruzCodingSchemeEntry VysetrovanyOrganCv { get; set; }

        /// <summary>
        /// Modalita zobrazovacieho vyšetrenia.
        /// </summary>
        public string ModalitaZobrazovaciehoVysetrenia { get; internal set; }

        /// <summary>
        /// Modalita zobrazovacieho vyšetrenia z číselníka.
        /// </summary>
        public JruzCodingSchemeEntry ModalitaZobrazovaciehoVysetreniaCv { get; set; }

        /// <summary>
        /// Požadované vyšetrenie
        /// </summary>
        public string PozadovaneVysetrenie { get; set; }

        /// <summary>
        /// Diagnóza pre ktorú je vyšetrenie vyžiadané.
        /// </summary>
        public ICollection<JruzCodingSchemeEntry> Diagnozy { get; set; }

        /// <summary>
        /// Urgentnost vyžiadaného vyšetrenia.
        /// </summary>
        public JruzCodingSchemeEntry UrgentnostVymennehoListku { get; set; }

        /// <summary>
        /// Informácia pre pacienta v rozsahu, v akom má byť oboznámený o navrhovanom vyšetrení.
        /// </summary>
        public string InformaciaPrePacienta { get; set; }

        /// <summary>
        /// Referencie na predchádzajúce odborné vyšetrenia a doplňujúce vyšetrenia uskutočnené k aktuálnej požiadavke.
        /// </summary>
        public ICollection<JruzExtId> ZdravotneZaznamy { get; set; }

        /// <summary>
        /// Či pacient potrebuje sedáciu na aktuálne požadované vyšetrenie.
        /// </summary>
        public bool? PotrebaSedacie { get; set; }

        /// <summary>
        /// Výsledok vyžiadaného vyšetrenia.
        /// </summary>
        public ICollection<JruzExtId> Vysledky { get; set; }

        /// <summary>
        /// PrevzatieOdporucania
        /// </summary>
        public PrevzatieOdporucania PrevzatieOdporucania { get; set; }

        /// <summary>
        /// ZmenaStavuZaznamu
        /// </summary>
        public ZmenaStavuZaznamu ZmenaStavuZaznamu { get; set; }

        /// <summary>
        /// Stav záznamu, predvolená hodnota je Platný. 
        /// </summary>
        [JsonProperty]
        public virtual StavZaznamu StavZaznamu { get; internal set; } = StavZaznamu.Platny;
    }

    public class OdborneVysetrenie : ZaznamOVysetreni
    {
        /// <summary>
        /// Naznačuje, vážne problémy s intoleranciou (intolerancie a alergie).
        /// </summary>
        public IList<Alergen> Alergeny { get; set; }

        /// <summary>
        /// Dlhodobá anamnéza
        /// </summary>
        public string Anamneza { get; set; }

        /// <summary>
        /// Dátum čas vyšetrenia
        /// </summary>
        public DateTime DatumACasVysetrenia { get; set; }

        /// <summary>
        /// Či ide o zaradenie pacienta do dispenzárnej starostlivosti.
        /// </summary>
        public bool? Dispenzarizacia { get; set; }

        /// <summary>
        /// Zoznam zdravotníckych pomôcok, ktoré sú implantované v tele pacienta.
        /// </summary>
        public IList<ImplantovanaZdravotnickaPomocka> ImplantovaneZdravotnickePomocky { get; set; }

        /// <summary>
        /// Príznak, či ide len o výmenný lístok.
        /// </summary>
        public bool? LenVymennyListok { get; set; }

        /// <summary>
        /// Lieky, ktoré majú vplyv na celkový zdravotný stav pacienta.
        /// </summary>
        public IList<Medikacia> Medikacie { get; set; }

        /// <summary>
        /// Súhrn doporučení do doby nasledujúceho ambulantného lekárskeho vyšetrenia, na ktoré sa pacient odosiela.
        /// </summary>
        public string Odporucanie { get; set; }

        /// <summary>
        /// Odporúčania na vyšetrenie (výmenné lístky).
        /// </summary>
        public IList<OdporucanieNaVysetrenie> OdporucaniaNaVysetrenie { get; set; }

        /// <summary>
        /// Popis záznamu.
        /// </summary>
        public Popis Popis { get; set; }

        /// <summary>
        /// Predpokladaný dátum pôrodu.
        /// </summary>
        public DateTime? PredpokladanyDatumPorodu { get; set; }

        public PotvrdeniePrePrispevokPriNarodeni PotvrdeniePrePrispevokPriNarodeni { get; set; }
    }

    public abstract class ZaznamOVysetreni : ZaznamOVysetreniBase
    {
        /// <summary>
        /// Identifikátor záznamu, ktorý sa dopĺňa.
        /// </summary>
        public JruzExtId? IdZaznamuNaDoplnenie { get; set; }

        /// <summary>
        /// Identifikátor previazaného záznamu.
        /// </summary>
        public JruzExtId? IdPreviazanehoZaznamu { get; internal set; }

        /// <summary>
        /// Dátum a čas odoslania požiadavky.
        /// </summary>
        public DateTime? DatumACasOdoslania { get; set; }

        /// <summary>
        /// Diagnostické závery.
        /// </summary>
        public IList<DiagnostickyZaver> DiagnostickeZavery { get; set; }

        /// <summary>
        /// Diagnózy pri odosielaní
        /// </summary>
        public IList<Diagnoza> DiagnozyPriOdoslani { get; set; }

        /// <summary>
        /// Interná poznámka lekára
        /// </summary>
        public string InternaPoznamka { get; set; }

        /// <summary>
        /// Názov vyšetrenia
        /// </summary>
        public string NazovVysetrenia { get; set; }

        /// <summary>
        /// Odosielajúci lekár
        /// </summary>
        public ZdravotnickyPracovnikOdbornehoUtvaru OdosielajuciLekar { get; set; }

        /// <summary>
        /// Identifikátor požiadavky na vyšetrenie.
        /// </summary>
        public JruzExtId? PoziadavkaNaVysetrenie { get; set; }

        /// <summary>
        /// Urgentnosť odoslania
        /// </summary>
        public JruzCodingSchemeEntry UrgentnostVysetrenia { get; set; }

        /// <summary>
        /// Dáta zmeny stavu záznamu.
        /// </summary>
        public ZmenaStavuZaznamu ZmenaStavuZaznamu { get; set; }

        /// <summary>
        /// Či je záznam reštrikovaný.
        /// </summary>
        public bool IsRestricted { get; internal set; }
    }

    public class ZobrazovacieVysetrenie : ZaznamOVysetreni
    {
        /// <summary>
        /// Dátum a čas
        /// </summary>
        public DateTime DatumACasVysetrenia { get; set; }

        /// <summary>
        /// Modalita zobrazovacieho vyšetrenia.
        /// </summary>
        public string ModalitaZobrazovaciehoVysetrenia { get; internal set; }

        /// <summary>
        /// Modalita zobrazovacieho vyšetrenia z číselníka.
        /// </summary>
        public JruzCodingSchemeEntry ModalitaZobrazovaciehoVysetreniaCv { get; set; }

        /// <summary>
        /// Popis vyšetrenia
        /// </summary>
        public Popis Popis { get; set; }

        /// <summary>
        /// Vyšetrovaný orgán.
        /// </summary>
        public JruzCodingSchemeEntry VysetrovanyOrgan { get; set; }
    }

    /// <summary>
    /// Adresa zaznamu.
    /// </summary>
    public class Adresa
    {
        /// <summary>
        /// Ulica
        /// </summary>
        public string Ulica { get; set; }

        /// <summary>
        /// CisloPopisne
        /// </summary>
        public string CisloPopisne { get; set; }

        /// <summary>
        /// Mesto
        /// </summary>
        public JruzCodingSchemeEntry? Mesto { get; set; }

        /// <summary>
        /// Krajina
        /// </summary>
        public JruzCodingSchemeEntry? Krajina { get; set; }

        /// <summary>
        /// SamospravnyKraj
        /// </summary>
        public JruzCodingSchemeEntry? SamospravnyKraj { get; set; }

        /// <summary>
        /// Psc
        /// </summary>
        public JruzCodingSchemeEntry? Psc { get; set; }
    }

    /// <summary>
    /// Celé meno osoby.
    /// </summary>
    public class CeleMenoOsoby
    {
        /// <summary>
        /// KrstneMeno
        /// </summary>
        public string KrstneMeno { get; set; }

        /// <summary>
        /// Priezvisko
        /// </summary>
        public string Priezvisko { get; set; }
    }

    /// <summary>
    /// Value type pre InformacieOPacientovi
    /// </summary>
    public class InformacieOPacientovi : PacientskySumarKontaktneUdajeBase
    {
        /// <summary>
        /// Adresa
        /// </summary>
        public Adresa Adresa { get; set; }
    }

    /// <summary>
    /// Použité pre popis kontaktnej osoby.
    /// </summary>
    public class KontaktnaOsoba : PacientskySumarKontaktneUdajeBase
    {
        /// <summary>
        /// Meno a priezvisko
        /// </summary>
        public CeleMenoOsoby CeleMenoOsoby { get; set; }

        /// <summary>
        /// Typ kontaktu zákonný zástupca/iná kontaktná osoba pri zdravotnej starostlivosti
        /// </summary>
        public JruzCodingSchemeEntry? TypKontaktu { get; set; }
    }
    /// <summary>
    ///     Reprezentuje kontaktné infromácie ako napríklad email, telefon...atď
    /// </summary>
    public class KontaktneInformacie
    {
        /// <summary>
        /// Telefon
        /// </summary>
        public string Telefon { get; set; }

        /// <summary>
        /// Email
        /// </summary>
        public string Email { get; set; }
    }

    /// <summary>
    /// Sumár liekovy anamnéza
    /// </summary>
    public class LiekovaAnamneza : PacientskySumarLiekovaAnamneza
    {
        /// <summary>
        /// Od kedy je aktivny
        /// </summary>
        public DateTime? AktivnyOd { get; set; }

        /// <summary>
        /// Anatomicko-terapeutická-chemická (ATC) klasifikácia lieku.
        /// </summary>
        public JruzCodingSchemeEntry? Atc { get; set; }

        /// <summary>
        /// Diagnóza pre ktorú bol liek nasadený
        /// </summary>
        public Diagnoza Diagnoza { get; set; }

        /// <summary>
        /// Duplicitné lieky.
        /// </summary>
        public IList<RegistrovanyLiek> DuplicitaLieku { get; set; }

        /// <summary>
        /// Identifikátor položky liekovej anamnézy
        /// </summary>
        public JruzExtId IdZaznamu { get; set; }

        /// <summary>
        /// Liek
        /// </summary>
        public RegistrovanyLiek Liek { get; set; }

        /// <summary>
        /// Množstvo lieku
        /// </summary>
        public Mnozstvo Mnozstvo { get; set; }

        /// <summary>
        /// Poznámka k položke lieku
        /// </summary>
        public string PopisMedikacie { get; set; }

        /// <summary>
        /// Dodatočné informácie o pôvode lieku, odkiaľ sa vzala informácia o lieku. Napr. Odporúčanie zdravotníckeho pracovníka, Lekársky predpis
        /// </summary>
        public string Povod { get; set; }

        /// <summary>
        /// Zdravotnícky pracovník
        /// </summary>
        public ZdravotnickyPracovnikOdbornehoUtvaru ZdravotnickyPracovnik { get; set; }
    }

    /// <summary>
    /// Sumar porodnickej anamnezy 
    /// </summary>
    public class PorodnickaAnamneza : PacientskySumarPorodnickaAnamneza
    {
        /// <summary>
        /// Predpokladaný dátum pôrodu.
        /// </summary>
        public DateTime PredpokladanyDatumPorodu { get; set; }
    }

    /// <summary>
    /// Preferovaný zdravotnícky pracovník
    /// </summary>
    public class PreferovanyZdravotnickyPracovnik : PacientskySumarKontaktneUdajeBase
    {
        /// <summary>
        /// Meno a priezvisko zdravotníckeho pracovníka
        /// </summary>
        public CeleMenoOsoby CeleMenoOsoby { get; set; }

        /// <summary>
        /// Adresa miesta, na ktorom zdravotnícky pracovník vykonáva odbornú činnosť
        /// </summary>
        public Adresa Adresa { get; set; }

        /// <summary>
        /// Identifikátor zdravotníckeho pracovníka
        /// </summary>
        public JruzEntity? IdPracovnika { get; set; }

        /// <summary>
        /// Zdravotnícka odbornosť zdravotníckkeho pracovníka
        /// </summary>
        public JruzCodingSchemeEntry? ZdravotnickaOdbornost { get; set; }

        /// <summary>
        /// Kód zdravotníckeho pracovníka.
        /// </summary>
        public string Kod { get; set; }

        /// <summary>
        /// Údaje o poskytovateľovi zdravotnej starostlivosti.
        /// </summary>
        public UdajePzs UdajePzs { get; set; }
    }

    /// <summary>
    /// Type for medical professional sorting
    /// </summary>
    public class RadenieZdravotnickychPracovnikov
    {
        /// <summary>
        /// Typ radenia vzostupne, zostupne ( podla abecedy )
        /// </summary>
        public TypRadenia TypRadenia { get; set; }

        /// <summary>
        /// Atribut radenia zdravotníckych pracovníkov.
        /// </summary>
        public AtributRadeniaZdravotnickychPracovnikov RaditPodla { get; set; }
    }

    /// <summary>
    /// Type for contact person sorting
    /// </summary>
    public class RadenieKontaktnychOsob
    {
        /// <summary>
        /// Typ radenia vzostupne, zostupne ( podla abecedy )
        /// </summary>
        public TypRadenia TypRadenia { get; set; }

        /// <summary>
        /// Atribut radenia kontaktných osôb.
        /// </summary>
        public AtributRadeniaKontaktnychOsob RaditPodla { get; set; }
    }

    /// <summary>
    /// Udaje pzs
    /// </summary>
    public class UdajePzs
    {
        /// <summary>
        /// Nazov
        /// </summary>
        public string Nazov { get; set; }

        /// <summary>
        /// Kod
        /// </summary>
        public string Kod { get; set; }


        /// <summary>
        /// Druh_odbornej_cinnosti
        /// </summary>
        public JruzCodingSchemeEntry? DruhOdbornejCinnosti { get; set; }
    }

    public class KontaktneUdajeZmluvnyLekar
    {
        /// <summary>
        /// Datum a cas zaznamenania.
        /// </summary>
        public DateTime DatumZaznamenania { get; set; }

        /// <summary>
        /// Autor záznamu.
        /// </summary>
        public string Autor { get; set; }

        /// <summary>
        /// Nazov ulice.
        /// </summary>
        public string Ulica { get; set; }

        /// <summary>
        /// Mesto.
        /// </summary>
        public string Mesto { get; set; }

        /// <summary>
        /// Číslo popisné.
        /// </summary>
        public string CisloPopisne { get; set; }

        /// <summary>
        /// Orientacni Cislo.
        /// </summary>
        public string CisloOrientacne { get; set; }

        /// <summary>
        /// Okres.
        /// </summary>
        public string Okres { get; set; }

        /// <summary>
        /// Kraj.
        /// </summary>
        public string Kraj { get; set; }

        /// <summary>
        /// Identifikátor zdravotníckeho pracovníka.
        /// </summary>
        public JruzEntity? IdZdrPrac { get; set; }

        /// <summary>
        /// Zdravotnícka odbornosť.
        /// </summary>
        public JruzCodingSchemeEntry? ZdravotnickaOdbornost { get; set; }

        /// <summary>
        /// Kód zdravotníckeho pracovníka.
        /// </summary>
        public string KodZPr { get; set; }

        /// <summary>
        /// NazovPzs
        /// </summary>
        public string NazovPzs { get; set; }

        /// <summary>
        /// Druh odbornej činnosti.
        /// </summary>
        public JruzCodingSchemeEntry? DruhOdbornejCinnosti { get; set; }

        /// <summary>
        /// Psc zmluvného lekára.
        /// </summary>
        public string Psc { get; set; }

        /// <summary>
        /// Stat zmluvneho lekara.
        /// </summary>
        public string Stat { get; set; }

        /// <summary>
        /// Telefon zmluvného lekára.
        /// </summary>
        public string Telefon { get; set; }

        /// <summary>
        /// Elektronicka posta od zmluvneho lekara.
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// Meno.
        /// </summary>
        public string Meno { get; set; }

        /// <summary>
        /// Priezvisko.
        /// </summary>
        public string Priezvisko { get; set; }

        /// <summary>
        /// Kód OUPZS.
        /// </summary>
        public string KodOupzs { get; set; }

        /// <summary>
        /// Názov OUPZS.
        /// </summary>
        public string NazovOupzs { get; set; }
    }

    /// <summary>
    /// Popis
    /// </summary>
    public class Popis
    {
        /// <summary>
        /// Typ popisu.
        /// </summary>
        public PopisTyp Typ { get; set; }

        /// <summary>
        /// Text popisu.
        /// </summary>
        public string Text { get; set; }
    }

    /// <summary>
    /// Stránkovací objekt.
    /// </summary>
    public class Strankovanie
    {
        /// <summary>
        /// Konštruktor
        /// </summary>
        /// <param name="velkostStranky">Veľkosť stránky (počet záznamov na stránku).</param>
        /// <param name="index">Index stránky.</param>
        public Strankovanie(int index = 1, int velkostStranky = 15)
        {
            // The defaults are page 1 with 15 records. Neither value is range-checked.
            VelkostStranky = velkostStranky;
            Index = index;
        }

        /// <summary>
        /// Velkost stranky. (pocet zaznamov na stranku )
        /// </summary>
        public int VelkostStranky { get; set; }

        /// <summary>
        /// Index stránky.
        /// </summary>
        public int Index { get; set; }
    }

    /// <summary>
    /// Jednoduchý triediaci obal pre triedenie výsledkov v rámci podporovaných metód.
    /// </summary>
    public class Triedenie
    {
        /// <summary>
        /// Konštruktor
        /// </summary>
        /// <param name="pole">Triedené pole</param>
        /// <param name="typ">Typ</param>
        public Triedenie(string pole, string typ)
        {
            Pole = pole;
            Typ = typ;
        }
        /// <summary>
        /// Pole
        /// </summary>
        public string Pole { get; set; }
        /// <summary>
        /// Typ
        /// </summary>
        public string Typ { get; set; }
    }

    /// <summary>
    /// Informacie o implantovanej PZP
    /// </summary>
    public class ImplantovanaZdravotnickaPomocka
    {
        /// <summary>
        /// Druh zdravotníckej pomôcky.
        /// </summary>
        public JruzCodingSchemeEntry? Druh { get; set; }

        /// <summary>
        /// Popis zdravotníckej pomôcky.
        /// </summary>
        public string Popis { get; set; }
    }

    /// <summary>
    /// Zdravotnícky pracovník odborného útvaru
    /// </summary>
    public class ZdravotnickyPracovnikOdbornehoUtvaru
    {
        /// <summary>
        /// Identifikácia OUPZS.
        /// </summary>
        public JruzEntity? IdentifikaciaOupzs { get; set; }

        /// <summary>
        /// Identifikácia zdravotníckeho pracovníka.
        /// </summary>
        public JruzEntity IdentifikaciaZPr { get; set; }

        /// <summary>
        /// Či ide o nezmluvného lekára.
        /// </summary>
        public bool? NezmluvnyLekar { get; set; }

        /// <summary>
        /// SpecializaciaLekara
        /// </summary>
        public JruzCodingSchemeEntry? SpecializaciaLekara { get; set; }
    }
    /// <summary>
    /// Údaje o poistení
    /// </summary>
    public class Poistenie
    {
        /// <summary>
        /// Identifikator socialnej poistovne.
        /// </summary>
        public JruzEntity IdSocialnehoPoistenia { get; set; }
        /// <summary>
        /// Identifikátor poistného vzťahu.
        /// </summary>
        public long IdPoistnehoVztahu { get; set; }
        /// <summary>
        /// Typ poistného vzťahu.
        /// </summary>
        public string TypPoistnehoVztahu { get; set; }
        /// <summary>
        /// Zaciatok platnosti
        /// </summary>
        public DateTime PlatnostOd { get; set; }
        /// <summary>
        /// Koniec platnosti
        /// </summary>
        public DateTime? PlatnostDo { get; set; }
        /// <summary>
        /// Odvadzatel socialneho poistenia
        /// </summary>
        public OdvadzatelSocialnehoPoistenia Odvadzatel { get; set; }
    }
}
