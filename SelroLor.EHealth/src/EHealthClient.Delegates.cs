/*
 * Declares the callback signatures that EHealthClient's events use, a set of identifier-type
 * constants with matching coding-scheme entries, and the value types passed between the client and
 * its callers. State-change handlers receive the client and a ValueChangedEventArgs of the changed
 * property's type, and request-completion handlers receive a RequestCompletedEventArgs typed by
 * that operation's output class. HealthProfessionalInformations identifies the professional,
 * department and specializations, and has value equality over those four members.
 * SamlToken.IsValid relies on that equality, so changing how two HealthProfessionalInformations
 * compare changes when an existing token is accepted. EhError is the error message type, with its
 * code and text fixed at construction.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IdentityModel.Selectors;
using System.IdentityModel.Tokens;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel.Channels;
using System.Xml.Serialization;
using NLog;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Data;
using SelroLor.EHealth.Data.Providers;
using SelroLor.EHealth.Database;
using SelroLor.EHealth.Events;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Requests;
using SelroLor.Utils;

namespace SelroLor.EHealth
{
    /// <summary>
    /// Main client providing all functionality
    /// </summary>
    public partial class EHealthClient : IClient, IDisposable
    {
        /// <summary>
        /// State-change handlers share one shape: the sending client and a ValueChangedEventArgs
        /// whose type argument matches the type of the property that changed.
        /// </summary>
        public delegate void IsGettingSamlTokenChangedHandler(EHealthClient sender, ValueChangedEventArgs<bool> e);
        public delegate void IsCallingServiceChangedHandler(EHealthClient sender, ValueChangedEventArgs<bool> e);
        /// <summary>
        /// The type argument is AuthenticationState rather than bool, so subscribers receive the
        /// enum value of the change.
        /// </summary>
        public delegate void AuthenticationStateChangedHandler(EHealthClient sender, ValueChangedEventArgs<AuthenticationState> e);
        /// <summary>
        /// Carries HealthProfessionalInformations, whose value equality over professional,
        /// department and both specializations is defined further down in this file.
        /// </summary>
        public delegate void HealthProfessionalInformationsChangedHandler(EHealthClient sender, ValueChangedEventArgs<HealthProfessionalInformations> e);
        public delegate void IsSystemOfflineChangedHandler(EHealthClient sender, ValueChangedEventArgs<bool> e);
        /// <summary>
        /// The type argument is nullable DateTime, so subscribers must handle null as well as a
        /// time value.
        /// </summary>
        public delegate void SystemOfflineUntilChangedHandler(EHealthClient sender, ValueChangedEventArgs<DateTime?> e);
        public delegate void IsAuthenticatingChangedHandler(EHealthClient sender, ValueChangedEventArgs<bool> e);

        /// <summary>
        /// Unlike the client handlers, the sender here is the data provider, and the argument is
        /// DbUp's list of SqlScript objects rather than an EventArgs class.
        /// </summary>
        public delegate void EHealthDbUpdateStartedHandler(EHealthDataProviderBase sender, IList<DbUp.Engine.SqlScript> e);
        /// <summary>
        /// Pairs with the started handler above, with the same provider sender and DbUp's
        /// DatabaseUpgradeResult as the argument.
        /// </summary>
        public delegate void EHealthDbUpdateCompletedHandler(EHealthDataProviderBase sender, DbUp.Engine.DatabaseUpgradeResult e);

        /// <summary>
        /// Request-completion handlers all take the sending client and a RequestCompletedEventArgs
        /// parameterized by the output class of the same operation, so each subscriber gets a typed
        /// result without casting.
        /// </summary>
        public delegate void VytvorObjednavkuCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<VytvorObjednavkuVystup> e);
        public delegate void ZapisNedostupnostCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<ZapisNedostupnostVystup> e);

        public delegate void ZapisOckovanieCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<ZapisOckovanieVystup> e);
        public delegate void PotvrdTerminObjednavkyCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<PotvrdTerminObjednavkyVystup> e);

        /// <summary>
        /// From here the completion handlers are in alphabetical order by operation name, and each
        /// still takes its own operation's output class as the type argument.
        /// </summary>
        public delegate void AktualizujKalendarCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<AktualizujKalendarVystup> e);
        public delegate void AktualizujZiadostNaVysetrenieCovid19CompletedHandler(EHealthClient sender, RequestCompletedEventArgs<AktualizujZiadostNaVysetrenieCovid19Vystup> e);
        public delegate void DajCovidCertifikatCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<DajCovidCertifikatVystup> e);
        public delegate void DajJruzIdentifikatorCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<DajJruzIdentifikatorVystup> e);
        public delegate void DajKalendarCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<DajKalendarVystup> e);
        public delegate void DajNedostupnostCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<DajNedostupnostVystup> e);
        public delegate void DajPacientskySumarCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<DajPacientskySumarVystup> e);
        public delegate void DajPacientskySumarEdsCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<DajPacientskySumarEdsVystup> e);
        public delegate void DajPacientskySumarKontaktneUdajeCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<DajPacientskySumarKontaktneUdajeVystup> e);
        public delegate void DajPotvrdenieDocasnejPraceneschopnostiCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<DajPotvrdenieDocasnejPraceneschopnostiVystup> e);
        /// <summary>
        /// Like all the completion handlers, this one is a separate delegate type, so its handlers
        /// cannot be assigned to an event declared with another of these delegates even when the
        /// signatures look alike.
        /// </summary>
        public delegate void DajRodneCisloPrZsCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<DajRodneCisloPrZsVystup> e);
        public delegate void DajSpravyPreZdravotnickehoPracovnikaCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<DajSpravyPreZdravotnickehoPracovnikaVystup> e);
        public delegate void DajVysledokVysetreniaCovid19CompletedHandler(EHealthClient sender, RequestCompletedEventArgs<DajVysledokVysetreniaCovid19Vystup> e);
        public delegate void DajZPrCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<DajZPrVystup> e);
        public delegate void DajZaznamOVysetreniCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<DajZaznamOVysetreniVystup> e);
        public delegate void DajZdravotnuPoistovnuPrZsCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<DajZdravotnuPoistovnuPrZsVystup> e);
        public delegate void NastavRestrikciuZaznamuCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<NastavRestrikciuZaznamuVystup> e);
        public delegate void PrevezmiVymennyListokCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<PrevezmiVymennyListokVystup> e);
        public delegate void StornujMedikacnyZaznamCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<StornujMedikacnyZaznamVystup> e);
        public delegate void StornujOckovaciZaznamCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<StornujOckovaciZaznamVystup> e);
        public delegate void StornujPotvrdenieDocasnejPraceneschopnostiCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<StornujPotvrdenieDocasnejPraceneschopnostiVystup> e);
        public delegate void StornujReakciuNaOckovanieCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<StornujReakciuNaOckovanieVystup> e);
        public delegate void StornujZaznamOVysetreniCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<StornujZaznamOVysetreniVystup> e);
        public delegate void StornujZiadostNaVysetrenieCovid19CompletedHandler(EHealthClient sender, RequestCompletedEventArgs<StornujZiadostNaVysetrenieCovid19Vystup> e);
        public delegate void UkonciPlatnostKalendaraCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<UkonciPlatnostKalendaraVystup> e);
        public delegate void UzatvorObjednavkuCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<UzatvorObjednavkuVystup> e);
        public delegate void VyhladajCovidCertifikatyCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<VyhladajCovidCertifikatyVystup> e);
        public delegate void VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnostiCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnostiVystup> e);
        public delegate void VyhladajMedikacneZaznamyCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<VyhladajMedikacneZaznamyVystup> e);
        public delegate void VyhladajMojeRestrikcieZaznamovCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<VyhladajMojeRestrikcieZaznamovVystup> e);
        public delegate void VyhladajObjednavkyVCaseCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<VyhladajObjednavkyVCaseVystup> e);
        public delegate void VyhladajOckovaniaPacientaCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<VyhladajOckovaniaPacientaVystup> e);
        public delegate void VyhladajPlanovaneOckovaniaPacientaCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<VyhladajPlanovaneOckovaniaPacientaVystup> e);
        public delegate void VyhladajPoisteniaSocialnejPoistovneCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<VyhladajPoisteniaSocialnejPoistovneVystup> e);
        public delegate void VyhladajPotvrdenieDocasnejPraceneschopnostiCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<VyhladajPotvrdenieDocasnejPraceneschopnostiVystup> e);
        public delegate void VyhladajZaznamyOVysetreniPreZiadatelaCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<VyhladajZaznamyOVysetreniPreZiadatelaVystup> e);
        public delegate void VyhladajZaznamyOVysetreniachCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<VyhladajZaznamyOVysetreniachVystup> e);
        public delegate void ZapisKalendarCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<ZapisKalendarVystup> e);
        public delegate void ZapisMedikacnyZaznamCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<ZapisMedikacnyZaznamVystup> e);
        public delegate void ZapisOdmietnutiaMedikaciaCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<ZapisOdmietnutiaMedikaciaVystup> e);
        public delegate void ZapisPacientskehoSumaruKontaktneUdajeCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<ZapisPacientskehoSumaruKontaktneUdajeVystup> e);
        /// <summary>
        /// The six patient-summary section handlers from here on all use the shared
        /// ZapisPacientskehoSumaruVystup output, so the delegate or event used tells which section
        /// a result belongs to, not the argument type.
        /// </summary>
        public delegate void ZapisPacientskehoSumaruOsobnaAnamnezaCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<ZapisPacientskehoSumaruVystup> e);
        public delegate void ZapisPacientskehoSumaruPorodnickaAnamnezaCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<ZapisPacientskehoSumaruVystup> e);
        public delegate void ZapisPacientskehoSumaruSocialnaAnamnezaCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<ZapisPacientskehoSumaruVystup> e);
        public delegate void ZapisPacientskehoSumaruVarovaniaCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<ZapisPacientskehoSumaruVystup> e);
        public delegate void ZapisPacientskehoSumaruVysetreniaCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<ZapisPacientskehoSumaruVystup> e);
        public delegate void ZapisPacientskehoSumaruZdravotneProblemyCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<ZapisPacientskehoSumaruVystup> e);
        /// <summary>
        /// Returns to one output class per operation after the shared patient-summary group above.
        /// </summary>
        public delegate void ZapisPotvrdenieDocasnejPraceneschopnostiCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<ZapisPotvrdenieDocasnejPraceneschopnostiVystup> e);
        public delegate void ZapisPrecitanieSpravyCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<ZapisPrecitanieSpravyVystup> e);
        public delegate void ZapisReakcieNaOckovanieCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<ZapisReakcieNaOckovanieVystup> e);
        public delegate void ZapisRegistraciuOupzsCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<ZapisRegistraciuOupzsVystup> e);
        public delegate void ZapisSuhlasOsobyPrePzsCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<ZapisSuhlasOsobyPrePzsVystup> e);
        public delegate void ZapisZaznamOVysetreniCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<ZapisZaznamOVysetreniVystup> e);
        public delegate void ZapisZiadostNaVysetrenieCovid19CompletedHandler(EHealthClient sender, RequestCompletedEventArgs<ZapisZiadostNaVysetrenieCovid19Vystup> e);
        public delegate void ZmenTerminObjednavkyCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<ZmenTerminObjednavkyVystup> e);
        public delegate void ZneplatniMedikacnyZaznamCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<ZneplatniMedikacnyZaznamVystup> e);
        public delegate void ZrusKontaktneUdajePacientskehoSumaruCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<ZrusKontaktneUdajePacientskehoSumaruVystup> e);
        public delegate void ZrusNedostupnostCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<ZrusNedostupnostVystup> e);
        /// <summary>
        /// Last completion handler; a new operation needs a delegate here with its own output class
        /// as RequestCompletedEventArgs' type argument.
        /// </summary>
        public delegate void ZrusZapisZPacientskehoSumaruCompletedHandler(EHealthClient sender, RequestCompletedEventArgs<ZrusZapisZPacientskehoSumaruVystup> e);
    }

    // constants for TypZadanehoIdentifikatoraVytvorObjednavkuVstup, TypZadanehoIdentifikatoraZapisNedostupnostVstup, TypZadanehoIdentifikatoraPrevezmiVymennyListokVstup, TypZadanehoIdentifikatoraZapisZaznamOVysetreniVstup, TypZadanehoIdentifikatoraPotvrdTerminObjednavkyVstup 
    public static class TypZadanehoIdentifikatoraConstants
    {
        /// <summary>
        /// Each Value string in this class is also the code passed into the JruzCodingSchemeEntry
        /// of the same name below, so editing a constant here changes that entry as well.
        /// </summary>
        public const string IcoPoskytovatelaZdravotnejStarostlivostiValue = "00000000166";

        public const string KodKomoryValue = "00000358069";

        /// <summary>
        /// This value is not a numeric string like its neighbours, so code that parses these values
        /// as numbers would fail on it.
        /// </summary>
        public const string KodZdravotnickehoPracovnikaValue = "KodZpr";

        /// <summary>
        /// Used only by the entry below whose scheme string differs from the others.
        /// </summary>
        public const string IdentifikacneCisloPrijimatelaZdravotnejStarostlivostiValue = "-";

        /// <summary>
        /// Referenced by KodOdbornehoUtvaruPoskytovatelaZdravotnejStarostlivosti below.
        /// </summary>
        public const string KodOdbornehoUtvaruPoskytovatelaZdravotnejStarostlivostiValue = "00208870220";

        /// <summary>
        /// Referenced by RodneCisloPrijimatelaZdravotnejStarostlivosti below.
        /// </summary>
        public const string RodneCisloPrijimatelaZdravotnejStarostlivostiValue = "00000000182";

        /// <summary>
        /// Referenced by KodZdravotnejPoistovne below.
        /// </summary>
        public const string KodZdravotnejPoistovneValue = "00000600015";

        // constants for TypZadanehoIdentifikatoraVytvorObjednavkuVstup, TypZadanehoIdentifikatoraZapisNedostupnostVstup, TypZadanehoIdentifikatoraPrevezmiVymennyListokVstup, TypZadanehoIdentifikatoraZapisZaznamOVysetreniVstup, TypZadanehoIdentifikatoraPotvrdTerminObjednavkyVstup 
        public static readonly JruzCodingSchemeEntry IcoPoskytovatelaZdravotnejStarostlivosti = new JruzCodingSchemeEntry("1.3.158.00165387.100.10.53", IcoPoskytovatelaZdravotnejStarostlivostiValue, null, 4, null, null, null);

        /// <summary>
        /// Built like the entry above it: same scheme string, same fourth argument, and only the
        /// code taken from the matching constant differs.
        /// </summary>
        public static readonly JruzCodingSchemeEntry KodKomory = new JruzCodingSchemeEntry("1.3.158.00165387.100.10.53", KodKomoryValue, null, 4, null, null, null);

        /// <summary>
        /// Same scheme and arguments as the two entries above, with the non-numeric code constant.
        /// </summary>
        public static readonly JruzCodingSchemeEntry KodZdravotnickehoPracovnika = new JruzCodingSchemeEntry("1.3.158.00165387.100.10.53", KodZdravotnickehoPracovnikaValue, null, 4, null, null, null);

        // constants for TypZadanehoIdentifikatoraVytvorObjednavkuVstup, TypZadanehoIdentifikatoraZapisNedostupnostVstup, TypZadanehoIdentifikatoraPrevezmiVymennyListokVstup, TypZadanehoIdentifikatoraZapisZaznamOVysetreniVstup, TypZadanehoIdentifikatoraPotvrdTerminObjednavkyVstup 
        public static readonly JruzCodingSchemeEntry IdentifikacneCisloPrijimatelaZdravotnejStarostlivosti = new JruzCodingSchemeEntry("FO.ID.IdPoistencaZP", IdentifikacneCisloPrijimatelaZdravotnejStarostlivostiValue, null, 0, null, null, null);

        /// <summary>
        /// Same construction as the other entries that share the scheme string, differing only in
        /// the code.
        /// </summary>
        public static readonly JruzCodingSchemeEntry KodOdbornehoUtvaruPoskytovatelaZdravotnejStarostlivosti = new JruzCodingSchemeEntry("1.3.158.00165387.100.10.53", KodOdbornehoUtvaruPoskytovatelaZdravotnejStarostlivostiValue, null, 4, null, null, null);

        // constants for TypZadanehoIdentifikatoraVytvorObjednavkuVstup, TypZadanehoIdentifikatoraZapisNedostupnostVstup, TypZadanehoIdentifikatoraPrevezmiVymennyListokVstup, TypZadanehoIdentifikatoraZapisZaznamOVysetreniVstup, TypZadanehoIdentifikatoraPotvrdTerminObjednavkyVstup 
        public static readonly JruzCodingSchemeEntry RodneCisloPrijimatelaZdravotnejStarostlivosti = new JruzCodingSchemeEntry("1.3.158.00165387.100.10.53", RodneCisloPrijimatelaZdravotnejStarostlivostiValue, null, 4, null, null, null);

        /// <summary>
        /// Last entry; of the seven entries, the one for IdentifikacneCislo uses a different scheme
        /// string and fourth argument.
        /// </summary>
        public static readonly JruzCodingSchemeEntry KodZdravotnejPoistovne = new JruzCodingSchemeEntry("1.3.158.00165387.100.10.53", KodZdravotnejPoistovneValue, null, 4, null, null, null);

    }

    /// <summary>
    /// Informácie o certifikátu lekárskej karty a poskytovateľovi zdravotnej starostlivosti.
    /// </summary>
    public class HealthProfessionalCardInformations
    {
        /// <inheritdoc />
        public HealthProfessionalCardInformations()
        {
        }

        /// <summary>
        /// Identifikátor lekára
        /// </summary>
        public JruzEntity HealthProfessional { get; set; }

        /// <summary>
        /// Meno zdravotníckeho pracovníka
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Požadovaná verzia intermediate certifikátu
        /// </summary>
        public IntermediateCertificateVersion? RequiredIntermediateCertificateVersion { get; set; }

        /// <summary>
        /// Požadovaná verzia root certifikátu
        /// </summary>
        public RootCertificateVersion? RequiredRootCertificateVersion { get; set; }
    }

    /// <summary>
    /// Informations about currently logged in healt professional
    /// </summary>
    public class HealthProfessionalInformations
    {
        /// <summary>
        /// Zdravotnícky pracovník
        /// </summary>
        public JruzEntity HealthProfessional { get; }
        /// <summary>
        /// Organizačná zložka
        /// </summary>
        public JruzEntity Department { get; }
        /// <summary>
        /// Špecializácia zdravotníckeho pracovníka
        /// </summary>
        public JruzCodingSchemeEntry HealthProfessionalSpecialization { get; }
        /// <summary>
        /// Špecializácia organizačnej zložky
        /// </summary>
        public JruzCodingSchemeEntry? DepartmentSpecialization { get; }

        /// <inheritdoc />
        public override string ToString()
        {
            // Builds a single line of name: value pairs, relying on each member's own ToString; a
            // null DepartmentSpecialization shows as an empty value.
            return $" {nameof(HealthProfessional)}: {HealthProfessional}" +
                   $" {nameof(Department)}: {Department}," +
                   $" {nameof(HealthProfessionalSpecialization)}: {HealthProfessionalSpecialization}," +
                   $" {nameof(DepartmentSpecialization)}: {DepartmentSpecialization}";
        }

        /// <summary>
        /// Compares all four members; the nullable specialization goes through Nullable.Equals, so
        /// two nulls are equal and null against a value is not. It does not check other for null,
        /// which the public override below takes care of before calling it.
        /// </summary>
        protected bool Equals(HealthProfessionalInformations other)
        {
            // Order of checks matters only for speed: it stops at the first member that differs.
            return HealthProfessional.Equals(other.HealthProfessional) && Department.Equals(other.Department) && HealthProfessionalSpecialization.Equals(other.HealthProfessionalSpecialization) && Nullable.Equals(DepartmentSpecialization, other.DepartmentSpecialization);
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            // A null argument is never equal to an instance.
            if (ReferenceEquals(null, obj)) return false;
            // Same reference means equal, without comparing members.
            if (ReferenceEquals(this, obj)) return true;
            // Compares exact runtime types instead of using a type test, so a derived instance
            // never equals a base one even with identical members, and Equals stays symmetric.
            return obj.GetType() == this.GetType() && Equals((HealthProfessionalInformations)obj);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Multiplying by 397 soon overflows int; unchecked makes it wrap instead of throwing
            // when the project compiles in checked mode.
            unchecked
            {
                // Folds in the same four members that Equals compares, so equal instances get
                // equal hashes. Example with hashes 1, 2, 3 and a null department specialization:
                // 1, then 1*397 xor 2 = 399, then 399*397 xor 3 = 158400, then 158400*397 xor 0 =
                // 62884800.
                var hashCode = HealthProfessional.GetHashCode();
                hashCode = (hashCode * 397) ^ Department.GetHashCode();
                hashCode = (hashCode * 397) ^ HealthProfessionalSpecialization.GetHashCode();
                // On a null nullable struct GetHashCode returns 0, so a missing department
                // specialization adds nothing but still shifts the earlier bits by the multiply.
                hashCode = (hashCode * 397) ^ DepartmentSpecialization.GetHashCode();
                return hashCode;
            }
        }

        /// <summary>
        /// Creates itence HealthProfessionalInformations
        /// </summary>
        /// <param name="doctorJruzId"></param>
        /// <param name="departmentJruzId"></param>
        /// <param name="healthProfessionalSpecialization"></param>
        /// <param name="departmentSpecialization"></param>
        public HealthProfessionalInformations(string doctorJruzId, string departmentJruzId, JruzCodingSchemeEntry healthProfessionalSpecialization, JruzCodingSchemeEntry? departmentSpecialization = null)
        {
            // Wraps the raw doctor ID in an entity with JruzEntity.ZPr; the department ID goes
            // through JruzEntity.Oupzs instead.
            var doktor = JruzEntity.ZPr(doctorJruzId);
            var oddelenie = JruzEntity.Oupzs(departmentJruzId);
            // All properties are get-only and set only in constructors, so the hash stays stable
            // while an instance sits in a hash set or dictionary.
            HealthProfessional = doktor;
            Department = oddelenie;
            HealthProfessionalSpecialization = healthProfessionalSpecialization;
            DepartmentSpecialization = departmentSpecialization;
        }

        /// <summary>
        /// Overload for callers that already hold the professional as an entity but only have the
        /// department ID string.
        /// </summary>
        public HealthProfessionalInformations(JruzEntity healthProfessional, string departmentJruzId, JruzCodingSchemeEntry healthProfessionalSpecialization, JruzCodingSchemeEntry? departmentSpecialization = null)
        {
            // Only the department is converted here; the given professional entity is stored as
            // passed.
            var oddelenie = JruzEntity.Oupzs(departmentJruzId);
            HealthProfessional = healthProfessional;
            Department = oddelenie;
            HealthProfessionalSpecialization = healthProfessionalSpecialization;
            DepartmentSpecialization = departmentSpecialization;
        }
        /// <summary>
        /// Mirror of the previous overload: the professional arrives as an ID and the department as
        /// an entity.
        /// </summary>
        public HealthProfessionalInformations(string doctorJruzId, JruzEntity department, JruzCodingSchemeEntry healthProfessionalSpecialization, JruzCodingSchemeEntry? departmentSpecialization = null)
        {
            // Same ZPr wrapping as the first constructor, so entities built here compare the same
            // way as entities from that overload.
            var doktor = JruzEntity.ZPr(doctorJruzId);
            HealthProfessional = doktor;
            Department = department;
            HealthProfessionalSpecialization = healthProfessionalSpecialization;
            DepartmentSpecialization = departmentSpecialization;
        }

        /// <summary>
        /// Marks this overload for Newtonsoft.Json, which matches its parameters to JSON properties
        /// by name; the properties have no setters, so deserialization can fill them only through a
        /// constructor.
        /// </summary>
        [Newtonsoft.Json.JsonConstructor]
        public HealthProfessionalInformations(JruzEntity healthProfessional, JruzEntity department, JruzCodingSchemeEntry healthProfessionalSpecialization, JruzCodingSchemeEntry? departmentSpecialization = null)
        {
            // Stores all four values as passed, with no conversion or null checks.
            HealthProfessional = healthProfessional;
            Department = department;
            HealthProfessionalSpecialization = healthProfessionalSpecialization;
            DepartmentSpecialization = departmentSpecialization;
        }
    }

    /// <summary>
    /// Pairs a security token with the professional it was issued for, so the token can be rejected
    /// once the logged-in professional or department changes.
    /// </summary>
    public class SamlToken
    {
        private static readonly NLog.Logger Logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// The token must not be null; issuedFor is stored without a check.
        /// </summary>
        public SamlToken(SecurityToken token, HealthProfessionalInformations issuedFor)
        {
            // The throw expression rejects a null token at construction, with a Slovak message, so
            // Token is non-null after the constructor returns.
            Token = token ?? throw new ArgumentNullException(nameof(token), "Parameter token nesmie byť null.");
            IssuedFor = issuedFor;
        }

        /// <summary>
        /// The private setter is not used outside the constructor in this class, so the pairing
        /// stays fixed for the object's lifetime.
        /// </summary>
        public HealthProfessionalInformations IssuedFor { get; private set; }

        public SecurityToken Token { get; private set; }

        /// <summary>
        /// Forwards the wrapped token's expiry; the null-conditional makes it null only when Token
        /// is null.
        /// </summary>
        public DateTime? ValidTo => Token?.ValidTo;

        /// <summary>
        /// Valid only when the token exists, was issued for a professional equal to the current one
        /// under HealthProfessionalInformations.Equals, and expires strictly after now in UTC.
        /// Example: expiry at 10:00 UTC with the same professional gives true at 09:59 and false at
        /// exactly 10:00; a different department gives false even before expiry.
        /// </summary>
        public bool IsValid(HealthProfessionalInformations currentHealthProfessional) => (Token != null && IssuedFor.Equals(currentHealthProfessional) && ValidTo != null && ValidTo > DateTime.UtcNow);
    }

    /// <summary>
    /// Error message returned by the client, implementing IMessage with a default Error type.
    /// </summary>
    public class EhError : IMessage
    {
        /// <summary>
        /// Code and message are set only here and have no setters, while Title and Description can
        /// be filled in later.
        /// </summary>
        public EhError(string code, string message)
        {
            Code = code;
            Message = message;
        }

        /// <summary>
        /// Get-only; both values come from the constructor unchanged, including null.
        /// </summary>
        public string Code { get; }
        public string Message { get; }

        /// <summary>
        /// Optional extra text that the constructor leaves null until a caller sets it.
        /// </summary>
        public string Title { get; set; }
        public string Description { get; set; }

        /// <inheritdoc />
        public override string ToString()
        {
            // Only the message text is returned; Code, Title and Description do not appear in the
            // string.
            return Message;
        }

        /// <inheritdoc />
        public MessageType Type { get; set; } = MessageType.Error;
    }
}
