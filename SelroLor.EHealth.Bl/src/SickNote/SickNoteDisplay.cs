/*
 * Builds a read-only view of one sick note for display, filled either from a locally stored row or
 * from a record returned by the eHealth service. Each of the two CSLA child-fetch paths sets
 * ItemSource to show which one ran. The DTO path copies the stored fields. The eHealth path first
 * looks up the matching local row by external id to pick up its Id and locally kept fields, then
 * overwrites the clinical fields from the eHealth record and resolves doctor, department and
 * diagnosis through the client's coding-scheme lookups. Both paths end by fetching the
 * allowed-leave and insurance-exception child lists keyed by Id. After loading, SetDetails can add
 * more eHealth detail, SetSocialInsurances builds the insurance list against the loaded
 * exceptions, and ToDto maps the values back to a SickNoteDto for storage.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Dal;
using SelroLor.EHealth.Dal.SickNote;

namespace SelroLor.EHealth.Bl.SickNote
{
    /// <summary>
    /// Read-only CSLA object. Every registered property has a private setter that loads the value
    /// directly, so those values change only through the fetch methods and SetDetails. The
    /// unregistered auto-properties further down are plain public read-write values.
    /// </summary>
    [Serializable]
    public class SickNoteDisplay : Csla.ReadOnlyBase<SickNoteDisplay>
    {

        #region Properties

        /// <summary>
        /// Computed from three loaded values and never stored. It is true when the record state is
        /// Valid, SchopnyPraceOd is present and the send state is Ok. A note with a null record
        /// state is never finished.
        /// </summary>
        public static readonly Csla.PropertyInfo<bool> IsFinishedProperty = RegisterProperty<bool>(c => c.IsFinished);
        public bool IsFinished { get { return this.EHealthRecordState == SelroLor.EHealth.Dal.EHealthRecordState.Valid && this.SchopnyPraceOd != null && this.EHealthSendState == EHealthSendState.Ok; } }

        /// <summary>
        /// Allows a continuation only for a finished note whose SchopnyPraceOd date falls between
        /// three days ago and tomorrow inclusive, comparing dates only. Example: on the 10th, a
        /// date from the 7th through the 11th gives true, while the 6th or the 12th gives false.
        /// </summary>
        public static readonly Csla.PropertyInfo<bool> CanCreateContinuedProperty = RegisterProperty<bool>(c => c.CanCreateContinued);
        public bool CanCreateContinued
        {
            get
            {
                // IsFinished is checked first, and its short-circuit guarantees that
                // SchopnyPraceOd has a value before .Value is read. Moving the date checks ahead
                // of it would throw for notes without that date.
                return this.IsFinished
                    && this.SchopnyPraceOd.Value.Date >= DateTime.Today.AddDays(-3)
                    && this.SchopnyPraceOd.Value.Date <= DateTime.Today.AddDays(1);
            }
        }

        /// <summary>
        /// Local database key. It is 0 when no local row matched, which IsLocalRecord relies on,
        /// and it keys both child-list fetches.
        /// </summary>
        public static readonly Csla.PropertyInfo<int> IdProperty = RegisterProperty<int>(c => c.Id);
        public int Id
        {
            get { return GetProperty(IdProperty); }
            private set { LoadProperty(IdProperty, value); }
        }
        /// <summary>
        /// On the eHealth fetch path this is always set to Ok, so only a note loaded from the local
        /// row can hold another value.
        /// </summary>
        public static readonly Csla.PropertyInfo<EHealthSendState> EHealthSendStateProperty = RegisterProperty<EHealthSendState>(c => c.EHealthSendState);
        public EHealthSendState EHealthSendState
        {
            get { return GetProperty(EHealthSendStateProperty); }
            private set { LoadProperty(EHealthSendStateProperty, value); }
        }
        /// <summary>
        /// Nullable; a null value makes IsFinished, IsLive and IsCanceled all false.
        /// </summary>
        public static readonly Csla.PropertyInfo<EHealthRecordState?> EHealthRecordStateProperty = RegisterProperty<EHealthRecordState?>(c => c.EHealthRecordState);
        public EHealthRecordState? EHealthRecordState
        {
            get { return GetProperty(EHealthRecordStateProperty); }
            private set { LoadProperty(EHealthRecordStateProperty, value); }
        }

        /// <summary>
        /// Start date of the note. Several optional validity dates fall back to it when their own
        /// value is missing.
        /// </summary>
        public static readonly Csla.PropertyInfo<DateTime> NeschopnyPraceOdProperty = RegisterProperty<DateTime>(c => c.NeschopnyPraceOd, "Neschopný práce od");
        public DateTime NeschopnyPraceOd
        {
            get { return GetProperty(NeschopnyPraceOdProperty); }
            private set { LoadProperty(NeschopnyPraceOdProperty, value); }
        }
        /// <summary>
        /// Null marks an open note: IsLive requires it to be null and IsFinished requires a value.
        /// </summary>
        public static readonly Csla.PropertyInfo<DateTime?> SchopnyPraceOdProperty = RegisterProperty<DateTime?>(c => c.SchopnyPraceOd, "Schopný práce od");
        public DateTime? SchopnyPraceOd
        {
            get { return GetProperty(SchopnyPraceOdProperty); }
            private set { LoadProperty(SchopnyPraceOdProperty, value); }
        }
        /// <summary>
        /// Copied unchanged from the local row or from the eHealth record; nothing in this class
        /// derives anything from it.
        /// </summary>
        public static readonly Csla.PropertyInfo<DateTime?> DatumZmenyProperty = RegisterProperty<DateTime?>(c => c.DatumZmeny, "Dátum zmeny");
        public DateTime? DatumZmeny
        {
            get { return GetProperty(DatumZmenyProperty); }
            private set { LoadProperty(DatumZmenyProperty, value); }
        }
        /// <summary>
        /// Both fetch paths fill a missing value with NeschopnyPraceOd. It stays null only on the
        /// eHealth path when the record carries no diagnosis, and
        /// IsDiagnoseValidityDifferentFromSickFrom then reports a difference.
        /// </summary>
        public static readonly Csla.PropertyInfo<DateTime?> DiagnozaPlatnostOdProperty = RegisterProperty<DateTime?>(c => c.DiagnozaPlatnostOd, "Diagnóza: Platnosť od");
        public DateTime? DiagnozaPlatnostOd
        {
            get { return GetProperty(DiagnozaPlatnostOdProperty); }
            private set { LoadProperty(DiagnozaPlatnostOdProperty, value); }
        }
        /// <summary>
        /// On the eHealth path this is resolved through the coding-scheme provider. On the local
        /// path it is copied from the row, and its Abbreviation also supplies WaMainDiagnose.
        /// </summary>
        public static readonly Csla.PropertyInfo<SelroLor.EHealth.Dal.Jcse> DiagnozaKodProperty = RegisterProperty<SelroLor.EHealth.Dal.Jcse>(c => c.DiagnozaKod, "Diagnóza: Kód");
        public SelroLor.EHealth.Dal.Jcse DiagnozaKod
        {
            get { return GetProperty(DiagnozaKodProperty); }
            private set { LoadProperty(DiagnozaKodProperty, value); }
        }
        /// <summary>
        /// Same fallback as the diagnosis date: a missing value becomes NeschopnyPraceOd. On the
        /// eHealth path it is left unset when the record has no reason section.
        /// </summary>
        public static readonly Csla.PropertyInfo<DateTime?> DovodPracovnejNeschopnostiPlatnostOdProperty = RegisterProperty<DateTime?>(c => c.DovodPracovnejNeschopnostiPlatnostOd, "Dôvod PN: Platnosť od");
        public DateTime? DovodPracovnejNeschopnostiPlatnostOd
        {
            get { return GetProperty(DovodPracovnejNeschopnostiPlatnostOdProperty); }
            private set { LoadProperty(DovodPracovnejNeschopnostiPlatnostOdProperty, value); }
        }
        /// <summary>
        /// On the eHealth path this is converted from the reason section with ToJcse; without that
        /// section it keeps its previous value.
        /// </summary>
        public static readonly Csla.PropertyInfo<SelroLor.EHealth.Dal.Jcse> DovodPracovnejNeschopnostiDovodProperty = RegisterProperty<SelroLor.EHealth.Dal.Jcse>(c => c.DovodPracovnejNeschopnostiDovod, "Dôvod PN: Popis");
        public SelroLor.EHealth.Dal.Jcse DovodPracovnejNeschopnostiDovod
        {
            get { return GetProperty(DovodPracovnejNeschopnostiDovodProperty); }
            private set { LoadProperty(DovodPracovnejNeschopnostiDovodProperty, value); }
        }
        /// <summary>
        /// Taken from the record's phone entry. A missing entry loads null, and SetDetails does the
        /// same.
        /// </summary>
        public static readonly Csla.PropertyInfo<string> TelefonneCisloProperty = RegisterProperty<string>(c => c.TelefonneCislo, "Kontakty: Telefón");
        public string TelefonneCislo
        {
            get { return GetProperty(TelefonneCisloProperty); }
            private set { LoadProperty(TelefonneCisloProperty, value); }
        }
        /// <summary>
        /// The stay fields below are loaded as a group from the record's stay section. On the
        /// eHealth path and in SetDetails, the address parts are written only when the section
        /// carries an address; otherwise they keep their earlier values.
        /// </summary>
        public static readonly Csla.PropertyInfo<string> PobytVCasePraceneschopnostiCisloBytuProperty = RegisterProperty<string>(c => c.PobytVCasePraceneschopnostiCisloBytu, "Pobyt v čase PN: Číslo bytu");
        public string PobytVCasePraceneschopnostiCisloBytu
        {
            get { return GetProperty(PobytVCasePraceneschopnostiCisloBytuProperty); }
            private set { LoadProperty(PobytVCasePraceneschopnostiCisloBytuProperty, value); }
        }
        public static readonly Csla.PropertyInfo<string> PobytVCasePraceneschopnostiPoschodieProperty = RegisterProperty<string>(c => c.PobytVCasePraceneschopnostiPoschodie, "Pobyt v čase PN: Poschodie");
        public string PobytVCasePraceneschopnostiPoschodie
        {
            get { return GetProperty(PobytVCasePraceneschopnostiPoschodieProperty); }
            private set { LoadProperty(PobytVCasePraceneschopnostiPoschodieProperty, value); }
        }
        public static readonly Csla.PropertyInfo<string> PobytVCasePraceneschopnostiPoznamkaProperty = RegisterProperty<string>(c => c.PobytVCasePraceneschopnostiPoznamka, "Pobyt v čase PN: Poznámka");
        public string PobytVCasePraceneschopnostiPoznamka
        {
            get { return GetProperty(PobytVCasePraceneschopnostiPoznamkaProperty); }
            private set { LoadProperty(PobytVCasePraceneschopnostiPoznamkaProperty, value); }
        }
        public static readonly Csla.PropertyInfo<string> PobytVCasePraceneschopnostiAdresaKrajinaProperty = RegisterProperty<string>(c => c.PobytVCasePraceneschopnostiAdresaKrajina);
        public string PobytVCasePraceneschopnostiAdresaKrajina
        {
            get { return GetProperty(PobytVCasePraceneschopnostiAdresaKrajinaProperty); }
            private set { LoadProperty(PobytVCasePraceneschopnostiAdresaKrajinaProperty, value); }
        }
        public static readonly Csla.PropertyInfo<string> PobytVCasePraceneschopnostiAdresaMestoProperty = RegisterProperty<string>(c => c.PobytVCasePraceneschopnostiAdresaMesto);
        public string PobytVCasePraceneschopnostiAdresaMesto
        {
            get { return GetProperty(PobytVCasePraceneschopnostiAdresaMestoProperty); }
            private set { LoadProperty(PobytVCasePraceneschopnostiAdresaMestoProperty, value); }
        }
        public static readonly Csla.PropertyInfo<string> PobytVCasePraceneschopnostiAdresaUlicaProperty = RegisterProperty<string>(c => c.PobytVCasePraceneschopnostiAdresaUlica);
        public string PobytVCasePraceneschopnostiAdresaUlica
        {
            get { return GetProperty(PobytVCasePraceneschopnostiAdresaUlicaProperty); }
            private set { LoadProperty(PobytVCasePraceneschopnostiAdresaUlicaProperty, value); }
        }
        public static readonly Csla.PropertyInfo<string> PobytVCasePraceneschopnostiAdresaPopisneCisloProperty = RegisterProperty<string>(c => c.PobytVCasePraceneschopnostiAdresaPopisneCislo);
        public string PobytVCasePraceneschopnostiAdresaPopisneCislo
        {
            get { return GetProperty(PobytVCasePraceneschopnostiAdresaPopisneCisloProperty); }
            private set { LoadProperty(PobytVCasePraceneschopnostiAdresaPopisneCisloProperty, value); }
        }
        public static readonly Csla.PropertyInfo<string> PobytVCasePraceneschopnostiAdresaOrientacneCisloProperty = RegisterProperty<string>(c => c.PobytVCasePraceneschopnostiAdresaOrientacneCislo);
        public string PobytVCasePraceneschopnostiAdresaOrientacneCislo
        {
            get { return GetProperty(PobytVCasePraceneschopnostiAdresaOrientacneCisloProperty); }
            private set { LoadProperty(PobytVCasePraceneschopnostiAdresaOrientacneCisloProperty, value); }
        }
        public static readonly Csla.PropertyInfo<string> PobytVCasePraceneschopnostiAdresaPscProperty = RegisterProperty<string>(c => c.PobytVCasePraceneschopnostiAdresaPsc);
        public string PobytVCasePraceneschopnostiAdresaPsc
        {
            get { return GetProperty(PobytVCasePraceneschopnostiAdresaPscProperty); }
            private set { LoadProperty(PobytVCasePraceneschopnostiAdresaPscProperty, value); }
        }
        /// <summary>
        /// Falls back to NeschopnyPraceOd whenever the stay section gives no date of its own.
        /// </summary>
        public static readonly Csla.PropertyInfo<DateTime?> PobytVCasePraceneschopnostiDatumPlatnostiOdProperty = RegisterProperty<DateTime?>(c => c.PobytVCasePraceneschopnostiDatumPlatnostiOd, "Pobyt v čase PN: Platný od");
        public DateTime? PobytVCasePraceneschopnostiDatumPlatnostiOd
        {
            get { return GetProperty(PobytVCasePraceneschopnostiDatumPlatnostiOdProperty); }
            private set { LoadProperty(PobytVCasePraceneschopnostiDatumPlatnostiOdProperty, value); }
        }
        /// <summary>
        /// From eHealth this is written only when the record has a duration section; otherwise it
        /// stays at its previous value, which is null on a fresh object.
        /// </summary>
        public static readonly Csla.PropertyInfo<DateTime?> TrvaniePraceneschopnostiDatumPredpokladanehoUkonceniaProperty = RegisterProperty<DateTime?>(c => c.TrvaniePraceneschopnostiDatumPredpokladanehoUkoncenia, "Trvanie PN: Dátum predpokladaného ukončenia");
        public DateTime? TrvaniePraceneschopnostiDatumPredpokladanehoUkoncenia
        {
            get { return GetProperty(TrvaniePraceneschopnostiDatumPredpokladanehoUkonceniaProperty); }
            private set { LoadProperty(TrvaniePraceneschopnostiDatumPredpokladanehoUkonceniaProperty, value); }
        }
        public static readonly Csla.PropertyInfo<string> TrvaniePraceneschopnostiPoznamkaProperty = RegisterProperty<string>(c => c.TrvaniePraceneschopnostiPoznamka, "Trvanie PN: Poznámka");
        public string TrvaniePraceneschopnostiPoznamka
        {
            get { return GetProperty(TrvaniePraceneschopnostiPoznamkaProperty); }
            private set { LoadProperty(TrvaniePraceneschopnostiPoznamkaProperty, value); }
        }
        public static readonly Csla.PropertyInfo<DateTime> DatumVystaveniaProperty = RegisterProperty<DateTime>(c => c.DatumVystavenia, "Dátum vystavenia");
        public DateTime DatumVystavenia
        {
            get { return GetProperty(DatumVystaveniaProperty); }
            private set { LoadProperty(DatumVystaveniaProperty, value); }
        }
        /// <summary>
        /// Three-valued: null when the source gives no answer.
        /// </summary>
        public static readonly Csla.PropertyInfo<bool?> DovodPracovnejNeschopnostiPozitieAlkoholuProperty = RegisterProperty<bool?>(c => c.DovodPracovnejNeschopnostiPozitieAlkoholu, "Dôvod PN: Požitie alkoholu");
        public bool? DovodPracovnejNeschopnostiPozitieAlkoholu
        {
            get { return GetProperty(DovodPracovnejNeschopnostiPozitieAlkoholuProperty); }
            private set { LoadProperty(DovodPracovnejNeschopnostiPozitieAlkoholuProperty, value); }
        }
        /// <summary>
        /// Nullable and copied as is on both paths, with null meaning no answer.
        /// </summary>
        public static readonly Csla.PropertyInfo<bool?> LiecbaVCudzineProperty = RegisterProperty<bool?>(c => c.LiecbaVCudzine, "Liečba v cudzine");
        public bool? LiecbaVCudzine
        {
            get { return GetProperty(LiecbaVCudzineProperty); }
            private set { LoadProperty(LiecbaVCudzineProperty, value); }
        }
        public static readonly Csla.PropertyInfo<string> PoznamkaProperty = RegisterProperty<string>(c => c.Poznamka, "Poznámka");
        public string Poznamka
        {
            get { return GetProperty(PoznamkaProperty); }
            private set { LoadProperty(PoznamkaProperty, value); }
        }

        /// <summary>
        /// Fetched near the end of both paths, after Id is known, by passing Id to the child fetch.
        /// On the eHealth path the record's leave list is passed as well.
        /// </summary>
        public static readonly Csla.PropertyInfo<SickNoteAllowedLeaves> AllowedLeavesProperty = RegisterProperty<SickNoteAllowedLeaves>(c => c.AllowedLeaves);
        public SickNoteAllowedLeaves AllowedLeaves
        {
            get { return GetProperty(AllowedLeavesProperty); }
            private set { LoadProperty(AllowedLeavesProperty, value); }
        }

        /// <summary>
        /// SetSocialInsurances matches against this list to mark insurances, so it must be loaded
        /// before that call.
        /// </summary>
        public static readonly Csla.PropertyInfo<SickNoteSocialInsuranceExceptions> SocialInsuranceExceptionsProperty = RegisterProperty<SickNoteSocialInsuranceExceptions>(c => c.SocialInsuranceExceptions);
        public SickNoteSocialInsuranceExceptions SocialInsuranceExceptions
        {
            get { return GetProperty(SocialInsuranceExceptionsProperty); }
            private set { LoadProperty(SocialInsuranceExceptionsProperty, value); }
        }
        /// <summary>
        /// Taken from the local row. On the eHealth path it stays null when no row matched.
        /// </summary>
        public static readonly Csla.PropertyInfo<DateTime?> TimeStampProperty = RegisterProperty<DateTime?>(c => c.TimeStamp);
        public DateTime? TimeStamp
        {
            get { return GetProperty(TimeStampProperty); }
            private set { LoadProperty(TimeStampProperty, value); }
        }

        /// <summary>
        /// Copied only from the local row. On the eHealth path it stays null when no local row
        /// matched.
        /// </summary>
        public static readonly Csla.PropertyInfo<string> WaSickNoteNumberProperty = RegisterProperty<string>(c => c.WaSickNoteNumber);
        public string WaSickNoteNumber
        {
            get { return GetProperty(WaSickNoteNumberProperty); }
            private set { LoadProperty(WaSickNoteNumberProperty, value); }
        }
        public static readonly Csla.PropertyInfo<string> WaFinalDiagnoseProperty = RegisterProperty<string>(c => c.WaFinalDiagnose);
        public string WaFinalDiagnose
        {
            get { return GetProperty(WaFinalDiagnoseProperty); }
            private set { LoadProperty(WaFinalDiagnoseProperty, value); }
        }

        /// <summary>
        /// These plain auto-properties are not registered with CSLA and have public setters, but
        /// the fetch methods fill them like the others. DoctorId and ExamId stay 0 when no local
        /// row is known.
        /// </summary>
        public int DoctorId { get; set; }
        public int ExamId { get; set; }
        /// <summary>
        /// On the eHealth path these hold the values of IdPovodnehoZaznamu and
        /// IdAktualizovanehoZaznamu, each null when the record has none. On the local path they
        /// hold the stored values.
        /// </summary>
        public string OriginalRecordExtIdValue { get; set; }
        public string UpdatedRecordExtIdValue { get; set; }
        /// <summary>
        /// Set only on the eHealth path, from the caller's argument.
        /// </summary>
        public string PatientJruzIdValue { get; set; }

        /// <summary>
        /// Resolved only on the eHealth path. Each is null when the performer or its id is missing,
        /// and SpDoctor's DisplayName takes priority when WaDoctorName is chosen.
        /// </summary>
        public SelroLor.EHealth.Database.CodingSchemeConversion SpDoctor { get; set; }
        public SelroLor.EHealth.Database.CodingSchemeConversion SpDepartment { get; set; }
        public EHealth.Api.JruzCodingSchemeEntry? SpDoctorSpecialization { get; set; }

        /// <summary>
        /// Filled from the local row when one exists, otherwise from the patient arguments of the
        /// eHealth fetch.
        /// </summary>
        public string WaPatientBirthNumber { get; set; }
        public string WaPatientFirstName { get; set; }
        public string WaPatientInsurerCode { get; set; }
        public string WaPatientLastName { get; set; }
        public string WaDoctorName { get; set; }

        /// <summary>
        /// The Wa flags and texts below have no eHealth source; both paths copy them from the local
        /// row. On the eHealth path they keep their defaults (false or null) when no local row
        /// matched.
        /// </summary>
        public static readonly Csla.PropertyInfo<string> WaEmployerProperty = RegisterProperty<string>(c => c.WaEmployer);
        public string WaEmployer
        {
            get { return GetProperty(WaEmployerProperty); }
            private set { LoadProperty(WaEmployerProperty, value); }
        }
        public static readonly Csla.PropertyInfo<bool> WaPoistnyVztahProperty = RegisterProperty<bool>(c => c.WaPoistnyVztah);
        public bool WaPoistnyVztah
        {
            get { return GetProperty(WaPoistnyVztahProperty); }
            private set { LoadProperty(WaPoistnyVztahProperty, value); }
        }
        public static readonly Csla.PropertyInfo<bool> WaChorobaProperty = RegisterProperty<bool>(c => c.WaChoroba);
        public bool WaChoroba
        {
            get { return GetProperty(WaChorobaProperty); }
            private set { LoadProperty(WaChorobaProperty, value); }
        }
        public static readonly Csla.PropertyInfo<bool> WaKarantenneOpatrenieProperty = RegisterProperty<bool>(c => c.WaKarantenneOpatrenie);
        public bool WaKarantenneOpatrenie
        {
            get { return GetProperty(WaKarantenneOpatrenieProperty); }
            private set { LoadProperty(WaKarantenneOpatrenieProperty, value); }
        }
        public static readonly Csla.PropertyInfo<bool> WaUrazProperty = RegisterProperty<bool>(c => c.WaUraz);
        public bool WaUraz
        {
            get { return GetProperty(WaUrazProperty); }
            private set { LoadProperty(WaUrazProperty, value); }
        }
        public static readonly Csla.PropertyInfo<bool> WaChorobaZPovolaniaProperty = RegisterProperty<bool>(c => c.WaChorobaZPovolania);
        public bool WaChorobaZPovolania
        {
            get { return GetProperty(WaChorobaZPovolaniaProperty); }
            private set { LoadProperty(WaChorobaZPovolaniaProperty, value); }
        }
        public static readonly Csla.PropertyInfo<bool> WaPracovnyUrazProperty = RegisterProperty<bool>(c => c.WaPracovnyUraz);
        public bool WaPracovnyUraz
        {
            get { return GetProperty(WaPracovnyUrazProperty); }
            private set { LoadProperty(WaPracovnyUrazProperty, value); }
        }
        public static readonly Csla.PropertyInfo<bool> WaZavinenieInouOsobouProperty = RegisterProperty<bool>(c => c.WaZavinenieInouOsobou);
        public bool WaZavinenieInouOsobou
        {
            get { return GetProperty(WaZavinenieInouOsobouProperty); }
            private set { LoadProperty(WaZavinenieInouOsobouProperty, value); }
        }
        public static readonly Csla.PropertyInfo<bool> WaSpatneUznanieProperty = RegisterProperty<bool>(c => c.WaSpatneUznanie);
        public bool WaSpatneUznanie
        {
            get { return GetProperty(WaSpatneUznanieProperty); }
            private set { LoadProperty(WaSpatneUznanieProperty, value); }
        }
        /// <summary>
        /// Never copied directly from the row. Both fetch paths derive it from the local row's
        /// DiagnozaKod abbreviation, and ToDto writes it back.
        /// </summary>
        public static readonly Csla.PropertyInfo<string> WaMainDiagnoseProperty = RegisterProperty<string>(c => c.WaMainDiagnose);
        public string WaMainDiagnose
        {
            get { return GetProperty(WaMainDiagnoseProperty); }
            private set { LoadProperty(WaMainDiagnoseProperty, value); }
        }
        /// <summary>
        /// The six paragraph flags are stored together as one ';'-terminated string.
        /// SerializeWaParagraphs writes them and the fetch methods parse them back.
        /// </summary>
        public static readonly Csla.PropertyInfo<bool> WaParagraphs3Property = RegisterProperty<bool>(c => c.WaParagraphs3);
        public bool WaParagraphs3
        {
            get { return GetProperty(WaParagraphs3Property); }
            private set { LoadProperty(WaParagraphs3Property, value); }
        }
        public static readonly Csla.PropertyInfo<bool> WaParagraphs4Property = RegisterProperty<bool>(c => c.WaParagraphs4);
        public bool WaParagraphs4
        {
            get { return GetProperty(WaParagraphs4Property); }
            private set { LoadProperty(WaParagraphs4Property, value); }
        }
        /// <summary>
        /// Carried by the token "9" in the stored string.
        /// </summary>
        public static readonly Csla.PropertyInfo<bool> WaParagraphs9IsContinuedProperty = RegisterProperty<bool>(c => c.WaParagraphs9IsContinued);
        public bool WaParagraphs9IsContinued
        {
            get { return GetProperty(WaParagraphs9IsContinuedProperty); }
            private set { LoadProperty(WaParagraphs9IsContinuedProperty, value); }
        }
        /// <summary>
        /// Carried by the single token "10"; there is no separate "11" token.
        /// </summary>
        public static readonly Csla.PropertyInfo<bool> WaParagraphs1011Property = RegisterProperty<bool>(c => c.WaParagraphs1011);
        public bool WaParagraphs1011
        {
            get { return GetProperty(WaParagraphs1011Property); }
            private set { LoadProperty(WaParagraphs1011Property, value); }
        }
        public static readonly Csla.PropertyInfo<bool> WaParagraphs14Property = RegisterProperty<bool>(c => c.WaParagraphs14);
        public bool WaParagraphs14
        {
            get { return GetProperty(WaParagraphs14Property); }
            private set { LoadProperty(WaParagraphs14Property, value); }
        }
        public static readonly Csla.PropertyInfo<bool> WaParagraphs15Property = RegisterProperty<bool>(c => c.WaParagraphs15);
        public bool WaParagraphs15
        {
            get { return GetProperty(WaParagraphs15Property); }
            private set { LoadProperty(WaParagraphs15Property, value); }
        }
        /// <summary>
        /// On the eHealth path this is always the record's own id, even when the local row was
        /// looked up under the original record's id.
        /// </summary>
        public static readonly Csla.PropertyInfo<string> ExtIdValueProperty = RegisterProperty<string>(c => c.ExtIdValue);
        public string ExtIdValue
        {
            get { return GetProperty(ExtIdValueProperty); }
            private set { LoadProperty(ExtIdValueProperty, value); }
        }

        /// <summary>
        /// Backing field that the getter creates lazily, so SocialInsurances never returns null.
        /// </summary>
        private ObservableCollection<SocialInsurance> _socialInsurances;

        /// <summary>
        /// Enhances Csla property, set does notify for observable list.
        /// </summary>
        public ObservableCollection<SocialInsurance> SocialInsurances
        {
            get { return _socialInsurances ?? (_socialInsurances = new ObservableCollection<SocialInsurance>()); }
            // Replacing the whole collection raises a notification for the property. Changes
            // inside the collection are reported by the ObservableCollection itself, which is how
            // SetSocialInsurances updates it.
            set
            {
                _socialInsurances = value;
                OnPropertyChanged(nameof(this.SocialInsurances));
            }
        }

        /// <summary>
        /// Records which fetch path filled the object: Database for the DTO path, EHealth for the
        /// eHealth path.
        /// </summary>
        public static readonly Csla.PropertyInfo<ItemSource> ItemSourceProperty = RegisterProperty<ItemSource>(c => c.ItemSource);
        public ItemSource ItemSource
        {
            get { return GetProperty(ItemSourceProperty); }
            private set { LoadProperty(ItemSourceProperty, value); }
        }
        /// <summary>
        /// This is true only when Id is nonzero, i.e. a local row was found.
        /// </summary>
        public bool IsLocalRecord { get { return Id != 0; } }

        #endregion

        protected override void LoadProperty(Csla.Core.IPropertyInfo propertyInfo, object newValue)
        {
            // Untyped loads (by IPropertyInfo) of Id, or of any property named "Id", are
            // dropped. The setters use the typed LoadProperty, which does not come here, so the
            // fetch methods do store Id.
            if (propertyInfo.Name == SickNoteDisplay.IdProperty.Name)
            {
                // Returning early keeps the Id already held, so an untyped load cannot replace a
                // matched local key.
                return;
            }
            base.LoadProperty(propertyInfo, newValue);
        }

        /// <summary>
        /// Supplements itself with processed data from the eHealth record.
        /// </summary>
        /// <param name="ehItem"></param>
        public void SetDetails(PotvrdenieDocasnejPraceneschopnosti ehItem)
        {
            // A null record leaves every value unchanged.
            if (ehItem == null)
            {
                return;
            }

            // Assigns even when the record has no phone entry, so an earlier number is cleared to
            // null.
            TelefonneCislo = ehItem.Telefon?.TelefonneCislo;
            // Each changed property is announced explicitly here so bound views refresh after
            // loading has finished.
            OnPropertyChanged(nameof(TelefonneCislo));

            // Without a stay section none of the stay fields are touched.
            if (ehItem.PobytVCasePraceneschopnosti != null)
            {
                PobytVCasePraceneschopnostiCisloBytu = ehItem.PobytVCasePraceneschopnosti.CisloBytu;
                // Example: a stay section without its own date, on a note starting on the 5th,
                // gets the 5th as its validity date.
                PobytVCasePraceneschopnostiDatumPlatnostiOd = ehItem.PobytVCasePraceneschopnosti.DatumPlatnostiOd ?? ehItem.NeschopnyPraceOd;
                PobytVCasePraceneschopnostiPoschodie = ehItem.PobytVCasePraceneschopnosti.Poschodie;
                PobytVCasePraceneschopnostiPoznamka = ehItem.PobytVCasePraceneschopnosti.Poznamka;

                OnPropertyChanged(nameof(PobytVCasePraceneschopnostiCisloBytu));
                OnPropertyChanged(nameof(PobytVCasePraceneschopnostiDatumPlatnostiOd));
                OnPropertyChanged(nameof(PobytVCasePraceneschopnostiPoschodie));
                OnPropertyChanged(nameof(PobytVCasePraceneschopnostiPoznamka));

                // Address parts change together, and only when an address is present; otherwise
                // the previously loaded address remains.
                if (ehItem.PobytVCasePraceneschopnosti.Adresa != null)
                {
                    PobytVCasePraceneschopnostiAdresaKrajina = ehItem.PobytVCasePraceneschopnosti.Adresa.Krajina;
                    PobytVCasePraceneschopnostiAdresaMesto = ehItem.PobytVCasePraceneschopnosti.Adresa.Mesto;
                    PobytVCasePraceneschopnostiAdresaOrientacneCislo = ehItem.PobytVCasePraceneschopnosti.Adresa.OrientacneCislo;
                    PobytVCasePraceneschopnostiAdresaPopisneCislo = ehItem.PobytVCasePraceneschopnosti.Adresa.PopisneCislo;
                    PobytVCasePraceneschopnostiAdresaPsc = ehItem.PobytVCasePraceneschopnosti.Adresa.Psc;
                    PobytVCasePraceneschopnostiAdresaUlica = ehItem.PobytVCasePraceneschopnosti.Adresa.Ulica;

                    OnPropertyChanged(nameof(PobytVCasePraceneschopnostiAdresaKrajina));
                    OnPropertyChanged(nameof(PobytVCasePraceneschopnostiAdresaMesto));
                    OnPropertyChanged(nameof(PobytVCasePraceneschopnostiAdresaOrientacneCislo));
                    OnPropertyChanged(nameof(PobytVCasePraceneschopnostiAdresaPopisneCislo));
                    OnPropertyChanged(nameof(PobytVCasePraceneschopnostiAdresaPsc));
                    OnPropertyChanged(nameof(PobytVCasePraceneschopnostiAdresaUlica));
                }
            }
        }

        /// <summary>
        /// This cannot be loaded in Dto - no such information in it
        /// </summary>
        public bool IsCanceled
        {
            // True only for a Canceled record whose send state is Ok. Notes loaded from eHealth
            // always meet the send-state part.
            get { return this.EHealthRecordState == SelroLor.EHealth.Dal.EHealthRecordState.Canceled && this.EHealthSendState == EHealthSendState.Ok; }
        }

        public bool IsLive
        {
            // An open note has no SchopnyPraceOd, a Valid state and a send state of Ok. IsLive and
            // IsFinished can never both be true, because one needs the date null and the other
            // needs it set.
            get { return this.SchopnyPraceOd == null && this.EHealthRecordState == SelroLor.EHealth.Dal.EHealthRecordState.Valid && this.EHealthSendState == EHealthSendState.Ok; }
        }

        public bool IsDiagnoseValidityDifferentFromSickFrom
        {
            // Compares full DateTime values, time included. Either fetch replaces a missing date
            // with NeschopnyPraceOd, so this is true for a genuinely different date, or on the
            // eHealth path when no diagnosis was given and the date stayed null.
            get { return !this.DiagnozaPlatnostOd.HasValue || this.DiagnozaPlatnostOd.Value != this.NeschopnyPraceOd; }
        }

        public bool IsReasonValidityDifferentFromSickFrom
        {
            // Same rule as the diagnosis check, applied to the reason's validity date.
            get { return !this.DovodPracovnejNeschopnostiPlatnostOd.HasValue || this.DovodPracovnejNeschopnostiPlatnostOd.Value != this.NeschopnyPraceOd; }
        }

        #region Factory Methods
        /// <summary>
        /// Factory method. Loads a <see cref="SickNoteDisplay"/> object, based on <see cref="SickNoteDto"/>.
        /// </summary>
        [Csla.FetchChild]
        private async Task FetchChildAsync(SickNoteDto dto)
        {
            // Marks the source first; this path uses only the stored row and the child fetches.
            this.ItemSource = ItemSource.Database;

            this.DoctorId = dto.DoctorId;
            this.DatumVystavenia = dto.DatumVystavenia;
            this.DatumZmeny = dto.DatumZmeny;
            this.DiagnozaKod = dto.DiagnozaKod;
            // Example: a row with no diagnosis date and a start on the 3rd yields a diagnosis date
            // of the 3rd.
            this.DiagnozaPlatnostOd = dto.DiagnozaPlatnostOd ?? dto.NeschopnyPraceOd;
            this.DovodPracovnejNeschopnostiDovod = dto.DovodPracovnejNeschopnostiDovod;
            this.DovodPracovnejNeschopnostiPlatnostOd = dto.DovodPracovnejNeschopnostiPlatnostOd ?? dto.NeschopnyPraceOd;
            this.DovodPracovnejNeschopnostiPozitieAlkoholu = dto.DovodPracovnejNeschopnostiPozitieAlkoholu;
            this.EHealthRecordState = dto.EHealthRecordState;
            this.EHealthSendState = dto.EHealthSendState;
            this.ExamId = dto.ExamId;
            this.ExtIdValue = dto.ExtIdValue;
            // Id is stored here, before the child-list fetches below read it.
            this.Id = dto.Id;
            this.OriginalRecordExtIdValue = dto.OriginalRecordExtIdValue;
            this.UpdatedRecordExtIdValue = dto.UpdatedRecordExtIdValue;
            this.TimeStamp = dto.TimeStamp;
            this.LiecbaVCudzine = dto.LiecbaVCudzine;
            this.NeschopnyPraceOd = dto.NeschopnyPraceOd;
            this.PobytVCasePraceneschopnostiAdresaKrajina = dto.PobytVCasePraceneschopnostiAdresaKrajina;
            this.PobytVCasePraceneschopnostiAdresaMesto = dto.PobytVCasePraceneschopnostiAdresaMesto;
            this.PobytVCasePraceneschopnostiAdresaOrientacneCislo = dto.PobytVCasePraceneschopnostiAdresaOrientacneCislo;
            this.PobytVCasePraceneschopnostiAdresaPopisneCislo = dto.PobytVCasePraceneschopnostiAdresaPopisneCislo;
            this.PobytVCasePraceneschopnostiAdresaPsc = dto.PobytVCasePraceneschopnostiAdresaPsc;
            this.PobytVCasePraceneschopnostiAdresaUlica = dto.PobytVCasePraceneschopnostiAdresaUlica;
            this.PobytVCasePraceneschopnostiCisloBytu = dto.PobytVCasePraceneschopnostiCisloBytu;
            this.PobytVCasePraceneschopnostiDatumPlatnostiOd = dto.PobytVCasePraceneschopnostiDatumPlatnostiOd ?? dto.NeschopnyPraceOd;
            this.PobytVCasePraceneschopnostiPoschodie = dto.PobytVCasePraceneschopnostiPoschodie;
            this.PobytVCasePraceneschopnostiPoznamka = dto.PobytVCasePraceneschopnostiPoznamka;
            this.Poznamka = dto.Poznamka;
            this.SchopnyPraceOd = dto.SchopnyPraceOd;
            this.TelefonneCislo = dto.TelefonneCislo;
            this.TrvaniePraceneschopnostiDatumPredpokladanehoUkoncenia = dto.TrvaniePraceneschopnostiDatumPredpokladanehoUkoncenia;
            this.TrvaniePraceneschopnostiPoznamka = dto.TrvaniePraceneschopnostiPoznamka;
            this.WaChoroba = dto.WaChoroba;
            this.WaChorobaZPovolania = dto.WaChorobaZPovolania;
            this.WaDoctorName = dto.WaDoctorName;
            this.WaEmployer = dto.WaEmployer;
            this.WaFinalDiagnose = dto.WaFinalDiagnose;
            this.WaKarantenneOpatrenie = dto.WaKarantenneOpatrenie;
            // Derived from the diagnosis code rather than copied, and null when the row has no
            // code.
            this.WaMainDiagnose = dto.DiagnozaKod?.Abbreviation;
            // The ";"-terminated tokens are compared whole, so "14;" sets only WaParagraphs14. A
            // null list yields all false.
            this.WaParagraphs3 = dto.WaParagraphs?.Split(';').Contains("3") ?? false;
            // Example: a stored "3;10;" splits into "3", "10" and a trailing empty token. That
            // gives WaParagraphs3 and WaParagraphs1011 true and the other four flags false.
            this.WaParagraphs4 = dto.WaParagraphs?.Split(';').Contains("4") ?? false;
            this.WaParagraphs9IsContinued = dto.WaParagraphs?.Split(';').Contains("9") ?? false;
            this.WaParagraphs1011 = dto.WaParagraphs?.Split(';').Contains("10") ?? false;
            this.WaParagraphs14 = dto.WaParagraphs?.Split(';').Contains("14") ?? false;
            this.WaParagraphs15 = dto.WaParagraphs?.Split(';').Contains("15") ?? false;
            this.WaPatientBirthNumber = dto.WaPatientBirthNumber;
            this.WaPatientFirstName = dto.WaPatientFirstName;
            this.WaPatientInsurerCode = dto.WaPatientInsurerCode;
            this.WaPatientLastName = dto.WaPatientLastName;
            this.WaPoistnyVztah = dto.WaPoistnyVztah;
            this.WaPracovnyUraz = dto.WaPracovnyUraz;
            this.WaSickNoteNumber = dto.WaSickNoteNumber;
            this.WaSpatneUznanie = dto.WaSpatneUznanie;
            this.WaUraz = dto.WaUraz;
            this.WaZavinenieInouOsobou = dto.WaZavinenieInouOsobou;
            // Child lists are fetched by this.Id, which was just loaded from dto.Id.
            this.AllowedLeaves = await Csla.DataPortal.FetchChildAsync<SickNoteAllowedLeaves>(this.Id);
            // The two child fetches run one after another; this one starts only after the leave
            // list has loaded.
            this.SocialInsuranceExceptions = await Csla.DataPortal.FetchChildAsync<SickNoteSocialInsuranceExceptions>(this.Id);
        }

        /// <summary>
        /// Factory method. Loads a <see cref="SickNoteDisplay"/> object if found in database, based on EH <see cref="PotvrdenieDocasnejPraceneschopnosti"/> object.
        /// </summary>
        [Csla.FetchChild]
        private async Task FetchChildAsync(
            PotvrdenieDocasnejPraceneschopnosti ehItem,
            EHealthClient client,
            string patientJruzIdValue,
            string patientBirthNumber,
            string patientFirstName,
            string patientLastName,
            string patientInsurerCode,
            [Csla.Inject]ISickNoteDal dal)
        {
            // EHealth marks this object whether or not a local row is found below.
            this.ItemSource = ItemSource.EHealth;
            try
            {
                // Looks up the local row under the original record's id when the record names one,
                // otherwise under its own id. Example: a record with own id B that names A as its
                // original is looked up under A.
                string extId = !string.IsNullOrWhiteSpace(ehItem.IdPovodnehoZaznamu?.Value) ? ehItem.IdPovodnehoZaznamu?.Value : ehItem.Id.Value;
                // A null result means there is no local row. Id then stays 0 and IsLocalRecord is
                // false.
                var dto = await dal.FetchByExtIdAsync(extId);
                if (dto == null)
                {
                    // Without a local row, the patient identity comes from the caller's arguments.
                    this.WaPatientBirthNumber = patientBirthNumber;
                    this.WaPatientFirstName = patientFirstName;
                    this.WaPatientInsurerCode = patientInsurerCode;
                    this.WaPatientLastName = patientLastName;
                }
                else
                {
                    // From the local row, only the key, the patient identity and the locally kept
                    // Wa fields are taken. The clinical fields are overwritten from the eHealth
                    // record below.
                    this.DoctorId = dto.DoctorId;
                    this.ExamId = dto.ExamId;
                    this.Id = dto.Id;
                    this.TimeStamp = dto.TimeStamp;
                    this.WaChoroba = dto.WaChoroba;
                    this.WaChorobaZPovolania = dto.WaChorobaZPovolania;
                    this.WaDoctorName = dto.WaDoctorName;
                    this.WaEmployer = dto.WaEmployer;
                    this.WaFinalDiagnose = dto.WaFinalDiagnose;
                    this.WaKarantenneOpatrenie = dto.WaKarantenneOpatrenie;
                    // As on the DTO path, this reads the stored row's diagnosis abbreviation, not
                    // the eHealth diagnosis resolved later. It is not recomputed if the two
                    // differ.
                    this.WaMainDiagnose = dto.DiagnozaKod?.Abbreviation;
                    // The ";"-terminated tokens written by SerializeWaParagraphs are compared
                    // whole, so a stored "14;" sets only WaParagraphs14.
                    this.WaParagraphs3 = dto.WaParagraphs?.Split(';').Contains("3") ?? false;
                    this.WaParagraphs4 = dto.WaParagraphs?.Split(';').Contains("4") ?? false;
                    this.WaParagraphs9IsContinued = dto.WaParagraphs?.Split(';').Contains("9") ?? false;
                    this.WaParagraphs1011 = dto.WaParagraphs?.Split(';').Contains("10") ?? false;
                    this.WaParagraphs14 = dto.WaParagraphs?.Split(';').Contains("14") ?? false;
                    this.WaParagraphs15 = dto.WaParagraphs?.Split(';').Contains("15") ?? false;
                    this.WaPatientBirthNumber = dto.WaPatientBirthNumber;
                    this.WaPatientFirstName = dto.WaPatientFirstName;
                    this.WaPatientInsurerCode = dto.WaPatientInsurerCode;
                    this.WaPatientLastName = dto.WaPatientLastName;
                    this.WaPoistnyVztah = dto.WaPoistnyVztah;
                    this.WaPracovnyUraz = dto.WaPracovnyUraz;
                    this.WaSickNoteNumber = dto.WaSickNoteNumber;
                    this.WaSpatneUznanie = dto.WaSpatneUznanie;
                    this.WaUraz = dto.WaUraz;
                    this.WaZavinenieInouOsobou = dto.WaZavinenieInouOsobou;
                }
            }
            catch
            {
                // Any exception from the id choice or the lookup is handled like a missing row:
                // the patient arguments are used and loading continues from the eHealth record.
                this.WaPatientBirthNumber = patientBirthNumber;
                this.WaPatientFirstName = patientFirstName;
                this.WaPatientInsurerCode = patientInsurerCode;
                this.WaPatientLastName = patientLastName;
            }

            // Everything from here on is set whatever the outcome of the lookup.
            this.PatientJruzIdValue = patientJruzIdValue;
            this.DatumVystavenia = ehItem.DatumVystavenia;
            this.DatumZmeny = ehItem.DatumZmeny;

            // A null performer is tolerated by the two helpers and by the specialization read.
            this.SpDoctor = await GetDoctorAsync(ehItem.Performer, client);
            // The department is resolved through the client's coding-scheme provider, the doctor
            // through the client itself.
            this.SpDepartment = await GetDepartmentAsync(ehItem.Performer, client.CodingSchemeDataProvider);
            this.SpDoctorSpecialization = ehItem.Performer?.HealthProfessionalSpecialization;

            // The resolved doctor's display name wins. A blank or missing name keeps the name from
            // the local row, which is null when no row was found.
            this.WaDoctorName = string.IsNullOrWhiteSpace(this.SpDoctor?.DisplayName) ? this.WaDoctorName : this.SpDoctor?.DisplayName;
            // Without a diagnosis, DiagnozaKod keeps its previous value and DiagnozaPlatnostOd
            // stays null.
            if (ehItem.Diagnoza != null)
            {
                // The diagnosis code is first mapped to an id by the provider. The entry is then
                // fetched from the coding scheme named by the literal identifier and converted
                // with ToJcse.
                var ispzsId = await client.CodingSchemeDataProvider.GetIsPzsIdAsync(ehItem.Diagnoza.Kod, true);
                var ehJcse = await client.CodingSchemeDataProvider.GetJruzCodingSchemeEntryAsync("1.3.158.00165387.100.10.25", ispzsId);
                this.DiagnozaKod = ehJcse.ToJcse();
                // Falls back to NeschopnyPraceOd when the diagnosis carries no validity date.
                this.DiagnozaPlatnostOd = ehItem.Diagnoza.PlatnostOd ?? ehItem.NeschopnyPraceOd;
            }
            // The reason fields change only when the record has a reason section.
            if (ehItem.DovodPracovnejNeschopnosti != null)
            {
                this.DovodPracovnejNeschopnostiDovod = ehItem.DovodPracovnejNeschopnosti.Dovod.ToJcse();
                this.DovodPracovnejNeschopnostiPlatnostOd = ehItem.DovodPracovnejNeschopnosti.PlatnostOd ?? ehItem.NeschopnyPraceOd;
                this.DovodPracovnejNeschopnostiPozitieAlkoholu = ehItem.DovodPracovnejNeschopnosti.PozitieAlkoholu;
            }
            // Converts the eHealth record state with ToStavZaznamu.
            this.EHealthRecordState = ehItem.StavZaznamu.ToStavZaznamu();
            // Forcing Ok means that on this path IsFinished, IsLive and IsCanceled depend only on
            // the record state and SchopnyPraceOd.
            this.EHealthSendState = EHealth.Dal.EHealthSendState.Ok;
            this.ExtIdValue = ehItem.Id.Value; // in eh this may be PotvrdenieDocasnejPraceneschopnostiId or IdPovodnehoZaznamu i.e. some other pdf
            // Null when the record names no such record.
            this.OriginalRecordExtIdValue = ehItem.IdPovodnehoZaznamu?.Value;
            this.UpdatedRecordExtIdValue = ehItem.IdAktualizovanehoZaznamu?.Value;
            this.LiecbaVCudzine = ehItem.LiecbaVCudzine;
            this.NeschopnyPraceOd = ehItem.NeschopnyPraceOd;
            // Unlike in SetDetails, the stay fields other than the address are written here
            // whenever a stay section exists.
            if (ehItem.PobytVCasePraceneschopnosti != null)
            {
                if (ehItem.PobytVCasePraceneschopnosti.Adresa != null)
                {
                    this.PobytVCasePraceneschopnostiAdresaKrajina = ehItem.PobytVCasePraceneschopnosti.Adresa.Krajina;
                    this.PobytVCasePraceneschopnostiAdresaMesto = ehItem.PobytVCasePraceneschopnosti.Adresa.Mesto;
                    this.PobytVCasePraceneschopnostiAdresaOrientacneCislo = ehItem.PobytVCasePraceneschopnosti.Adresa.OrientacneCislo;
                    this.PobytVCasePraceneschopnostiAdresaPopisneCislo = ehItem.PobytVCasePraceneschopnosti.Adresa.PopisneCislo;
                    this.PobytVCasePraceneschopnostiAdresaPsc = ehItem.PobytVCasePraceneschopnosti.Adresa.Psc;
                    this.PobytVCasePraceneschopnostiAdresaUlica = ehItem.PobytVCasePraceneschopnosti.Adresa.Ulica;
                }
                this.PobytVCasePraceneschopnostiCisloBytu = ehItem.PobytVCasePraceneschopnosti.CisloBytu;
                this.PobytVCasePraceneschopnostiDatumPlatnostiOd = ehItem.PobytVCasePraceneschopnosti.DatumPlatnostiOd ?? ehItem.NeschopnyPraceOd;
                this.PobytVCasePraceneschopnostiPoschodie = ehItem.PobytVCasePraceneschopnosti.Poschodie;
                this.PobytVCasePraceneschopnostiPoznamka = ehItem.PobytVCasePraceneschopnosti.Poznamka;
            }
            this.Poznamka = ehItem.Poznamka;
            // Null keeps the note open for IsLive.
            this.SchopnyPraceOd = ehItem.SchopnyPraceOd;
            this.TelefonneCislo = ehItem.Telefon?.TelefonneCislo;
            // Without a duration section, both duration fields keep their previous values.
            if (ehItem.TrvaniePraceneschopnosti != null)
            {
                this.TrvaniePraceneschopnostiDatumPredpokladanehoUkoncenia = ehItem.TrvaniePraceneschopnosti.DatumPredpokladanehoUkoncenia;
                this.TrvaniePraceneschopnostiPoznamka = ehItem.TrvaniePraceneschopnosti.Poznamka;
            }
            // Leaves without a start date receive NeschopnyPraceOd. This edits the objects inside
            // ehItem itself, so the caller's record changes too, and it must run before the leave
            // list is passed to the child fetch below.
            if (ehItem.Vychadzky?.PovoleneVychadzky != null)
            {
                foreach (PovolenaVychadzka pv in ehItem.Vychadzky.PovoleneVychadzky)
                {
                    if (pv.DatumOd == null)
                    {
                        pv.DatumOd = ehItem.NeschopnyPraceOd;
                    }
                }
            }
            // Passes the local Id, which is 0 when no row matched, together with the record's
            // leave list, which may be null.
            this.AllowedLeaves = await Csla.DataPortal.FetchChildAsync<SickNoteAllowedLeaves>(this.Id, ehItem.Vychadzky?.PovoleneVychadzky);
            // Same call for the insurance exceptions, using the record's exception list.
            this.SocialInsuranceExceptions = await Csla.DataPortal.FetchChildAsync<SickNoteSocialInsuranceExceptions>(this.Id, ehItem.VynimkyZPoistenia);
        }

        /// <summary>
        /// Converts data from eh to display.
        /// </summary>
        /// <param name="performer"></param>
        /// <param name="client"></param>
        private static async Task<SelroLor.EHealth.Database.CodingSchemeConversion> GetDoctorAsync(
            HealthProfessionalInformations performer,
            EHealthClient client)
        {
            // Returns null without calling the client when the performer is missing or its
            // professional id is blank.
            if (!string.IsNullOrWhiteSpace(performer?.HealthProfessional.Value))
            {
                return await client.FindHealthProfessionalConversionRowAsync(performer.HealthProfessional, performer.HealthProfessionalSpecialization, false, true);
            }
            return null;
        }

        private static async Task<SelroLor.EHealth.Database.CodingSchemeConversion> GetDepartmentAsync(
            HealthProfessionalInformations performer,
            IEHealthCodingSchemeDataProvider dataProvider)
        {
            // Same guard as GetDoctorAsync, applied to the department id.
            if (!string.IsNullOrWhiteSpace(performer?.Department.Value))
            {
                return await dataProvider.GetConversionRowAsync(performer.Department);
            }
            return null;
        }

        #endregion

        #region Common

        /// <summary>
        /// Maps the values back for storage. The child lists, social insurances, ItemSource, the Sp
        /// lookups and PatientJruzIdValue are not part of the DTO. Fallback dates filled in during
        /// fetch are written as real values, so a validity date that was null when fetched is
        /// stored as the start date.
        /// </summary>
        public SickNoteDto ToDto()
        {
            return new SickNoteDto()
            {
                DoctorId = this.DoctorId,
                DatumVystavenia = this.DatumVystavenia,
                DatumZmeny = this.DatumZmeny,
                DiagnozaKod = this.DiagnozaKod,
                DiagnozaPlatnostOd = this.DiagnozaPlatnostOd,
                DovodPracovnejNeschopnostiDovod = this.DovodPracovnejNeschopnostiDovod,
                DovodPracovnejNeschopnostiPlatnostOd = this.DovodPracovnejNeschopnostiPlatnostOd,
                DovodPracovnejNeschopnostiPozitieAlkoholu = this.DovodPracovnejNeschopnostiPozitieAlkoholu,
                EHealthRecordState = this.EHealthRecordState,
                EHealthSendState = this.EHealthSendState,
                ExamId = this.ExamId,
                ExtIdValue = this.ExtIdValue,
                Id = this.Id,
                OriginalRecordExtIdValue = this.OriginalRecordExtIdValue,
                UpdatedRecordExtIdValue = this.UpdatedRecordExtIdValue,
                TimeStamp = this.TimeStamp,
                LiecbaVCudzine = this.LiecbaVCudzine,
                NeschopnyPraceOd = this.NeschopnyPraceOd,
                PobytVCasePraceneschopnostiAdresaKrajina = this.PobytVCasePraceneschopnostiAdresaKrajina,
                PobytVCasePraceneschopnostiAdresaMesto = this.PobytVCasePraceneschopnostiAdresaMesto,
                PobytVCasePraceneschopnostiAdresaOrientacneCislo = this.PobytVCasePraceneschopnostiAdresaOrientacneCislo,
                PobytVCasePraceneschopnostiAdresaPopisneCislo = this.PobytVCasePraceneschopnostiAdresaPopisneCislo,
                PobytVCasePraceneschopnostiAdresaPsc = this.PobytVCasePraceneschopnostiAdresaPsc,
                PobytVCasePraceneschopnostiAdresaUlica = this.PobytVCasePraceneschopnostiAdresaUlica,
                PobytVCasePraceneschopnostiCisloBytu = this.PobytVCasePraceneschopnostiCisloBytu,
                PobytVCasePraceneschopnostiDatumPlatnostiOd = this.PobytVCasePraceneschopnostiDatumPlatnostiOd,
                PobytVCasePraceneschopnostiPoschodie = this.PobytVCasePraceneschopnostiPoschodie,
                PobytVCasePraceneschopnostiPoznamka = this.PobytVCasePraceneschopnostiPoznamka,
                Poznamka = this.Poznamka,
                SchopnyPraceOd = this.SchopnyPraceOd,
                TelefonneCislo = this.TelefonneCislo,
                TrvaniePraceneschopnostiDatumPredpokladanehoUkoncenia = this.TrvaniePraceneschopnostiDatumPredpokladanehoUkoncenia,
                TrvaniePraceneschopnostiPoznamka = this.TrvaniePraceneschopnostiPoznamka,
                WaChoroba = this.WaChoroba,
                WaChorobaZPovolania = this.WaChorobaZPovolania,
                WaDoctorName = this.WaDoctorName,
                WaEmployer = this.WaEmployer,
                WaFinalDiagnose = this.WaFinalDiagnose,
                WaKarantenneOpatrenie = this.WaKarantenneOpatrenie,
                WaMainDiagnose = this.WaMainDiagnose,
                WaParagraphs = this.SerializeWaParagraphs(),
                WaPatientBirthNumber = this.WaPatientBirthNumber,
                WaPatientFirstName = this.WaPatientFirstName,
                WaPatientInsurerCode = this.WaPatientInsurerCode,
                WaPatientLastName = this.WaPatientLastName,
                WaPoistnyVztah = this.WaPoistnyVztah,
                WaPracovnyUraz = this.WaPracovnyUraz,
                WaSickNoteNumber = this.WaSickNoteNumber,
                WaSpatneUznanie = this.WaSpatneUznanie,
                WaUraz = this.WaUraz,
                WaZavinenieInouOsobou = this.WaZavinenieInouOsobou
            };
        }

        /// <summary>
        /// Writes each set flag as its token followed by ';', in the fixed order 3, 4, 9, 10, 14,
        /// 15. Example: WaParagraphs4 and WaParagraphs14 true gives "4;14;", which the fetch
        /// methods split back into the same two flags. With no flag set the result is an empty
        /// string, not null.
        /// </summary>
        private string SerializeWaParagraphs()
        {
            string p = string.Empty;

            p += this.WaParagraphs3 ? "3;" : string.Empty;
            p += this.WaParagraphs4 ? "4;" : string.Empty;
            p += this.WaParagraphs9IsContinued ? "9;" : string.Empty;
            p += this.WaParagraphs1011 ? "10;" : string.Empty;
            p += this.WaParagraphs14 ? "14;" : string.Empty;
            p += this.WaParagraphs15 ? "15;" : string.Empty;
            return p;
        }

        #endregion

        /// <summary>
        /// Rebuilds the displayed insurance list from the given eHealth insurances and marks those
        /// that match a loaded exception. SocialInsuranceExceptions must already be loaded, because
        /// each item is matched against it.
        /// </summary>
        public void SetSocialInsurances(IList<Poistenie> poistenia)
        {
            // The existing collection is cleared in place rather than replaced, so bound views see
            // the change through the collection's own notifications. A null input leaves it empty.
            this.SocialInsurances.Clear();
            if (poistenia != null)
            {
                foreach (var item in poistenia)
                {
                    // Matches on the social insurance id. The first exception with that id is used
                    // and any later duplicates are ignored.
                    var isChecked = this.SocialInsuranceExceptions.FirstOrDefault(x => x.SocialInsuranceExtId == item.IdSocialnehoPoistenia.Value);
                    // For a matched exception, UpdateDetailsIfDoNotMatch is called with the
                    // eHealth item; an unmatched item leaves the exceptions untouched.
                    isChecked?.UpdateDetailsIfDoNotMatch(item);
                    // Each item must carry its insurance id and Odvadzatel, because they are read
                    // without null checks. IsChecked records whether an exception matched.
                    this.SocialInsurances.Add(new SocialInsurance
                    {
                        ExtId = item.IdSocialnehoPoistenia.Value,
                        InsurancePayerCompanyId = item.Odvadzatel.Ico,
                        InsurancePayerName = item.Odvadzatel.Nazov,
                        InsurancePayerTaxId = item.Odvadzatel.Dic,
                        InsurancePayerVariabilSymbol = item.Odvadzatel.VariabilnySymbol,
                        RelationshipId = item.IdPoistnehoVztahu,
                        RelationshipType = item.TypPoistnehoVztahu,
                        ValidFrom = item.PlatnostOd,
                        ValidTo = item.PlatnostDo,
                        IsChecked = isChecked != null
                    });
                }
            }
        }

    }
}
