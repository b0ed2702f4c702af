/*
 * Models one sick note record as a CSLA editable object. It is loaded from a database SickNoteDto,
 * from a SickNoteDisplay or from a remote PotvrdenieDocasnejPraceneschopnosti item, and it is
 * saved back through ISickNoteDal. Each load path fills fields inside BypassPropertyChecks,
 * attaches the AllowedLeaves and SocialInsuranceExceptions child lists, sets new or old status
 * from Id and then runs the business rules. StatePropertyRule derives State from EHealthSendState,
 * EHealthRecordState, the three ext ids, SchopnyPraceOd and ItemSource, and the Is* and Can* flags
 * read State to decide whether sending, cancelling, continuing and history are allowed. Before a
 * send or a cancel, callers use UpdateForEhSend or UpdateForEhCancel, which set or restore ext ids
 * and put the send state to Sending. SetNewEHealthSendStateStateRule returns edited records to
 * Unknown, and the overridden SaveAsync lets invalid objects through while ShallSaveInvalid is
 * true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Text.RegularExpressions;
using Csla;
using Csla.Core;
using Csla.Rules;
using NLog;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Bl.Common.Rules;
using SelroLor.EHealth.Database;
using SelroLor.EHealth.Dal;
using SelroLor.EHealth.Dal.SickNote;
using Params = SelroLor.EHealth.Params;

using static SelroLor.EHealth.Api.JruzExtId;
using static SelroLor.EHealth.Api.JruzEntity;

namespace SelroLor.EHealth.Bl.SickNote {
    /// <summary>
    /// BusinessBase supplies CSLA's dirty tracking, rule engine and data portal plumbing.
    /// Serializable lets the data portal move instances between tiers.
    /// </summary>
    [Serializable]
    public class SickNoteEdit : BusinessBase<SickNoteEdit> {
        /// <summary>
        /// Built once when the type initializes. It can be null when CreateLogger fails, so every
        /// use in this class goes through the null-conditional operator.
        /// </summary>
        private static Logger Logger { get; set; } = CreateLogger();

        /// <summary>
        /// Returns NLog's logger for this class. On any exception it writes one debug line and
        /// returns null, so a logging setup problem cannot stop the type from initializing.
        /// </summary>
        private static Logger CreateLogger() {
            try {
                return LogManager.GetCurrentClassLogger();
            }
            catch (Exception) {
                Debug.WriteLine("SickNoteEdit.CreateLogger(): Chyba pri vytvarani loggera.");
                return null;
            }
        }

        /// <summary>
        /// DoctorId and ExamId are plain auto-properties, not registered CSLA properties. Setting
        /// them runs no rules, raises no change notification and does not mark the object dirty,
        /// but the Fill methods and ToDto still carry them through.
        /// </summary>
        public int DoctorId { get; set; }
        public int ExamId { get; set; }

        /// <summary>
        /// The patient Wa fields are plain auto-properties as well. They are only copied in by
        /// FillFromDisplay and FillFromDtoAsync and copied out by ToDto.
        /// </summary>
        public string WaPatientBirthNumber { get; set; }
        public string WaPatientFirstName { get; set; }
        public string WaPatientInsurerCode { get; set; }
        public string WaPatientLastName { get; set; }

        public string WaDoctorName { get; set; }

        /// <summary>
        /// Builds the cancel request from the ids as they are at call time. The original-record id
        /// is OriginalRecordExtIdValue when it is set and otherwise ExtIdValue. With Original "A"
        /// and Ext "C", the original is A and the cancelled id is C; a record never updated sends
        /// ExtIdValue for both. Because UpdateForEhCancel can put UpdatedRecordExtIdValue back into
        /// ExtIdValue, calling this before or after it changes the cancelled id.
        /// </summary>
        public Params.StornujPotvrdenieDocasnejPraceneschopnostiVstup GetCancelSickNoteInput(string reason) {
            var cancelInput = new Params.StornujPotvrdenieDocasnejPraceneschopnostiVstup {
                DovodPreStornovanieZaznamu = reason,
                IdPovodnehoZaznamu = String.IsNullOrWhiteSpace(OriginalRecordExtIdValue)
                    ? PotvrdenieDocasnejPraceneschopnosti(ExtIdValue)
                    : PotvrdenieDocasnejPraceneschopnosti(OriginalRecordExtIdValue),
                IdPrZs = PrZs(PatientJruzIdValue),
                IdStornovanehoZaznamu = PotvrdenieDocasnejPraceneschopnosti(ExtIdValue),
            };

            return cancelInput;
        }

        /// <summary>
        /// Fixed texts exposed for callers. Inside this class only DiagnozaPlatnostOdReadonlyInfo
        /// is used, as the message of DiagnozaPlatnostOdReadonlyInfoRule.
        /// </summary>
        public static string CancelInEHealthConfirmation =
            "Narozdiel od napr. záznamu o vyšetrení či očkovania, niektoré položky eDPN je možné aktualizovať aj bez stornovania.\n\n" +
            "Ak chcete upraviť:\n" +
            "• diagnózu\n" +
            "• dôvod vzniku\n" +
            "• dátum predpokladaného ukončenia\n" +
            "• vychádzky a ich časové vymedzenie,\n" +
            "nemusíte pôvodný záznam stornovať, ale dá sa aktualizovať existujúci.\n\n" +
            "Storno sa má použiť v prípade, že ste sa z nejakého dôvodu pomýlili v takých informáciách, ktoré nie je možné upraviť dodatočne.\n\n" +
            "Ste si istý, že chcete tento záznam o eDPN stornovať?";

        public static string CancelInEHealthWarning =
            "Naozaj chcete vykonať storno eDPN, na ktorej už mohli byť vyplatené nemocenské dávky?\n" +
            "Vzniká riziko preplatku na dávke a možnosť vyvodenia právnej zodpovednosti za jeho vznik.";

        public static string CancelClosedInEHealth =
            "Táto eDPN je už ukončená. Naozaj ju chcete stornovať?";

        public static string DiagnozaPlatnostOdReadonlyInfo =
            "Parameter nie je pre pokračujúcu eDPN možné editovať.";

        /// <summary>
        /// Backing field for SocialInsurances. It is not a managed CSLA field, so the data portal's
        /// field manager does not track it and rules are not triggered when it changes.
        /// </summary>
        private ObservableCollection<SocialInsurance> _socialInsurances;

        /// <summary>
        /// The getter creates an empty collection on first read, so it never returns null, even
        /// after null is assigned. The setter raises PropertyChanged by hand because this is not a
        /// registered property.
        /// </summary>
        public ObservableCollection<SocialInsurance> SocialInsurances {
            get => _socialInsurances ?? (_socialInsurances = new ObservableCollection<SocialInsurance>());
            set {
                _socialInsurances = value;
                OnPropertyChanged(nameof(SocialInsurances));
            }
        }

        /// <summary>
        /// State is written through LoadProperty, which raises no notification. Callers use this to
        /// make bound views read State again after StatePropertyRule has run.
        /// </summary>
        public void RefreshState() {
            OnPropertyChanged(nameof(State));
        }

        /// <summary>
        /// Rebuilds SocialInsurances from the given list. The collection is cleared first, so a
        /// null list leaves it empty. Each incoming item gets a matching exception entry, by social
        /// insurance id, the chance to refresh its details, and it is marked IsChecked when such an
        /// entry exists. For example, three insurances with one matching exception give three rows
        /// with one checked. SocialInsuranceExceptions must already be loaded.
        /// </summary>
        public void SetSocialInsurances(IList<Poistenie> poistenia) {
            SocialInsurances.Clear();
            if (poistenia != null)
                foreach (var item in poistenia) {
                    // FirstOrDefault takes only the first exception with that id, so later
                    // duplicates are neither refreshed nor counted.
                    var exceptionItem = SocialInsuranceExceptions.FirstOrDefault(x => x.SocialInsuranceExtId == item.IdSocialnehoPoistenia.Value);
                    exceptionItem?.UpdateDetailsIfDoNotMatch(item);

                    SocialInsurances.Add(new SocialInsurance {
                        ExtId = item.IdSocialnehoPoistenia.Value,
                        InsurancePayerCompanyId = item.Odvadzatel.Ico,
                        InsurancePayerName = item.Odvadzatel.Nazov,
                        InsurancePayerTaxId = item.Odvadzatel.Dic,
                        InsurancePayerVariabilSymbol = item.Odvadzatel.VariabilnySymbol,
                        RelationshipId = item.IdPoistnehoVztahu,
                        RelationshipType = item.TypPoistnehoVztahu,
                        ValidFrom = item.PlatnostOd,
                        ValidTo = item.PlatnostDo,
                        IsChecked = exceptionItem != null,
                    });
                }
        }

        /// <summary>
        /// The send state is always written. The record state is written only when a value is
        /// passed, so null keeps the current one. Both setters go through SetProperty, so
        /// StatePropertyRule recomputes State after each assignment.
        /// </summary>
        public void SetEHealthStates(EHealthSendState sendState, Dal.EHealthRecordState? recordState = null) {
            EHealthSendState = sendState;
            if (recordState.HasValue) EHealthRecordState = recordState.Value;
        }

        /// <summary>
        /// Moves the start of any allowed leave that lies before today up to today. A leave
        /// starting yesterday becomes today, and leaves from today or later are left alone.
        /// UpdateForEhSend calls this just before the ids are prepared.
        /// </summary>
        private void TemporaryFixAllowedLeavesDateFrom() {
            if (AllowedLeaves.Count == 0) return;
            foreach (var item in AllowedLeaves) {
                if (item.DateFrom < DateTime.Today) item.DateFrom = DateTime.Today;
            }
        }

        /// <summary>
        /// Prepares ext ids for a send. When ExtIdValue is blank, it gets a fresh id (first send).
        /// When the last send was Ok or Unknown, or ExtIdValue equals UpdatedRecordExtIdValue, the
        /// current id moves to UpdatedRecordExtIdValue, OriginalRecordExtIdValue is filled once,
        /// and ExtIdValue gets a fresh id. Otherwise the id of the failed send is reused. Trace:
        /// null→A; edit after Ok: Updated=A, Original=A, Ext=B; next: Updated=B, Original=A, Ext=C;
        /// if C fails with Error, C is kept.
        /// </summary>
        private void SetExtIdsForSend() {
            if (String.IsNullOrWhiteSpace(ExtIdValue))
                ExtIdValue = PotvrdenieDocasnejPraceneschopnosti().Value;
            else if (EHealthSendState == EHealthSendState.Ok || EHealthSendState == EHealthSendState.Unknown || ExtIdValue == UpdatedRecordExtIdValue) {
                UpdatedRecordExtIdValue = ExtIdValue;
                // OriginalRecordExtIdValue is written only while it is empty, so it keeps pointing
                // at the first id of the chain across any number of updates.
                if (String.IsNullOrWhiteSpace(OriginalRecordExtIdValue)) OriginalRecordExtIdValue = ExtIdValue;
                ExtIdValue = PotvrdenieDocasnejPraceneschopnosti().Value;
            }
        }

        /// <summary>
        /// Prepares a cancel. If the last send failed (Error or Expired) while the record is still
        /// Valid, ExtIdValue is set back to UpdatedRecordExtIdValue, the id that SetExtIdsForSend
        /// moved aside, so the cancel targets the last accepted id and not the one from the failed
        /// send. Setting Sending then makes StatePropertyRule load State Readonly.
        /// </summary>
        public void UpdateForEhCancel() {
            if ((EHealthSendState == EHealthSendState.Error || EHealthSendState == EHealthSendState.Expired) && EHealthRecordState == Dal.EHealthRecordState.Valid)
                ExtIdValue = UpdatedRecordExtIdValue;

            SetEHealthStates(EHealthSendState.Sending, Dal.EHealthRecordState.Canceled);
        }

        /// <summary>
        /// Chooses DatumZmeny. For a record that is not New, has an expected end before today and
        /// has SchopnyPraceOd on or before today, DatumZmeny is that expected end; in every other
        /// case it is the current time. With today as day 10, end 8 and SchopnyPraceOd 9, it
        /// becomes day 8; with end 12 it becomes now.
        /// </summary>
        public void UpdateForEhSend() {
            if (!IsEhNew && TrvaniePraceneschopnostiDatumPredpokladanehoUkoncenia is DateTime trpODate &&
                trpODate.Date < DateTime.Today && SchopnyPraceOd is DateTime schopnyOd &&
                schopnyOd.Date <= DateTime.Today) {
                DatumZmeny = TrvaniePraceneschopnostiDatumPredpokladanehoUkoncenia;
            }
            else {
                DatumZmeny = DateTime.Now;
            }

            TemporaryFixAllowedLeavesDateFrom();
            // Must run before SetEHealthStates, because SetExtIdsForSend decides from the current
            // EHealthSendState, which the next line overwrites with Sending.
            SetExtIdsForSend();
            SetEHealthStates(EHealthSendState.Sending, Dal.EHealthRecordState.Valid);
        }

        /// <summary>
        /// Backing field for PatientJruzIdValue. It lives outside CSLA's field manager, so
        /// assigning it does not mark the object dirty.
        /// </summary>
        private string _patientJruzIdValue;

        /// <summary>
        /// The setter also raises a notification for CanSendToEHealth, so bound views read that
        /// flag again whenever the patient id changes.
        /// </summary>
        public string PatientJruzIdValue {
            get => _patientJruzIdValue;
            set {
                _patientJruzIdValue = value;
                OnPropertyChanged(nameof(PatientJruzIdValue));
                OnPropertyChanged(nameof(CanSendToEHealth));
            }
        }

        // Generated

        public static readonly PropertyInfo<int> IdProperty =
            RegisterProperty<int>(c => c.Id, RelationshipTypes.PrivateField);

        /// <summary>
        /// Id is stored in the private field _id, as registered with
        /// RelationshipTypes.PrivateField. Zero means not yet stored: the create and fetch methods
        /// call MarkOld or MarkNew from it, and TransformToContinued sets it back to zero.
        /// </summary>
        public int Id {
            get => GetProperty(IdProperty, _id);
            set => SetProperty(IdProperty, ref _id, value);
        }

        public static readonly PropertyInfo<EHealthSendState> EHealthSendStateProperty =
            RegisterProperty<EHealthSendState>(o => o.EHealthSendState);

        /// <summary>
        /// A change here runs the StatePropertyRule instance with this as primary and
        /// DatumPredpokladanehoUkonceniaVMinulosti, which is keyed on this property.
        /// </summary>
        public EHealthSendState EHealthSendState {
            get => GetProperty(EHealthSendStateProperty);
            set => SetProperty(EHealthSendStateProperty, value);
        }

        public static readonly PropertyInfo<EHealthRecordState?> EHealthRecordStateProperty =
            RegisterProperty<EHealthRecordState?>(o => o.EHealthRecordState);

        /// <summary>
        /// Nullable. Null is the value after TransformToContinued, and StatePropertyRule treats
        /// null like any state other than Valid or Canceled.
        /// </summary>
        public EHealthRecordState? EHealthRecordState {
            get => GetProperty(EHealthRecordStateProperty);
            set => SetProperty(EHealthRecordStateProperty, value);
        }

        public static readonly PropertyInfo<DateTime> NeschopnyPraceOdProperty =
            RegisterProperty<DateTime>(c => c.NeschopnyPraceOd, "Neschopný práce od");

        /// <summary>
        /// NeschopnyPraceOd is non-nullable, and several rules cast its value straight to DateTime.
        /// It is also the fallback for the validity dates in FillFromDtoAsync and
        /// UpdateFromEhItemAsync.
        /// </summary>
        public DateTime NeschopnyPraceOd {
            get => GetProperty(NeschopnyPraceOdProperty);
            set => SetProperty(NeschopnyPraceOdProperty, value);
        }

        public static readonly PropertyInfo<DateTime?> SchopnyPraceOdProperty =
            RegisterProperty<DateTime?>(c => c.SchopnyPraceOd, "Schopný práce od");

        /// <summary>
        /// A value here is what lets StatePropertyRule load Closed.
        /// DatumPredpokladnehoUkonceniaPraceschopnyOdSet keeps it one day after the expected end
        /// whenever either date is edited.
        /// </summary>
        public DateTime? SchopnyPraceOd {
            get => GetProperty(SchopnyPraceOdProperty);
            set => SetProperty(SchopnyPraceOdProperty, value);
        }

        public static readonly PropertyInfo<DateTime?> DatumZmenyProperty =
            RegisterProperty<DateTime?>(c => c.DatumZmeny, "Dátum zmeny");

        /// <summary>
        /// Written by UpdateForEhSend before each send and taken from the remote item on a complete
        /// update.
        /// </summary>
        public DateTime? DatumZmeny {
            get => GetProperty(DatumZmenyProperty);
            set => SetProperty(DatumZmenyProperty, value);
        }

        public static readonly PropertyInfo<DateTime?> DiagnozaPlatnostOdProperty =
            RegisterProperty<DateTime?>(c => c.DiagnozaPlatnostOd, "Diagnóza: Platnosť od");

        /// <summary>
        /// In New state, DatumNeschopnyPraceOdChange overwrites this with NeschopnyPraceOd on every
        /// start-date change. In Editation, DatumPlatnostiDiagnozy only warns when it lies outside
        /// the start-to-end interval.
        /// </summary>
        public DateTime? DiagnozaPlatnostOd {
            get => GetProperty(DiagnozaPlatnostOdProperty);
            set => SetProperty(DiagnozaPlatnostOdProperty, value);
        }

        public static readonly PropertyInfo<Jcse> DiagnozaKodProperty =
            RegisterProperty<Jcse>(c => c.DiagnozaKod, "Diagnóza: Kód");

        public Jcse DiagnozaKod {
            get => GetProperty(DiagnozaKodProperty);
            set => SetProperty(DiagnozaKodProperty, value);
        }

        public static readonly PropertyInfo<DateTime?> DovodPracovnejNeschopnostiPlatnostOdProperty =
            RegisterProperty<DateTime?>(c => c.DovodPracovnejNeschopnostiPlatnostOd, "Dôvod PN: Platnosť od");

        public DateTime? DovodPracovnejNeschopnostiPlatnostOd {
            get => GetProperty(DovodPracovnejNeschopnostiPlatnostOdProperty);
            set => SetProperty(DovodPracovnejNeschopnostiPlatnostOdProperty, value);
        }

        public static readonly PropertyInfo<Jcse> DovodPracovnejNeschopnostiDovodProperty =
            RegisterProperty<Jcse>(c => c.DovodPracovnejNeschopnostiDovod, "Dôvod PN: Popis");

        public Jcse DovodPracovnejNeschopnostiDovod {
            get => GetProperty(DovodPracovnejNeschopnostiDovodProperty);
            set => SetProperty(DovodPracovnejNeschopnostiDovodProperty, value);
        }

        public static readonly PropertyInfo<string> TelefonneCisloProperty =
            RegisterProperty<string>(c => c.TelefonneCislo, "Kontakty: Telefón");

        public string TelefonneCislo {
            get => GetProperty(TelefonneCisloProperty);
            set => SetProperty(TelefonneCisloProperty, value);
        }

        public static readonly PropertyInfo<string> PobytVCasePraceneschopnostiCisloBytuProperty =
            RegisterProperty<string>(c => c.PobytVCasePraceneschopnostiCisloBytu, "Pobyt v čase PN: Číslo bytu");

        public string PobytVCasePraceneschopnostiCisloBytu {
            get => GetProperty(PobytVCasePraceneschopnostiCisloBytuProperty);
            set => SetProperty(PobytVCasePraceneschopnostiCisloBytuProperty, value);
        }

        public static readonly PropertyInfo<string> PobytVCasePraceneschopnostiPoschodieProperty =
            RegisterProperty<string>(c => c.PobytVCasePraceneschopnostiPoschodie, "Pobyt v čase PN: Poschodie");

        public string PobytVCasePraceneschopnostiPoschodie {
            get => GetProperty(PobytVCasePraceneschopnostiPoschodieProperty);
            set => SetProperty(PobytVCasePraceneschopnostiPoschodieProperty, value);
        }

        public static readonly PropertyInfo<string> PobytVCasePraceneschopnostiPoznamkaProperty =
            RegisterProperty<string>(c => c.PobytVCasePraceneschopnostiPoznamka, "Pobyt v čase PN: Poznámka");

        public string PobytVCasePraceneschopnostiPoznamka {
            get => GetProperty(PobytVCasePraceneschopnostiPoznamkaProperty);
            set => SetProperty(PobytVCasePraceneschopnostiPoznamkaProperty, value);
        }

        public static readonly PropertyInfo<string> PobytVCasePraceneschopnostiAdresaKrajinaProperty =
            RegisterProperty<string>(c => c.PobytVCasePraceneschopnostiAdresaKrajina);

        public string PobytVCasePraceneschopnostiAdresaKrajina {
            get => GetProperty(PobytVCasePraceneschopnostiAdresaKrajinaProperty);
            set => SetProperty(PobytVCasePraceneschopnostiAdresaKrajinaProperty, value);
        }

        public static readonly PropertyInfo<string> PobytVCasePraceneschopnostiAdresaMestoProperty =
            RegisterProperty<string>(c => c.PobytVCasePraceneschopnostiAdresaMesto);

        public string PobytVCasePraceneschopnostiAdresaMesto {
            get => GetProperty(PobytVCasePraceneschopnostiAdresaMestoProperty);
            set => SetProperty(PobytVCasePraceneschopnostiAdresaMestoProperty, value);
        }

        public static readonly PropertyInfo<string> PobytVCasePraceneschopnostiAdresaUlicaProperty =
            RegisterProperty<string>(c => c.PobytVCasePraceneschopnostiAdresaUlica);

        public string PobytVCasePraceneschopnostiAdresaUlica {
            get => GetProperty(PobytVCasePraceneschopnostiAdresaUlicaProperty);
            set => SetProperty(PobytVCasePraceneschopnostiAdresaUlicaProperty, value);
        }

        public static readonly PropertyInfo<string> PobytVCasePraceneschopnostiAdresaPopisneCisloProperty =
            RegisterProperty<string>(c => c.PobytVCasePraceneschopnostiAdresaPopisneCislo);

        public string PobytVCasePraceneschopnostiAdresaPopisneCislo {
            get => GetProperty(PobytVCasePraceneschopnostiAdresaPopisneCisloProperty);
            set => SetProperty(PobytVCasePraceneschopnostiAdresaPopisneCisloProperty, value);
        }

        public static readonly PropertyInfo<string> PobytVCasePraceneschopnostiAdresaOrientacneCisloProperty =
            RegisterProperty<string>(c => c.PobytVCasePraceneschopnostiAdresaOrientacneCislo);

        public string PobytVCasePraceneschopnostiAdresaOrientacneCislo {
            get => GetProperty(PobytVCasePraceneschopnostiAdresaOrientacneCisloProperty);
            set => SetProperty(PobytVCasePraceneschopnostiAdresaOrientacneCisloProperty, value);
        }

        public static readonly PropertyInfo<string> PobytVCasePraceneschopnostiAdresaPscProperty =
            RegisterProperty<string>(c => c.PobytVCasePraceneschopnostiAdresaPsc);

        public string PobytVCasePraceneschopnostiAdresaPsc {
            get => GetProperty(PobytVCasePraceneschopnostiAdresaPscProperty);
            set => SetProperty(PobytVCasePraceneschopnostiAdresaPscProperty, value);
        }

        public static readonly PropertyInfo<DateTime?> PobytVCasePraceneschopnostiDatumPlatnostiOdProperty =
            RegisterProperty<DateTime?>(c => c.PobytVCasePraceneschopnostiDatumPlatnostiOd, "Pobyt v čase PN: Platný od");

        public DateTime? PobytVCasePraceneschopnostiDatumPlatnostiOd {
            get => GetProperty(PobytVCasePraceneschopnostiDatumPlatnostiOdProperty);
            set => SetProperty(PobytVCasePraceneschopnostiDatumPlatnostiOdProperty, value);
        }

        public static readonly PropertyInfo<DateTime?> TrvaniePraceneschopnostiDatumPredpokladanehoUkonceniaProperty =
            RegisterProperty<DateTime?>(c => c.TrvaniePraceneschopnostiDatumPredpokladanehoUkoncenia,
                "Trvanie PN: Dátum predpokladaného ukončenia");

        /// <summary>
        /// Expected end of the sick note. Rules tie it to SchopnyPraceOd (one day apart), check it
        /// against NeschopnyPraceOd and warn or fail when it is in the past while a send is
        /// pending.
        /// </summary>
        public DateTime? TrvaniePraceneschopnostiDatumPredpokladanehoUkoncenia {
            get => GetProperty(TrvaniePraceneschopnostiDatumPredpokladanehoUkonceniaProperty);
            set => SetProperty(TrvaniePraceneschopnostiDatumPredpokladanehoUkonceniaProperty, value);
        }

        public static readonly PropertyInfo<string> TrvaniePraceneschopnostiPoznamkaProperty =
            RegisterProperty<string>(c => c.TrvaniePraceneschopnostiPoznamka, "Trvanie PN: Poznámka");

        public string TrvaniePraceneschopnostiPoznamka {
            get => GetProperty(TrvaniePraceneschopnostiPoznamkaProperty);
            set => SetProperty(TrvaniePraceneschopnostiPoznamkaProperty, value);
        }

        public static readonly PropertyInfo<DateTime> DatumVystaveniaProperty =
            RegisterProperty<DateTime>(c => c.DatumVystavenia, "Dátum vystavenia");

        public DateTime DatumVystavenia {
            get => GetProperty(DatumVystaveniaProperty);
            set => SetProperty(DatumVystaveniaProperty, value);
        }

        public static readonly PropertyInfo<bool?> DovodPracovnejNeschopnostiPozitieAlkoholuProperty =
            RegisterProperty<bool?>(c => c.DovodPracovnejNeschopnostiPozitieAlkoholu, "Dôvod PN: Požitie alkoholu");

        public bool? DovodPracovnejNeschopnostiPozitieAlkoholu {
            get => GetProperty(DovodPracovnejNeschopnostiPozitieAlkoholuProperty);
            set => SetProperty(DovodPracovnejNeschopnostiPozitieAlkoholuProperty, value);
        }

        public static readonly PropertyInfo<bool?> LiecbaVCudzineProperty =
            RegisterProperty<bool?>(c => c.LiecbaVCudzine, "Liečba v cudzine");

        public bool? LiecbaVCudzine {
            get => GetProperty(LiecbaVCudzineProperty);
            set => SetProperty(LiecbaVCudzineProperty, value);
        }

        public static readonly PropertyInfo<string> PoznamkaProperty =
            RegisterProperty<string>(c => c.Poznamka, "Poznámka");

        public string Poznamka {
            get => GetProperty(PoznamkaProperty);
            set => SetProperty(PoznamkaProperty, value);
        }

        public static readonly PropertyInfo<SickNoteAllowedLeaves> AllowedLeavesProperty =
            RegisterProperty<SickNoteAllowedLeaves>(c => c.AllowedLeaves);

        /// <summary>
        /// The setter is private and uses LoadProperty, so assigning a new list neither marks dirty
        /// nor runs rules. Changes inside the list reach the parent through OnChildChanged.
        /// </summary>
        public SickNoteAllowedLeaves AllowedLeaves {
            get => GetProperty(AllowedLeavesProperty);
            private set => LoadProperty(AllowedLeavesProperty, value);
        }

        public static readonly PropertyInfo<SickNoteSocialInsuranceExceptions> SocialInsuranceExceptionsProperty =
            RegisterProperty<SickNoteSocialInsuranceExceptions>(c => c.SocialInsuranceExceptions);

        /// <summary>
        /// Unlike AllowedLeaves, this setter uses SetProperty. Assigning outside
        /// BypassPropertyChecks therefore runs SocialInsuranceExceptionsCount.
        /// </summary>
        public SickNoteSocialInsuranceExceptions SocialInsuranceExceptions {
            get => GetProperty(SocialInsuranceExceptionsProperty);
            set => SetProperty(SocialInsuranceExceptionsProperty, value);
        }
        /// <summary>
        /// Reruns only the rules of SocialInsuranceExceptionsProperty. SocialInsurances is not a
        /// rule input, so callers use this after SetSocialInsurances to refresh the count warning.
        /// </summary>
        public void ValidateSocialInsuranceExceptions() {
            CheckPropertyRules(SocialInsuranceExceptionsProperty);
        }

        public static readonly PropertyInfo<DateTime?> TimeStampProperty =
            RegisterProperty<DateTime?>(c => c.TimeStamp);

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public DateTime? TimeStamp {
            get => GetProperty(TimeStampProperty);
            set => SetProperty(TimeStampProperty, value);
        }

        public static readonly PropertyInfo<string> WaSickNoteNumberProperty =
            RegisterProperty<string>(c => c.WaSickNoteNumber);

        /// <summary>
        /// Any non-blank value makes CanSendToEHealth false, whatever the state.
        /// </summary>
        public string WaSickNoteNumber {
            get => GetProperty(WaSickNoteNumberProperty);
            set => SetProperty(WaSickNoteNumberProperty, value);
        }

        public static readonly PropertyInfo<string> WaFinalDiagnoseProperty =
            RegisterProperty<string>(c => c.WaFinalDiagnose);

        public string WaFinalDiagnose {
            get => GetProperty(WaFinalDiagnoseProperty);
            set => SetProperty(WaFinalDiagnoseProperty, value);
        }

        public static readonly PropertyInfo<string> WaEmployerProperty = RegisterProperty<string>(c => c.WaEmployer);

        public string WaEmployer {
            get => GetProperty(WaEmployerProperty);
            set => SetProperty(WaEmployerProperty, value);
        }

        public static readonly PropertyInfo<bool> WaPoistnyVztahProperty = RegisterProperty<bool>(c => c.WaPoistnyVztah);

        public bool WaPoistnyVztah {
            get => GetProperty(WaPoistnyVztahProperty);
            set => SetProperty(WaPoistnyVztahProperty, value);
        }

        public static readonly PropertyInfo<bool> WaChorobaProperty = RegisterProperty<bool>(c => c.WaChoroba);

        public bool WaChoroba {
            get => GetProperty(WaChorobaProperty);
            set => SetProperty(WaChorobaProperty, value);
        }

        public static readonly PropertyInfo<bool>
            WaKarantenneOpatrenieProperty = RegisterProperty<bool>(c => c.WaKarantenneOpatrenie);

        public bool WaKarantenneOpatrenie {
            get => GetProperty(WaKarantenneOpatrenieProperty);
            set => SetProperty(WaKarantenneOpatrenieProperty, value);
        }

        public static readonly PropertyInfo<bool> WaUrazProperty = RegisterProperty<bool>(c => c.WaUraz);

        public bool WaUraz {
            get => GetProperty(WaUrazProperty);
            set => SetProperty(WaUrazProperty, value);
        }

        public static readonly PropertyInfo<bool>
            WaChorobaZPovolaniaProperty = RegisterProperty<bool>(c => c.WaChorobaZPovolania);

        public bool WaChorobaZPovolania {
            get => GetProperty(WaChorobaZPovolaniaProperty);
            set => SetProperty(WaChorobaZPovolaniaProperty, value);
        }

        public static readonly PropertyInfo<bool> WaPracovnyUrazProperty = RegisterProperty<bool>(c => c.WaPracovnyUraz);

        public bool WaPracovnyUraz {
            get => GetProperty(WaPracovnyUrazProperty);
            set => SetProperty(WaPracovnyUrazProperty, value);
        }

        public static readonly PropertyInfo<bool>
            WaZavinenieInouOsobouProperty = RegisterProperty<bool>(c => c.WaZavinenieInouOsobou);

        public bool WaZavinenieInouOsobou {
            get => GetProperty(WaZavinenieInouOsobouProperty);
            set => SetProperty(WaZavinenieInouOsobouProperty, value);
        }

        public static readonly PropertyInfo<bool> WaSpatneUznanieProperty = RegisterProperty<bool>(c => c.WaSpatneUznanie);

        public bool WaSpatneUznanie {
            get => GetProperty(WaSpatneUznanieProperty);
            set => SetProperty(WaSpatneUznanieProperty, value);
        }

        public static readonly PropertyInfo<string>
            WaMainDiagnoseProperty = RegisterProperty<string>(c => c.WaMainDiagnose);

        public string WaMainDiagnose {
            get => GetProperty(WaMainDiagnoseProperty);
            set => SetProperty(WaMainDiagnoseProperty, value);
        }

        public static readonly PropertyInfo<bool> WaParagraphs3Property = RegisterProperty<bool>(c => c.WaParagraphs3);

        /// <summary>
        /// The WaParagraphs flags are stored in the DTO as one string of "n;" tokens.
        /// SerializeWaParagraphs writes it and FillFromDtoAsync reads it back.
        /// </summary>
        public bool WaParagraphs3 {
            get => GetProperty(WaParagraphs3Property);
            set => SetProperty(WaParagraphs3Property, value);
        }

        public static readonly PropertyInfo<bool> WaParagraphs4Property = RegisterProperty<bool>(c => c.WaParagraphs4);

        public bool WaParagraphs4 {
            get => GetProperty(WaParagraphs4Property);
            set => SetProperty(WaParagraphs4Property, value);
        }

        public static readonly PropertyInfo<bool>
            WaParagraphs9IsContinuedProperty = RegisterProperty<bool>(c => c.WaParagraphs9IsContinued);

        /// <summary>
        /// Set true by TransformToContinued. While it is true, DatumNeschopnyPraceOd does not raise
        /// its date-range error, and DiagnozaPlatnostOdReadonlyInfoRule adds its information
        /// message.
        /// </summary>
        public bool WaParagraphs9IsContinued {
            get => GetProperty(WaParagraphs9IsContinuedProperty);
            set => SetProperty(WaParagraphs9IsContinuedProperty, value);
        }

        public static readonly PropertyInfo<bool> WaParagraphs1011Property = RegisterProperty<bool>(c => c.WaParagraphs1011);

        public bool WaParagraphs1011 {
            get => GetProperty(WaParagraphs1011Property);
            set => SetProperty(WaParagraphs1011Property, value);
        }

        public static readonly PropertyInfo<bool> WaParagraphs14Property = RegisterProperty<bool>(c => c.WaParagraphs14);

        public bool WaParagraphs14 {
            get => GetProperty(WaParagraphs14Property);
            set => SetProperty(WaParagraphs14Property, value);
        }

        public static readonly PropertyInfo<bool> WaParagraphs15Property = RegisterProperty<bool>(c => c.WaParagraphs15);

        public bool WaParagraphs15 {
            get => GetProperty(WaParagraphs15Property);
            set => SetProperty(WaParagraphs15Property, value);
        }

        public static readonly PropertyInfo<string> ExtIdValueProperty =
            RegisterProperty<string>(c => c.ExtIdValue);

        /// <summary>
        /// ExtIdValue is the id of the current version. OriginalRecordExtIdValue is the first id of
        /// the chain, and UpdatedRecordExtIdValue is the id this version replaces. SetExtIdsForSend
        /// moves them along, and every change reruns StatePropertyRule.
        /// </summary>
        public string ExtIdValue {
            get => GetProperty(ExtIdValueProperty);
            set => SetProperty(ExtIdValueProperty, value);
        }

        public static readonly PropertyInfo<string> OriginalRecordExtIdValueProperty =
            RegisterProperty<string>(c => c.OriginalRecordExtIdValue);

        public string OriginalRecordExtIdValue {
            get => GetProperty(OriginalRecordExtIdValueProperty);
            set => SetProperty(OriginalRecordExtIdValueProperty, value);
        }

        public static readonly PropertyInfo<string> UpdatedRecordExtIdValueProperty =
            RegisterProperty<string>(c => c.UpdatedRecordExtIdValue);

        public string UpdatedRecordExtIdValue {
            get => GetProperty(UpdatedRecordExtIdValueProperty);
            set => SetProperty(UpdatedRecordExtIdValueProperty, value);
        }

        public static readonly PropertyInfo<ItemSource> ItemSourceProperty = 
            RegisterProperty<ItemSource>(c => c.ItemSource);

        /// <summary>
        /// Set only by the Fill methods: display.ItemSource for display loads, New for DTO creates
        /// and Database for fetches. StatePropertyRule reads it only in the Error/Expired branch.
        /// </summary>
        public ItemSource ItemSource {
            get => GetProperty(ItemSourceProperty);
            private set => LoadProperty(ItemSourceProperty, value);
        }

        public static readonly PropertyInfo<StateEnum> StateProperty =
            RegisterProperty<StateEnum>(c => c.State);

        /// <summary>
        /// The setter uses LoadProperty, so assigning State neither runs rules nor marks dirty nor
        /// notifies. StatePropertyRule is what normally sets it.
        /// </summary>
        public StateEnum State {
            get => GetProperty(StateProperty);
            set => LoadProperty(StateProperty, value);
        }

        /// <summary>
        /// The Is* and Can* flags are registered only so rules can name them as affected properties
        /// and CSLA raises their change notifications. Their values are computed from State and
        /// other properties on every read.
        /// </summary>
        public static readonly PropertyInfo<bool> IsClosedProperty =
            RegisterProperty<bool>(c => c.IsClosed);

        public bool IsClosed => State == StateEnum.Closed;

        public static readonly PropertyInfo<bool> IsEhNewAndNotContinuedProperty =
            RegisterProperty<bool>(c => c.IsEhNewAndNotContinued);

        /// <summary>
        /// True only for a New record that is not a continuation created by TransformToContinued.
        /// </summary>
        public bool IsEhNewAndNotContinued => IsEhNew && !WaParagraphs9IsContinued;

        public static readonly PropertyInfo<bool> IsParentEhNewAndNotContinuedProperty =
            RegisterProperty<bool>(c => c.IsParentEhNewAndNotContinued);

        public bool IsParentEhNewAndNotContinued => IsParentEhNew && !WaParagraphs9IsContinued;

        public static readonly PropertyInfo<bool> IsEhUpdateProperty =
            RegisterProperty<bool>(c => c.IsEhUpdate);

        /// <summary>
        /// True once OriginalRecordExtIdValue holds a value, which happens from the second send on
        /// (see SetExtIdsForSend) or when one is loaded.
        /// </summary>
        public bool IsEhUpdate => !String.IsNullOrWhiteSpace(OriginalRecordExtIdValue);

        public static readonly PropertyInfo<bool> IsEhNewProperty =
            RegisterProperty<bool>(c => c.IsEhNew);

        public bool IsEhNew => State == StateEnum.New;

        public static readonly PropertyInfo<bool> IsEditationProperty =
            RegisterProperty<bool>(c => c.IsEditation);

        public bool IsEditation => State == StateEnum.Editation;

        public static readonly PropertyInfo<bool> IsParentEhNewProperty =
            RegisterProperty<bool>(c => c.IsParentEhNew);

        /// <summary>
        /// Of the five StateEnum values, this leaves only New and Editation.
        /// </summary>
        public bool IsParentEhNew =>
            State != StateEnum.Readonly &&
            State != StateEnum.Closed &&
            State != StateEnum.Canceled;

        public static readonly PropertyInfo<bool> CanCancelInEHealthProperty =
            RegisterProperty<bool>(c => c.CanCancelInEHealth);

        /// <summary>
        /// Leaves only Editation and Closed, the states of a record already sent at least once and
        /// not in flight or cancelled.
        /// </summary>
        public bool CanCancelInEHealth =>
            !IsEhNew && State != StateEnum.Canceled && State != StateEnum.Readonly;

        public static readonly PropertyInfo<bool> CanCreateContinuedProperty =
            RegisterProperty<bool>(c => c.CanCreateContinued);

        /// <summary>
        /// Requires a Closed record whose SchopnyPraceOd lies between three days ago and tomorrow.
        /// With today as day 10, days 7 to 11 qualify. The &amp;&amp; order means
        /// SchopnyPraceOd.Value is read only when State is Closed.
        /// </summary>
        public bool CanCreateContinued
            => State == StateEnum.Closed && // Najskor akceptujeme len ukoncene (nezalezi pri com je ukoncena)
               SchopnyPraceOd.Value.Date >= DateTime.Today.AddDays(-3) &&
               SchopnyPraceOd.Value.Date <= DateTime.Today.AddDays(1);

        public static readonly PropertyInfo<bool> CanSendToEHealthProperty =
            RegisterProperty<bool>(c => c.CanSendToEHealth);

        /// <summary>
        /// Requires no rule errors, no WaSickNoteNumber, and either New or Editation with a pending
        /// or failed send. Editation with Ok is false until an edit makes
        /// SetNewEHealthSendStateStateRule reset the send state to Unknown, which makes it true
        /// again.
        /// </summary>
        public bool CanSendToEHealth =>
            IsValid &&
            (IsEhNew || (IsEditation &&
                         (EHealthSendState == EHealthSendState.Unknown ||
                          EHealthSendState == EHealthSendState.Error ||
                          EHealthSendState == EHealthSendState.Expired))) &&
            String.IsNullOrWhiteSpace(WaSickNoteNumber);

        public static readonly PropertyInfo<bool> CanShowHistoryProperty =
            RegisterProperty<bool>(c => c.CanShowHistory);

        public bool CanShowHistory => !IsEhNew;

        public static readonly PropertyInfo<bool> CanShowSummaryProperty =
            RegisterProperty<bool>(c => c.CanShowSummary);

        public bool CanShowSummary => State != StateEnum.Canceled && State != StateEnum.New;

        /// <summary>
        /// Picks the id under which history is found: the original id first, then the replaced id,
        /// then the current id. A New record with only ExtIdValue, or with no ids at all, gets
        /// null.
        /// </summary>
        public string GetExtIdForHistory() {
            if (!String.IsNullOrWhiteSpace(OriginalRecordExtIdValue)) return OriginalRecordExtIdValue;
            if (!String.IsNullOrWhiteSpace(UpdatedRecordExtIdValue)) return UpdatedRecordExtIdValue;
            if (!String.IsNullOrWhiteSpace(ExtIdValue) && !IsEhNew) return ExtIdValue;

            return null;
        }

        /// <summary>
        /// Turns a closed note into the draft of its continuation. The old SchopnyPraceOd becomes
        /// the new start and the expected end is start plus seven days: SchopnyPraceOd on day 15
        /// gives start 15 and end 22. Clearing ids and states lets StatePropertyRule see Unknown
        /// with no original id and a null record state, and so load New. Id 0 plus MarkNew makes
        /// the next save insert a new row.
        /// </summary>
        public void TransformToContinued() {
            if (State != StateEnum.Closed || !SchopnyPraceOd.HasValue)
                throw new InvalidOperationException("Nie je možné vytvoriť pokračujúcu eDPN z neukončenej.");

            DatumVystavenia = DateTime.Today;
            NeschopnyPraceOd = SchopnyPraceOd.Value;
            // Cleared before the expected end is written, so
            // DatumPredpokladnehoUkonceniaPraceschopnyOdSet finds SchopnyPraceOd empty and does
            // not derive it again from the new end.
            SchopnyPraceOd = null;
            // Set explicitly because State is still Closed at this point, and
            // DatumNeschopnyPraceOdChange copies the start date only in New.
            DiagnozaPlatnostOd = NeschopnyPraceOd;
            DovodPracovnejNeschopnostiPlatnostOd = NeschopnyPraceOd;

            // Each leave is reset against today by its own TransformToContinued.
            foreach (var item in AllowedLeaves) {
                item.TransformToContinued(DateTime.Today);
            }

            TrvaniePraceneschopnostiDatumPredpokladanehoUkoncenia = NeschopnyPraceOd.AddDays(7);
            ExtIdValue = null;
            OriginalRecordExtIdValue = null;
            UpdatedRecordExtIdValue = null;
            EHealthSendState = EHealthSendState.Unknown;
            EHealthRecordState = null;
            Id = 0;
            WaParagraphs9IsContinued = true;
            MarkNew();
        }

        /// <summary>
        /// Turns child activity into a parent property change. A list add or remove
        /// (CollectionChangedArgs set) or an edit inside an item calls PropertyHasChanged for the
        /// owning property. This marks the parent dirty and runs that property's rules: for
        /// AllowedLeaves, SetNewEHealthSendStateStateRule; for exceptions,
        /// SocialInsuranceExceptionsCount.
        /// </summary>
        protected override void OnChildChanged(ChildChangedEventArgs e) {
            base.OnChildChanged(e);
            if (e.CollectionChangedArgs != null) {
                if (ReferenceEquals(e.ChildObject, AllowedLeaves))
                    PropertyHasChanged(AllowedLeavesProperty);
                else if (ReferenceEquals(e.ChildObject, SocialInsuranceExceptions))
                    PropertyHasChanged(SocialInsuranceExceptionsProperty);
            }
            else if (e.ChildObject is SickNoteAllowedLeaveEdit) {
                PropertyHasChanged(AllowedLeavesProperty);
            }
            else if (e.ChildObject is SickNoteSocialInsuranceExceptionItem) {
                PropertyHasChanged(SocialInsuranceExceptionsProperty);
            }
        }

        /// <summary>
        /// New: not yet accepted. Editation: sent and open. Readonly: send in flight. Closed: has
        /// SchopnyPraceOd. Canceled: cancel accepted. StatePropertyRule is the only code here that
        /// sets them.
        /// </summary>
        public enum StateEnum { New, Editation, Readonly, Closed, Canceled }

        /// <summary>
        /// The default of IdProperty, which for int is zero.
        /// </summary>
        private int _id = IdProperty.DefaultValue;

        #region Business Rules

        /// <summary>
        /// Registers every rule. Several rules apply only in listed StateEnum values, and most
        /// rules read and write through the static PropertyInfo fields, not the constructor
        /// arguments.
        /// </summary>
        protected override void AddBusinessRules() {
            base.AddBusinessRules();

            // Five StatePropertyRule instances, each with a different one of the same seven inputs
            // as primary. State is therefore recomputed when any of the two states, the three ids
            // or SchopnyPraceOd changes. ItemSource is never primary.
            BusinessRules.AddRule(new StatePropertyRule(EHealthRecordStateProperty, EHealthSendStateProperty, OriginalRecordExtIdValueProperty, UpdatedRecordExtIdValueProperty, ExtIdValueProperty, SchopnyPraceOdProperty, ItemSourceProperty,
                StateProperty, IsEhNewProperty, IsEditationProperty, IsParentEhNewProperty, CanCreateContinuedProperty, CanCancelInEHealthProperty, CanSendToEHealthProperty, CanShowHistoryProperty));
            BusinessRules.AddRule(new StatePropertyRule(EHealthSendStateProperty, OriginalRecordExtIdValueProperty, UpdatedRecordExtIdValueProperty, ExtIdValueProperty, SchopnyPraceOdProperty, EHealthRecordStateProperty, ItemSourceProperty,
                StateProperty, IsEhNewProperty, IsEditationProperty, IsParentEhNewProperty, CanCreateContinuedProperty, CanCancelInEHealthProperty, CanSendToEHealthProperty, CanShowHistoryProperty));
            BusinessRules.AddRule(new StatePropertyRule(OriginalRecordExtIdValueProperty, UpdatedRecordExtIdValueProperty, ExtIdValueProperty, SchopnyPraceOdProperty, EHealthRecordStateProperty, EHealthSendStateProperty, ItemSourceProperty,
                StateProperty, IsEhNewProperty, IsEditationProperty, IsParentEhNewProperty, CanCreateContinuedProperty, CanCancelInEHealthProperty, CanSendToEHealthProperty, CanShowHistoryProperty));
            BusinessRules.AddRule(new StatePropertyRule(UpdatedRecordExtIdValueProperty, ExtIdValueProperty, SchopnyPraceOdProperty, EHealthRecordStateProperty, EHealthSendStateProperty, OriginalRecordExtIdValueProperty, ItemSourceProperty,
                StateProperty, IsEhNewProperty, IsEditationProperty, IsParentEhNewProperty, CanCreateContinuedProperty, CanCancelInEHealthProperty, CanSendToEHealthProperty, CanShowHistoryProperty));
            BusinessRules.AddRule(new StatePropertyRule(ExtIdValueProperty, SchopnyPraceOdProperty, EHealthRecordStateProperty, EHealthSendStateProperty, OriginalRecordExtIdValueProperty, UpdatedRecordExtIdValueProperty, ItemSourceProperty,
                StateProperty, IsEhNewProperty, IsEditationProperty, IsParentEhNewProperty, CanCreateContinuedProperty, CanCancelInEHealthProperty, CanSendToEHealthProperty, CanShowHistoryProperty));

            // Editing any of these fields returns the record to draft through
            // SetNewEHealthSendStateStateRule. Fields not listed here, such as the address or
            // Poznamka, do not change the send state.
            BusinessRules.AddRule(new SetNewEHealthSendStateStateRule(SchopnyPraceOdProperty, EHealthSendStateProperty, EHealthRecordStateProperty));
            BusinessRules.AddRule(new SetNewEHealthSendStateStateRule(TrvaniePraceneschopnostiDatumPredpokladanehoUkonceniaProperty, EHealthSendStateProperty, EHealthRecordStateProperty));
            BusinessRules.AddRule(new SetNewEHealthSendStateStateRule(TrvaniePraceneschopnostiPoznamkaProperty, EHealthSendStateProperty, EHealthRecordStateProperty));
            BusinessRules.AddRule(new SetNewEHealthSendStateStateRule(DiagnozaKodProperty, EHealthSendStateProperty, EHealthRecordStateProperty));
            BusinessRules.AddRule(new SetNewEHealthSendStateStateRule(DiagnozaPlatnostOdProperty, EHealthSendStateProperty, EHealthRecordStateProperty));
            BusinessRules.AddRule(new SetNewEHealthSendStateStateRule(DovodPracovnejNeschopnostiDovodProperty, EHealthSendStateProperty, EHealthRecordStateProperty));
            BusinessRules.AddRule(new SetNewEHealthSendStateStateRule(DovodPracovnejNeschopnostiPlatnostOdProperty, EHealthSendStateProperty, EHealthRecordStateProperty));
            BusinessRules.AddRule(new SetNewEHealthSendStateStateRule(DovodPracovnejNeschopnostiPozitieAlkoholuProperty, EHealthSendStateProperty, EHealthRecordStateProperty));
            BusinessRules.AddRule(new SetNewEHealthSendStateStateRule(TelefonneCisloProperty, EHealthSendStateProperty, EHealthRecordStateProperty));
            BusinessRules.AddRule(new SetNewEHealthSendStateStateRule(AllowedLeavesProperty, EHealthSendStateProperty, EHealthRecordStateProperty));

            // Only DatumVystavenia gets the DateEntry format check.
            BusinessRules.AddRule(new DateEntry(DatumVystaveniaProperty));

            // Country and city are required only while New. The false argument disallows strings
            // made only of whitespace.
            BusinessRules.AddRule(new RequiredStringSickNote(PobytVCasePraceneschopnostiAdresaKrajinaProperty, StateProperty, new[] {StateEnum.New}, false));
            BusinessRules.AddRule(new RequiredStringSickNote(PobytVCasePraceneschopnostiAdresaMestoProperty, StateProperty, new[] {StateEnum.New}, false));
            BusinessRules.AddRule(new RequiredDateTimeSickNote(NeschopnyPraceOdProperty, StateProperty, new[] {StateEnum.New}));
            // The expected end, the diagnosis code and the reason stay required in Editation. The
            // start date and issue date are required only in New.
            BusinessRules.AddRule(new RequiredDateTimeSickNote(TrvaniePraceneschopnostiDatumPredpokladanehoUkonceniaProperty, StateProperty, new[] {StateEnum.New, StateEnum.Editation}));
            BusinessRules.AddRule(new RequiredDateTimeSickNote(DatumVystaveniaProperty, StateProperty, new[] {StateEnum.New}));
            BusinessRules.AddRule(new RequiredObjectSickNote(DiagnozaKodProperty, StateProperty, new[] {StateEnum.New, StateEnum.Editation}));
            BusinessRules.AddRule(new RequiredObjectSickNote(DovodPracovnejNeschopnostiDovodProperty, StateProperty, new[] {StateEnum.New, StateEnum.Editation}));

            // TrimString rules for the phone and each residence field. Poznamka fields are not
            // trimmed.
            BusinessRules.AddRule(new TrimString(TelefonneCisloProperty));
            BusinessRules.AddRule(new TrimString(PobytVCasePraceneschopnostiAdresaMestoProperty));
            BusinessRules.AddRule(new TrimString(PobytVCasePraceneschopnostiAdresaPscProperty));
            BusinessRules.AddRule(new TrimString(PobytVCasePraceneschopnostiAdresaUlicaProperty));
            BusinessRules.AddRule(new TrimString(PobytVCasePraceneschopnostiAdresaPopisneCisloProperty));
            BusinessRules.AddRule(new TrimString(PobytVCasePraceneschopnostiAdresaOrientacneCisloProperty));
            BusinessRules.AddRule(new TrimString(PobytVCasePraceneschopnostiPoschodieProperty));
            BusinessRules.AddRule(new TrimString(PobytVCasePraceneschopnostiCisloBytuProperty));

            // A pair of rules that keeps SchopnyPraceOd exactly one day after the expected end,
            // whichever of the two is edited.
            BusinessRules.AddRule(new DatumPredpokladnehoUkonceniaPraceschopnyOdSet(SchopnyPraceOdProperty, TrvaniePraceneschopnostiDatumPredpokladanehoUkonceniaProperty));
            BusinessRules.AddRule(new DatumPredpokladnehoUkonceniaPraceschopnyOdSet(TrvaniePraceneschopnostiDatumPredpokladanehoUkonceniaProperty, SchopnyPraceOdProperty));

            // Registered on both dates, so the ordering error appears on whichever of the two the
            // user changed.
            BusinessRules.AddRule(new DatumPredpokladanehoUkonceniaNeschopnyPraceOd(NeschopnyPraceOdProperty, TrvaniePraceneschopnostiDatumPredpokladanehoUkonceniaProperty, StateProperty,
                new[] {StateEnum.New, StateEnum.Editation}));
            BusinessRules.AddRule(new DatumPredpokladanehoUkonceniaNeschopnyPraceOd(TrvaniePraceneschopnostiDatumPredpokladanehoUkonceniaProperty, NeschopnyPraceOdProperty, StateProperty,
                new[] {StateEnum.New, StateEnum.Editation}));

            // Primary is EHealthSendState, so the rule also runs when
            // SetNewEHealthSendStateStateRule lists the send state as affected after an end-date
            // edit.
            BusinessRules.AddRule(new DatumPredpokladanehoUkonceniaVMinulosti(EHealthSendStateProperty, SchopnyPraceOdProperty, TrvaniePraceneschopnostiDatumPredpokladanehoUkonceniaProperty, StateProperty,
                new[] {StateEnum.New, StateEnum.Editation}));

            // Registered twice, with LiecbaVCudzine and with NeschopnyPraceOd as primary. Only the
            // second instance reaches the date-window branches, because the rule checks the
            // primary's name.
            BusinessRules.AddRule(new DatumNeschopnyPraceOd(LiecbaVCudzineProperty, NeschopnyPraceOdProperty, WaSpatneUznanieProperty, WaParagraphs3Property, WaParagraphs4Property,
                WaParagraphs9IsContinuedProperty, StateProperty, new[] {StateEnum.New}));
            BusinessRules.AddRule(new DatumNeschopnyPraceOd(NeschopnyPraceOdProperty, LiecbaVCudzineProperty, WaSpatneUznanieProperty, WaParagraphs3Property, WaParagraphs4Property,
                WaParagraphs9IsContinuedProperty, StateProperty, new[] {StateEnum.New}));

            // AllowedLeavesProperty is passed as input and affected, but Execute writes only the
            // three validity dates.
            BusinessRules.AddRule(new DatumNeschopnyPraceOdChange(NeschopnyPraceOdProperty, DiagnozaPlatnostOdProperty, DovodPracovnejNeschopnostiPlatnostOdProperty,
                PobytVCasePraceneschopnostiDatumPlatnostiOdProperty, AllowedLeavesProperty, StateProperty, new[] {StateEnum.New}));

            // These two interval checks run only in Editation, and they give warnings, not errors.
            BusinessRules.AddRule(new DatumPlatnostiDiagnozy(DiagnozaPlatnostOdProperty, NeschopnyPraceOdProperty, TrvaniePraceneschopnostiDatumPredpokladanehoUkonceniaProperty, StateProperty,
                new[] {StateEnum.Editation}));
            BusinessRules.AddRule(new DatumDovodPracovnejNeschopnosti(DovodPracovnejNeschopnostiPlatnostOdProperty, NeschopnyPraceOdProperty, TrvaniePraceneschopnostiDatumPredpokladanehoUkonceniaProperty, StateProperty,
                new[] {StateEnum.Editation}));

            // Keyed on the exceptions list. SocialInsurances is read from the target object, not
            // from the rule inputs.
            BusinessRules.AddRule(new SocialInsuranceExceptionsCount(SocialInsuranceExceptionsProperty, DovodPracovnejNeschopnostiDovodProperty));

            BusinessRules.AddRule(new DovodChange(DovodPracovnejNeschopnostiDovodProperty, WaChorobaProperty, WaChorobaZPovolaniaProperty, WaKarantenneOpatrenieProperty, WaUrazProperty, WaPracovnyUrazProperty));

            BusinessRules.AddRule(new RequiredDovodPracovnejNeschopnostiPozitieAlkoholu(DovodPracovnejNeschopnostiPozitieAlkoholuProperty, DovodPracovnejNeschopnostiDovodProperty));

            BusinessRules.AddRule(new LiecbaVCudzineRule(LiecbaVCudzineProperty, WaParagraphs1011Property));

            BusinessRules.AddRule(new DiagnozaPlatnostOdReadonlyInfoRule(WaParagraphs9IsContinuedProperty, DiagnozaPlatnostOdProperty, StateProperty, new[] {StateEnum.New, StateEnum.Editation}));
        }

        /// <summary>
        /// Checks the text form of the value. An empty value passes, and so does anything
        /// DateTime.TryParse accepts. Otherwise it must be a two-digit day 01–31 and month 01–12
        /// followed by a 19xx or 20xx year, joined by dash, space, slash or dot; anything else gets
        /// an error.
        /// </summary>
        public class DateEntry : BusinessRule {
            public DateEntry(IPropertyInfo primaryProperty) : base(primaryProperty) {
                InputProperties = new List<IPropertyInfo> { primaryProperty };
            }

            protected override void Execute(IRuleContext context) {
                Debug.WriteLine($"DateEntry_{PrimaryProperty.Name}");

                var input = context.InputPropertyValues[PrimaryProperty]?.ToString();
                if (string.IsNullOrEmpty(input)) {
                    // Nic
                }
                else if (DateTime.TryParse(input, out var res)) {
                    // OK
                }
                else if (Regex.IsMatch(input, @"^(0[1-9]|[12][0-9]|3[01])[- \/.](0[1-9]|1[012])[- \/.](19|20)\d\d$")) {
                    // OK
                }
                else {
                    context.AddErrorResult($"Nepovolené znaky");
                }
            }
        }

        /// <summary>
        /// Sets the retroactive-issue flags from the start date in the listed states. Under
        /// LiecbaVCudzine, a start outside today to tomorrow only gives information and clears the
        /// three flags. Otherwise, with today as day 10: start on day 8 or 9 sets WaSpatneUznanie
        /// and WaParagraphs4; day 10 or 11 sets WaParagraphs3; day 5 is an error, unless continued,
        /// and clears all three.
        /// </summary>
        public class DatumNeschopnyPraceOd : BusinessRule {
            private StateEnum[] States { get; set; }

            public DatumNeschopnyPraceOd(IPropertyInfo primaryProperty,
                IPropertyInfo affectedProperty,
                IPropertyInfo waSpatneUznaneProperty,
                IPropertyInfo waParagraphs3Property,
                IPropertyInfo waParagraphs4Property,
                IPropertyInfo waParagraphs9IsContinuedProperty,
                IPropertyInfo stateProperty,
                StateEnum[] states) : base(primaryProperty) {
                States = states;
                RuleUri.AddQueryParameter("states", states.ToString());
                // Both registrations pass LiecbaVCudzine and NeschopnyPraceOd between them as
                // primary and affected, so Execute can read both values whichever instance runs.
                InputProperties = new List<IPropertyInfo> {primaryProperty, affectedProperty, stateProperty, waParagraphs9IsContinuedProperty};

                AffectedProperties.Add(affectedProperty);
                AffectedProperties.Add(waSpatneUznaneProperty);
                AffectedProperties.Add(WaParagraphs3Property);
                AffectedProperties.Add(WaParagraphs4Property);
            }

            protected override void Execute(IRuleContext context) {
                if (States.Contains((StateEnum) context.InputPropertyValues[StateProperty])) {
                    var datum = (DateTime) context.InputPropertyValues[NeschopnyPraceOdProperty];

                    // The bounds use the current time, but each comparison is on .Date, so only
                    // calendar days count.
                    var onTheBorderDate = DateTime.Now.AddDays(-3);
                    var validTo = DateTime.Now.AddDays(1);

                    // When LiecbaVCudzine is true, a start date inside the window changes no flags
                    // at all.
                    if ((bool?) context.InputPropertyValues[LiecbaVCudzineProperty] == true) {
                        if (datum.Date < DateTime.Now.Date || datum.Date > validTo.Date) {
                            context.AddInformationResult(PrimaryProperty, "Vystavujete eDPN iba pre liečenie v cudzine.");
                            context.AddOutValue(WaSpatneUznanieProperty, false);
                            context.AddOutValue(WaParagraphs4Property, false);
                            context.AddOutValue(WaParagraphs3Property, false);
                        }
                    }
                    else if (PrimaryProperty.Name == NeschopnyPraceOdProperty.Name) {
                        if (onTheBorderDate.Date <= datum.Date && datum.Date < DateTime.Now.Date) {
                            context.AddInformationResult(NeschopnyPraceOdProperty, "Vystavujete eDPN v zmysle §12a ods. 5.");
                            context.AddOutValue(WaSpatneUznanieProperty, true);
                            context.AddOutValue(WaParagraphs4Property, true);
                            context.AddOutValue(WaParagraphs3Property, false);
                        }
                        else if (!(onTheBorderDate.Date <= datum.Date && datum.Date <= validTo.Date)) {
                            // A continuation may start outside the window without an error, but
                            // its flags are still cleared.
                            if (!(bool) context.InputPropertyValues[WaParagraphs9IsContinuedProperty]) {
                                context.AddErrorResult(NeschopnyPraceOdProperty, "Nesprávny dátum. Dátum musí byť v intervale -3 dni až +1 deň vzhľadom k dnešnému dňu, pokiaľ sa nejedná o liečbu v cudzine.");
                            }
                            context.AddOutValue(WaSpatneUznanieProperty, false);
                            context.AddOutValue(WaParagraphs4Property, false);
                            context.AddOutValue(WaParagraphs3Property, false);
                        }
                        else {
                            context.AddOutValue(WaSpatneUznanieProperty, false);
                            context.AddOutValue(WaParagraphs4Property, false);
                            context.AddOutValue(WaParagraphs3Property, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps SchopnyPraceOd and the expected end one day apart. It acts only on real property
        /// changes, so values loaded through the rule check at load are never rewritten. It also
        /// does nothing while SchopnyPraceOd is empty, so open notes can change their expected end
        /// freely.
        /// </summary>
        public class DatumPredpokladnehoUkonceniaPraceschopnyOdSet : BusinessRule {
            public DatumPredpokladnehoUkonceniaPraceschopnyOdSet(IPropertyInfo primaryProperty,
                IPropertyInfo affectedProperty) : base(primaryProperty) {
                InputProperties = new List<IPropertyInfo> {primaryProperty, affectedProperty};

                AffectedProperties.Add(affectedProperty);
            }

            protected override void Execute(IRuleContext context) {
                Debug.WriteLine($"DatumPredpokladnehoUkonceniaPraceschopnyOdSet_{PrimaryProperty.Name}");

                if (!context.IsPropertyChangedContext) return;

                var datumPredpokladnehoUkonceniaNeschopnosti = (DateTime?) context.InputPropertyValues[SchopnyPraceOdProperty];
                if (!datumPredpokladnehoUkonceniaNeschopnosti.HasValue) return;

                DateTime? affectedValue;

                // SchopnyPraceOd was edited: the end is set to SchopnyPraceOd minus one day when
                // it differs. For example, SchopnyPraceOd on day 20 gives an end on day 19, plus
                // an information message on the end field.
                if (PrimaryProperty.Name == SchopnyPraceOdProperty.Name) {
                    var trvaniePraceneschopnostiDatumPredpokladanehoUkonceniaProperty =
                        (DateTime?) context.InputPropertyValues[TrvaniePraceneschopnostiDatumPredpokladanehoUkonceniaProperty];

                    affectedValue = trvaniePraceneschopnostiDatumPredpokladanehoUkonceniaProperty?.Date;
                    var fixV = datumPredpokladnehoUkonceniaNeschopnosti.Value.AddDays(-1).Date;
                    if (affectedValue != fixV) {
                        context.AddOutValue(TrvaniePraceneschopnostiDatumPredpokladanehoUkonceniaProperty, datumPredpokladnehoUkonceniaNeschopnosti.Value.AddDays(-1));
                        context.AddInformationResult(TrvaniePraceneschopnostiDatumPredpokladanehoUkonceniaProperty, "Pole bolo automaticky vyplnené na základe zmeny dátumu PS od.");
                    }
                }
                else if (PrimaryProperty.Name == TrvaniePraceneschopnostiDatumPredpokladanehoUkonceniaProperty.Name) {
                    affectedValue = (DateTime?) context.InputPropertyValues[TrvaniePraceneschopnostiDatumPredpokladanehoUkonceniaProperty];
                    if (affectedValue.HasValue && datumPredpokladnehoUkonceniaNeschopnosti.Value.Date != affectedValue.Value.AddDays(1)) {
                        context.AddOutValue(SchopnyPraceOdProperty, affectedValue.Value.AddDays(1));
                        context.AddInformationResult(SchopnyPraceOdProperty, "Pole bolo automaticky vyplnené na základe zmeny dátumu predpokladaného ukončenia.");
                    }
                }
            }
        }

        /// <summary>
        /// Adds an error when the start date is later than the expected end. A null end turns the
        /// lifted comparison into false, so no error is added.
        /// </summary>
        public class DatumPredpokladanehoUkonceniaNeschopnyPraceOd : BusinessRule {
            private StateEnum[] States { get; set; }

            public DatumPredpokladanehoUkonceniaNeschopnyPraceOd(IPropertyInfo primaryProperty,
                IPropertyInfo inputProperty,
                IPropertyInfo stateProperty,
                StateEnum[] states) : base(primaryProperty) {
                InputProperties = new List<IPropertyInfo> {primaryProperty, inputProperty, stateProperty};
                States = states;
                RuleUri.AddQueryParameter("states", states.ToString());
            }

            protected override void Execute(IRuleContext context) {
                Debug.WriteLine($"DatumPredpokladanehoUkonceniaNeschopnyPraceOd_{PrimaryProperty.Name}");

                if (States.Contains((StateEnum) context.InputPropertyValues[StateProperty])) {
                    var datum = (DateTime) context.InputPropertyValues[NeschopnyPraceOdProperty];
                    var nullableDatumPredpokladanehoUkonceniaNeschopnosti =
                        (DateTime?) context.InputPropertyValues[TrvaniePraceneschopnostiDatumPredpokladanehoUkonceniaProperty];

                    // Start on day 10 with end on day 9 gives the error; start and end on the same
                    // day are allowed.
                    if (datum.Date > nullableDatumPredpokladanehoUkonceniaNeschopnosti?.Date) {
                        context.AddErrorResult(PrimaryProperty, "Dátum PN od nemôže byť neskôr ako dátum predpokladaného ukončenia.");
                    }
                }
            }
        }

        /// <summary>
        /// Checks the expected end only while a send is pending or failed (Unknown, Error or
        /// Expired) and State is in the listed set. A sent, queued or accepted record is not
        /// checked.
        /// </summary>
        public class DatumPredpokladanehoUkonceniaVMinulosti : BusinessRule {
            private StateEnum[] States { get; set; }

            public DatumPredpokladanehoUkonceniaVMinulosti(
                IPropertyInfo eHealthSendStateProperty,
                IPropertyInfo schopnyPraceOdProperty,
                IPropertyInfo trvaniePraceneschopnostiDatumPredpokladanehoUkonceniaProperty,
                IPropertyInfo stateProperty,
                StateEnum[] states) : base(eHealthSendStateProperty) {
                InputProperties = new List<IPropertyInfo>
                    {eHealthSendStateProperty, schopnyPraceOdProperty, trvaniePraceneschopnostiDatumPredpokladanehoUkonceniaProperty, stateProperty};
                AffectedProperties.Add(trvaniePraceneschopnostiDatumPredpokladanehoUkonceniaProperty);
                States = states;
                RuleUri.AddQueryParameter("states", states.ToString());
            }

            protected override void Execute(IRuleContext context) {
                Debug.WriteLine($"DatumPredpokladanehoUkonceniaVMinulosti_{PrimaryProperty.Name}");

                if (!States.Contains((StateEnum) context.InputPropertyValues[StateProperty])) return;
                if ((EHealthSendState) context.InputPropertyValues[EHealthSendStateProperty] != Dal.EHealthSendState.Unknown &&
                    (EHealthSendState) context.InputPropertyValues[EHealthSendStateProperty] != Dal.EHealthSendState.Error &&
                    (EHealthSendState) context.InputPropertyValues[EHealthSendStateProperty] != Dal.EHealthSendState.Expired) return;

                var datumPredpokladanehoUkonceniaNeschopnosti = (DateTime?) context.InputPropertyValues[TrvaniePraceneschopnostiDatumPredpokladanehoUkonceniaProperty];

                // End before today: without SchopnyPraceOd this is an error. With SchopnyPraceOd
                // it is only a warning, and only in Editation. Today day 10, end 9: an error
                // without SchopnyPraceOd, a warning with it in Editation, and nothing in New.
                if (datumPredpokladanehoUkonceniaNeschopnosti?.Date < DateTime.Today) {
                    var schopnyPraceOd = (DateTime?) context.InputPropertyValues[SchopnyPraceOdProperty];

                    if (schopnyPraceOd.HasValue) {
                        if ((StateEnum) context.InputPropertyValues[StateProperty] == StateEnum.Editation) {
                            context.AddWarningResult(TrvaniePraceneschopnostiDatumPredpokladanehoUkonceniaProperty, $"Chystáte sa ukončiť eDPN v minulosti: ste si tým istý?");
                        }
                    }
                    else {
                        context.AddErrorResult(TrvaniePraceneschopnostiDatumPredpokladanehoUkonceniaProperty, $"Dátum predpokladaného ukončenia nesmie byť v minulosti.");
                    }
                }
                else if (datumPredpokladanehoUkonceniaNeschopnosti?.Date == DateTime.Today) {
                    var schopnyPraceOd = (DateTime?) context.InputPropertyValues[SchopnyPraceOdProperty];

                    if (!schopnyPraceOd.HasValue) {
                        context.AddWarningResult(TrvaniePraceneschopnostiDatumPredpokladanehoUkonceniaProperty,
                            "Editujete eDPN s dnešným dátumom predpokladaného ukončenia / kontroly. Naozaj nechcete nastaviť dátum schopný práce od alebo posunúť dátum predpokladaného ukončenia / kontroly?");
                    }
                }
            }
        }

        // Info - iba upozornuje na mimoriadne datumy. Toto by malo isit vzdy, lebo chceme vediet upozornit na zmenu datumu ale doporucujme skor zmenit trvanie ako datum.
        public class DatumPlatnostiDiagnozy : BusinessRule {
            private StateEnum[] States { get; set; }

            public DatumPlatnostiDiagnozy(IPropertyInfo primaryProperty,
                IPropertyInfo neschopnyPraceOd,
                IPropertyInfo datumPredpokladanehoUkoncenia,
                IPropertyInfo state,
                StateEnum[] states) : base(primaryProperty) {
                InputProperties = new List<IPropertyInfo> {primaryProperty, neschopnyPraceOd, datumPredpokladanehoUkoncenia, state};
                States = states;
                RuleUri.AddQueryParameter("states", states.ToString());
            }

            protected override void Execute(IRuleContext context) {
                Debug.WriteLine($"DatumPlatnostiDiagnozy_{PrimaryProperty.Name}");

                if (!States.Contains((StateEnum) context.InputPropertyValues[StateProperty])) return;

                var platnosKoda = (DateTime?) context.InputPropertyValues[DiagnozaPlatnostOdProperty];
                var datumPN = (DateTime) context.InputPropertyValues[NeschopnyPraceOdProperty];
                var datumPredpokladanehoUkoncenia = (DateTime?) context.InputPropertyValues[TrvaniePraceneschopnostiDatumPredpokladanehoUkonceniaProperty];

                if (platnosKoda != null) {
                    if (platnosKoda.Value.Date < datumPN.Date || platnosKoda.Value.Date > datumPredpokladanehoUkoncenia?.Date) {
                        context.AddWarningResult(DiagnozaPlatnostOdProperty, "Vystavujete eDPN s platnosťou diagnózy mimo intervalu predpokladanej práceneschopnosti.");
                    }
                }
            }
        }

        /// <summary>
        /// The same interval check as DatumPlatnostiDiagnozy for the reason's validity date. The
        /// warning is added without a property, so it lands on the primary property.
        /// </summary>
        public class DatumDovodPracovnejNeschopnosti : BusinessRule {
            private StateEnum[] States { get; set; }

            public DatumDovodPracovnejNeschopnosti(IPropertyInfo primaryProperty,
                IPropertyInfo neschopnyPraceOd,
                IPropertyInfo datumPredpokladanehoUkoncenia,
                IPropertyInfo state,
                StateEnum[] states) : base(primaryProperty) {
                InputProperties = new List<IPropertyInfo> {primaryProperty, neschopnyPraceOd, datumPredpokladanehoUkoncenia, state};
                States = states;
                RuleUri.AddQueryParameter("states", states.ToString());
            }

            protected override void Execute(IRuleContext context) {
                Debug.WriteLine($"DatumDovodPracovnejNeschopnosti_{PrimaryProperty.Name}");

                if (!States.Contains((StateEnum) context.InputPropertyValues[StateProperty])) return;

                var dateValue = (DateTime?) context.InputPropertyValues[DovodPracovnejNeschopnostiPlatnostOdProperty];
                var datumPN = (DateTime) context.InputPropertyValues[NeschopnyPraceOdProperty];
                var datumPredpokladanehoUkoncenia = (DateTime?) context.InputPropertyValues[TrvaniePraceneschopnostiDatumPredpokladanehoUkonceniaProperty];

                if (dateValue != null) {
                    if (dateValue.Value.Date < datumPN.Date || dateValue.Value.Date > datumPredpokladanehoUkoncenia?.Date) {
                        context.AddWarningResult("Vystavujete eDPN s platnosťou dôvodu mimo intervalu predpokladanej práceneschopnosti.");
                    }
                }
            }
        }

        /// <summary>
        /// In the listed states, copies the start date into the diagnosis, reason and residence
        /// validity dates on every run. Anything typed there earlier is overwritten: start on day
        /// 12 sets all three to day 12.
        /// </summary>
        public class DatumNeschopnyPraceOdChange : BusinessRule {
            private StateEnum[] States { get; set; }

            public DatumNeschopnyPraceOdChange(IPropertyInfo primaryProperty,
                IPropertyInfo affectedProperty1,
                IPropertyInfo affectedProperty2,
                IPropertyInfo affectedProperty3,
                IPropertyInfo affectedProperty4,
                IPropertyInfo state,
                StateEnum[] states) : base(primaryProperty) {
                InputProperties = new List<IPropertyInfo> {primaryProperty, affectedProperty1, affectedProperty2, affectedProperty3, affectedProperty4, state};
                AffectedProperties.Add(affectedProperty1);
                AffectedProperties.Add(affectedProperty2);
                AffectedProperties.Add(affectedProperty3);
                AffectedProperties.Add(affectedProperty4);
                States = states;
                RuleUri.AddQueryParameter("states", states.ToString());
            }

            protected override void Execute(IRuleContext context) {
                Debug.WriteLine($"DatumNeschopnyPraceOdChange_{PrimaryProperty.Name}");

                var datum = (DateTime?) context.InputPropertyValues[NeschopnyPraceOdProperty];

                var dto = (SickNoteEdit) context.Target;

                if (States.Contains((StateEnum) context.InputPropertyValues[StateProperty])) {
                    // date value changed
                    context.AddOutValue(DiagnozaPlatnostOdProperty, datum);
                    context.AddOutValue(DovodPracovnejNeschopnostiPlatnostOdProperty, datum);
                    context.AddOutValue(PobytVCasePraceneschopnostiDatumPlatnostiOdProperty, datum);
                }
            }
        }

        /// <summary>
        /// Warns when every loaded social insurance has an exception. Two insurances with two
        /// exceptions give the warning; zero and zero, or two insurances with one exception, do
        /// not. The warning does not block saving.
        /// </summary>
        public class SocialInsuranceExceptionsCount : BusinessRule {
            public SocialInsuranceExceptionsCount(IPropertyInfo socialInsuranceExceptionsProperty,
                IPropertyInfo dovodPracovnejNeschopnostiDovodProperty) : base(socialInsuranceExceptionsProperty) {
                InputProperties = new List<IPropertyInfo> {socialInsuranceExceptionsProperty, dovodPracovnejNeschopnostiDovodProperty};
                AffectedProperties.Add(socialInsuranceExceptionsProperty);
            }

            protected override void Execute(IRuleContext context) {
                Debug.WriteLine($"SocialInsuranceExceptionsCount_{PrimaryProperty.Name}");

                var self = (SickNoteEdit) context.Target;

                var selfSocialInsuranceExceptions = (SickNoteSocialInsuranceExceptions) context.InputPropertyValues[SocialInsuranceExceptionsProperty];
                var diagnoza = (Jcse) context.InputPropertyValues[DovodPracovnejNeschopnostiDovodProperty];

                if (selfSocialInsuranceExceptions.Count > 0 && selfSocialInsuranceExceptions.Count == self.SocialInsurances.Count) {
                    context.AddWarningResult(SocialInsuranceExceptionsProperty, "Naozaj chcete vystaviť eDPN bez platnosti na poistný vzťah?");
                }
            }
        }

        /// <summary>
        /// Maps the reason code onto five Wa flags that exclude one another: the matching flag
        /// becomes true and the rest false. NeznamaHodnota clears all five. A null reason or any
        /// other code leaves the flags as they are.
        /// </summary>
        public class DovodChange : BusinessRule {
            public DovodChange(IPropertyInfo primaryProperty,
                IPropertyInfo affectedProperty1,
                IPropertyInfo affectedProperty2,
                IPropertyInfo affectedProperty3,
                IPropertyInfo affectedProperty4,
                IPropertyInfo affectedProperty5) : base(primaryProperty) {
                InputProperties = new List<IPropertyInfo> {primaryProperty, affectedProperty1, affectedProperty2, affectedProperty3, affectedProperty4, affectedProperty5};
                AffectedProperties.Add(affectedProperty1);
                AffectedProperties.Add(affectedProperty2);
                AffectedProperties.Add(affectedProperty3);
                AffectedProperties.Add(affectedProperty4);
                AffectedProperties.Add(affectedProperty5);
            }

            protected override void Execute(IRuleContext context) {
                Debug.WriteLine($"DovodChange_{PrimaryProperty.Name}");

                var zaokruhlenieDovodu = (Jcse) context.InputPropertyValues[DovodPracovnejNeschopnostiDovodProperty];

                if (zaokruhlenieDovodu == null)
                    return;

                // Kody prevzate zo slovnika
                switch (zaokruhlenieDovodu.Value) {
                    // chorobe
                    case DovodPravocnejNeschopnosti.Choroba:
                        context.AddOutValue(WaChorobaProperty, true);
                        context.AddOutValue(WaChorobaZPovolaniaProperty, false);
                        context.AddOutValue(WaKarantenneOpatrenieProperty, false);
                        context.AddOutValue(WaUrazProperty, false);
                        context.AddOutValue(WaPracovnyUrazProperty, false);

                        break;

                    //chorobe z povolania
                    case DovodPravocnejNeschopnosti.ChorobaZPovolania:
                        context.AddOutValue(WaChorobaProperty, false);
                        context.AddOutValue(WaChorobaZPovolaniaProperty, true);
                        context.AddOutValue(WaKarantenneOpatrenieProperty, false);
                        context.AddOutValue(WaUrazProperty, false);
                        context.AddOutValue(WaPracovnyUrazProperty, false);

                        break;

                    //karanténne opatrenie
                    case DovodPravocnejNeschopnosti.KarantenneOpatrenie:
                        context.AddOutValue(WaChorobaProperty, false);
                        context.AddOutValue(WaChorobaZPovolaniaProperty, false);
                        context.AddOutValue(WaKarantenneOpatrenieProperty, true);
                        context.AddOutValue(WaUrazProperty, false);
                        context.AddOutValue(WaPracovnyUrazProperty, false);

                        break;

                    //úraz mimo pracoviska
                    case DovodPravocnejNeschopnosti.Uraz:
                        context.AddOutValue(WaChorobaProperty, false);
                        context.AddOutValue(WaChorobaZPovolaniaProperty, false);
                        context.AddOutValue(WaKarantenneOpatrenieProperty, false);
                        context.AddOutValue(WaUrazProperty, true);
                        context.AddOutValue(WaPracovnyUrazProperty, false);

                        break;

                    //pracovný úraz/choroba z povolania
                    case DovodPravocnejNeschopnosti.PracovnyUraz:
                        context.AddOutValue(WaChorobaProperty, false);
                        context.AddOutValue(WaChorobaZPovolaniaProperty, false);
                        context.AddOutValue(WaKarantenneOpatrenieProperty, false);
                        context.AddOutValue(WaUrazProperty, false);
                        context.AddOutValue(WaPracovnyUrazProperty, true);

                        break;

                    //iná príčina
                    case DovodPravocnejNeschopnosti.NeznamaHodnota:
                        context.AddOutValue(WaChorobaProperty, false);
                        context.AddOutValue(WaChorobaZPovolaniaProperty, false);
                        context.AddOutValue(WaKarantenneOpatrenieProperty, false);
                        context.AddOutValue(WaPracovnyUrazProperty, false);
                        context.AddOutValue(WaUrazProperty, false);

                        break;
                }
            }
        }

        /// <summary>
        /// Requires the alcohol answer when the reason is Uraz or PracovnyUraz. The error is
        /// attached to the alcohol property, which is also the rule's primary, and any other reason
        /// adds no result.
        /// </summary>
        public class RequiredDovodPracovnejNeschopnostiPozitieAlkoholu : BusinessRule {
            public RequiredDovodPracovnejNeschopnostiPozitieAlkoholu(IPropertyInfo primaryProperty,
                IPropertyInfo inputProperty) : base(primaryProperty) {
                InputProperties = new List<IPropertyInfo> {primaryProperty, inputProperty};
                AffectedProperties.Add(DovodPracovnejNeschopnostiPozitieAlkoholuProperty);
            }

            protected override void Execute(IRuleContext context) {
                Debug.WriteLine($"RequiredDovodPracovnejNeschopnostiPozitieAlkoholu_{PrimaryProperty.Name}");

                // Kody prevzate zo slovnika
                var dovodPracovnejNeschopnosti = (Jcse) context.InputPropertyValues[DovodPracovnejNeschopnostiDovodProperty];

                if (dovodPracovnejNeschopnosti?.Value == DovodPravocnejNeschopnosti.Uraz ||
                    dovodPracovnejNeschopnosti?.Value == DovodPravocnejNeschopnosti.PracovnyUraz) // úraz mimo pracoviska, pracovný úraz/choroba z povolania
                {
                    var dovodUrazuIchorobyPripcinouVSuvislostiSoZlymUplatnenimPmo = context.InputPropertyValues[DovodPracovnejNeschopnostiPozitieAlkoholuProperty];

                    if (dovodUrazuIchorobyPripcinouVSuvislostiSoZlymUplatnenimPmo == null) {
                        context.AddErrorResult(DovodPracovnejNeschopnostiPozitieAlkoholuProperty, "Povinný údaj.");
                    }
                }
            }
        }

        /// <summary>
        /// On a real change only, copies LiecbaVCudzine into WaParagraphs1011, with null read as
        /// false. A fetched WaParagraphs1011 therefore survives the rule check at load.
        /// </summary>
        public class LiecbaVCudzineRule : BusinessRule {
            public LiecbaVCudzineRule(IPropertyInfo liecbaVCudzineProperty, IPropertyInfo waParagraphs1011Property) : base(liecbaVCudzineProperty) {
                InputProperties.Add(liecbaVCudzineProperty);
                AffectedProperties.Add(waParagraphs1011Property);
            }

            // Snaha o default hodnotu v computed prope
            protected override void Execute(IRuleContext context) {
                if (context.IsPropertyChangedContext) {
                    context.AddOutValue(WaParagraphs1011Property, ((bool?) context.InputPropertyValues[LiecbaVCudzineProperty]).GetValueOrDefault());
                }
            }
        }

        /// <summary>
        /// In the listed states, adds an information message to DiagnozaPlatnostOd while
        /// WaParagraphs9IsContinued is true. No result is added when it is false.
        /// </summary>
        public class DiagnozaPlatnostOdReadonlyInfoRule : BusinessRule {
            private StateEnum[] States { get; set; }

            public DiagnozaPlatnostOdReadonlyInfoRule(
                IPropertyInfo waParagraphs9IsContinuedProperty,
                IPropertyInfo diagnozaPlatnostOdProperty,
                IPropertyInfo stateProperty,
                StateEnum[] states)
                : base(WaParagraphs9IsContinuedProperty) {
                States = states;
                RuleUri.AddQueryParameter("states", states.ToString());

                InputProperties.Add(stateProperty);
                InputProperties.Add(waParagraphs9IsContinuedProperty);

                AffectedProperties.Add(diagnozaPlatnostOdProperty);
            }

            protected override void Execute(IRuleContext context) {
                if (States.Contains((StateEnum) context.InputPropertyValues[StateProperty])) {
                    if ((bool) context.InputPropertyValues[WaParagraphs9IsContinuedProperty])
                        context.AddInformationResult(DiagnozaPlatnostOdProperty, DiagnozaPlatnostOdReadonlyInfo);
                }
            }
        }

        /// <summary>
        /// Computes State. Sending or Queued gives Readonly. Error or Expired with record Canceled
        /// gives Closed when SchopnyPraceOd is set and ExtIdValue differs from
        /// UpdatedRecordExtIdValue, else Editation; otherwise, no original id and not from
        /// ItemSource.EHealth gives New, else Editation. Unknown gives New with no original id and
        /// record not Valid, else Editation. Ok gives Canceled, then Closed if SchopnyPraceOd is
        /// set, else Editation.
        /// </summary>
        public class StatePropertyRule : BusinessRule {
            public StatePropertyRule(
                IPropertyInfo primaryProperty,
                IPropertyInfo inputProperty1,
                IPropertyInfo inputProperty2,
                IPropertyInfo inputProperty3,
                IPropertyInfo inputProperty4,
                IPropertyInfo inputProperty5,
                IPropertyInfo inputProperty6,
                IPropertyInfo stateProperty,
                IPropertyInfo isEhNewProperty,
                IPropertyInfo isEditationProperty,
                IPropertyInfo isParentEhNewProperty,
                IPropertyInfo canCreateContinuedProperty,
                IPropertyInfo canCancelInEHealthProperty,
                IPropertyInfo canSendToEHealthProperty,
                IPropertyInfo canShowHistoryProperty
            ) : base(primaryProperty)
            {
                // Only the first seven arguments are read. The Is* and Can* flags and State are
                // listed as affected so their notifications are raised after State is loaded.
                InputProperties = new List<IPropertyInfo> {primaryProperty, inputProperty1, inputProperty2, inputProperty3, inputProperty4, inputProperty5, inputProperty6};

                AffectedProperties.Add(isEhNewProperty);
                AffectedProperties.Add(isEditationProperty);
                AffectedProperties.Add(isParentEhNewProperty);
                AffectedProperties.Add(stateProperty);
                AffectedProperties.Add(canCreateContinuedProperty);
                AffectedProperties.Add(canCancelInEHealthProperty);
                AffectedProperties.Add(canSendToEHealthProperty);
                AffectedProperties.Add(canShowHistoryProperty);
            }

            protected override void Execute(IRuleContext context) {
                Debug.WriteLine($"StatePropertyRule_{PrimaryProperty.Name}");

                var self = (SickNoteEdit) context.Target;
                var recordState = (Dal.EHealthRecordState?) context.InputPropertyValues[EHealthRecordStateProperty];
                var sendState = (EHealthSendState) context.InputPropertyValues[EHealthSendStateProperty];
                var outId = (string) context.InputPropertyValues[OriginalRecordExtIdValueProperty];
                var updatedId = (string) context.InputPropertyValues[UpdatedRecordExtIdValueProperty];
                var currentId = (string) context.InputPropertyValues[ExtIdValueProperty];
                var schopnyPraceOd = (DateTime?) context.InputPropertyValues[SchopnyPraceOdProperty];

                var itemSource = (ItemSource) context.InputPropertyValues[ItemSourceProperty];

                switch (sendState) {
                    case EHealthSendState.Sending:
                    case EHealthSendState.Queued:
                        // LoadProperty changes State without marking dirty and without starting
                        // further rules.
                        self.LoadProperty(StateProperty, StateEnum.Readonly);
                        break;
                    case EHealthSendState.Error:
                    case EHealthSendState.Expired:
                        if (recordState == Dal.EHealthRecordState.Canceled) {
                            if (schopnyPraceOd != null && currentId != updatedId) {
                                self.LoadProperty(StateProperty, StateEnum.Closed);
                            }
                            else {
                                self.LoadProperty(StateProperty, StateEnum.Editation);
                            }
                        }
                        else if (string.IsNullOrEmpty(outId) && itemSource != ItemSource.EHealth) {
                            // undefined state - napr v tabuke a v dialogu
                            self.LoadProperty(StateProperty, StateEnum.New);
                        }
                        else {
                            self.LoadProperty(StateProperty, StateEnum.Editation);
                        }

                        break;
                    case EHealthSendState.Unknown:
                        if (string.IsNullOrEmpty(outId) && recordState != Dal.EHealthRecordState.Valid) {
                            self.LoadProperty(StateProperty, StateEnum.New);
                        }
                        else {
                            self.LoadProperty(StateProperty, StateEnum.Editation);
                        }

                        break;
                    case EHealthSendState.Ok:
                        if (recordState == Dal.EHealthRecordState.Canceled) {
                            self.LoadProperty(StateProperty, StateEnum.Canceled);
                        }
                        else if (schopnyPraceOd.HasValue) {
                            self.LoadProperty(StateProperty, StateEnum.Closed);
                        }
                        else {
                            self.LoadProperty(StateProperty, StateEnum.Editation);
                        }

                        break;
                    // Any send state not handled above throws, so a new EHealthSendState value
                    // needs its own case here.
                    default:
                        throw new ArgumentOutOfRangeException(nameof(EHealthSendStateProperty));
                }
            }
        }

        /// <summary>
        /// Returns the record to draft when one of its fields is edited. A change to an Ok record,
        /// or to a failed record that is not Valid, sets Unknown. A failed send on a Valid record
        /// keeps Error or Expired, which SetExtIdsForSend and UpdateForEhCancel rely on. Full rule
        /// checks at load carry no PropertyChanged flag, so loading never resets the state.
        /// </summary>
        public class SetNewEHealthSendStateStateRule : BusinessRule {
            public SetNewEHealthSendStateStateRule(IPropertyInfo primaryProperty,
                IPropertyInfo sendStateProperty,
                IPropertyInfo recordStateProperty
            ) : base(primaryProperty) {
                InputProperties = new List<IPropertyInfo> {primaryProperty, sendStateProperty, recordStateProperty};

                AffectedProperties.Add(sendStateProperty);
            }

            protected override void Execute(IRuleContext context) {
                Debug.WriteLine($"SetNewEHealthSendStateStateRule_{PrimaryProperty.Name}");

                // Skipped when it runs only because another rule touched this property, so out
                // values written by rules do not reset the send state.
                if (context.ExecuteContext.HasFlag(RuleContextModes.AsAffectedPoperty)) return;

                var sendState = (EHealthSendState) context.InputPropertyValues[EHealthSendStateProperty];
                var recordState = (Dal.EHealthRecordState?) context.InputPropertyValues[EHealthRecordStateProperty];

                var isFailedState = sendState == EHealthSendState.Error ||
                                    sendState == EHealthSendState.Expired;

                var setDraftState = context.ExecuteContext.HasFlag(RuleContextModes.PropertyChanged) &&
                                    (!isFailedState || recordState != Dal.EHealthRecordState.Valid);
                
                if (setDraftState) {
                    context.AddOutValue(EHealthSendStateProperty, EHealthSendState.Unknown);
                }
            }
        }

        /// <summary>
        /// The three Required*SickNote wrappers run the base requirement check only when State is
        /// one of the listed values, so a field can be required while New and optional afterwards.
        /// </summary>
        public class RequiredStringSickNote : RequiredString {
            private StateEnum[] States { get; set; }

            public RequiredStringSickNote(IPropertyInfo primaryProperty, IPropertyInfo stateProperty, StateEnum[] states, bool allowWhiteSpace = false)
                : base(primaryProperty, allowWhiteSpace) {
                States = states;
                RuleUri.AddQueryParameter("states", states.ToString());
                InputProperties.Add(stateProperty);
            }

            protected override void Execute(IRuleContext context) {
                Debug.WriteLine($"RequiredStringSickNote_{PrimaryProperty.Name}");

                if (States.Contains((StateEnum) context.InputPropertyValues[StateProperty])) {
                    base.Execute(context);
                }
            }
        }

        public class RequiredDateTimeSickNote : RequiredDateTime {
            private StateEnum[] States { get; set; }

            public RequiredDateTimeSickNote(IPropertyInfo primaryProperty, IPropertyInfo stateProperty, StateEnum[] states) : base(primaryProperty) {
                States = states;
                RuleUri.AddQueryParameter("states", states.ToString());
                InputProperties.Add(stateProperty);
            }

            protected override void Execute(IRuleContext context) {
                Debug.WriteLine($"RequiredDateTimeSickNote_{PrimaryProperty.Name}");

                if (States.Contains((StateEnum) context.InputPropertyValues[StateProperty])) {
                    base.Execute(context);
                }
            }
        }

        public class RequiredObjectSickNote : RequiredObject {
            private StateEnum[] States { get; set; }

            public RequiredObjectSickNote(IPropertyInfo primaryProperty, IPropertyInfo stateProperty, StateEnum[] states) : base(primaryProperty) {
                States = states;
                RuleUri.AddQueryParameter("states", states.ToString());
                InputProperties.Add(stateProperty);
            }

            protected override void Execute(IRuleContext context) {
                Debug.WriteLine($"RequiredObjectSickNote_{PrimaryProperty.Name}");


                if (States.Contains((StateEnum) context.InputPropertyValues[StateProperty])) {
                    base.Execute(context);
                }
            }
        }

        #endregion

        #region Authorization Rules

        /// <summary>
        /// No object-level authorization rules are defined.
        /// </summary>
        public static void AddObjectAuthorizationRules() {
        }

        #endregion

        #region Factory Methods

        /// <summary>
        /// Every factory goes through DataPortal, which picks the [Create], [Fetch] or [Delete]
        /// method whose parameters match the arguments.
        /// </summary>
        public static async Task<SickNoteEdit> CreateNewAsync() {
            return await DataPortal.CreateAsync<SickNoteEdit>();
        }

        /// <summary>
        /// Saving invalid objects is allowed by default; SaveAsync reads this flag.
        /// </summary>
        public SickNoteEdit() {
            ShallSaveInvalid = true;
        }

        public static async Task<SickNoteEdit> CreateNewForExamAsync(int examId, IEHealthCodingSchemeDataProvider codingSchemeDataProvider) {
            return await DataPortal.CreateAsync<SickNoteEdit>(examId, codingSchemeDataProvider);
        }

        public static async Task<SickNoteEdit> CreateNewAsync(SickNoteDisplay display, IEHealthCodingSchemeDataProvider codingSchemeDataProvider) {
            return await DataPortal.CreateAsync<SickNoteEdit>(display, codingSchemeDataProvider);
        }

        public static async Task<SickNoteEdit> CreateNewAsync(SickNoteDto dto, IEHealthCodingSchemeDataProvider codingSchemeDataProvider) {
            return await DataPortal.CreateAsync<SickNoteEdit>(dto, codingSchemeDataProvider);
        }

        /// <summary>
        /// Loads by database id through FetchAsync(int, ...). Objects fetched by Id 0 are marked
        /// new.
        /// </summary>
        public static async Task<SickNoteEdit> GetExistingAsync(int id, IEHealthCodingSchemeDataProvider codingSchemeDataProvider) {
            return await DataPortal.FetchAsync<SickNoteEdit>(id, codingSchemeDataProvider);
        }

        public static async Task<SickNoteEdit> GetExistingAsync(SickNoteDisplay displayItem, IEHealthCodingSchemeDataProvider codingSchemeDataProvider) {
            return await DataPortal.FetchAsync<SickNoteEdit>(displayItem, codingSchemeDataProvider);
        }

        public static async Task DeleteAsync(int id) {
            await DataPortal.DeleteAsync<SickNoteEdit>(id);
        }

        /// <summary>
        /// Plain new object: the issue date is now, the child lists are empty, and the rule check
        /// sets State New because the send state is at its default and no ids are present.
        /// </summary>
        [Create]
        [RunLocal]
        private async Task CreateAsync() {
            // Set outside BypassPropertyChecks, so the property's own rules run immediately as
            // well.
            DatumVystavenia = DateTime.Now;
            LoadProperty(AllowedLeavesProperty, DataPortal.CreateChild<SickNoteAllowedLeaves>());
            LoadProperty(SocialInsuranceExceptionsProperty, DataPortal.CreateChild<SickNoteSocialInsuranceExceptions>());

            await BusinessRules.CheckRulesAsync();
        }

        /// <summary>
        /// Creates from a display item. The children are built from the display's lists, and a
        /// non-zero Id marks the object old so its save becomes an update.
        /// </summary>
        [Create]
        [RunLocal]
        private async Task CreateAsync(SickNoteDisplay displayItem, IEHealthCodingSchemeDataProvider codingSchemeDataProvider, [Inject] ISickNoteDal dal) {
            await FillFromDisplay(displayItem, codingSchemeDataProvider);
            LoadProperty(AllowedLeavesProperty, DataPortal.CreateChild<SickNoteAllowedLeaves>(displayItem.AllowedLeaves));
            LoadProperty(SocialInsuranceExceptionsProperty, DataPortal.CreateChild<SickNoteSocialInsuranceExceptions>(displayItem.SocialInsuranceExceptions));

            if (Id != 0) MarkOld();

            await BusinessRules.CheckRulesAsync();
        }

        /// <summary>
        /// Creates from a DTO with ItemSource New and empty child lists, whatever the DTO carried.
        /// </summary>
        [Create]
        [RunLocal]
        private async Task CreateAsync(SickNoteDto dto, IEHealthCodingSchemeDataProvider codingSchemeDataProvider) {
            await FillFromDtoAsync(dto, codingSchemeDataProvider, ItemSource.New);

            var allowedLeaves = await DataPortal.CreateChildAsync<SickNoteAllowedLeaves>();
            LoadProperty(AllowedLeavesProperty, allowedLeaves);

            var socialInsuranceExceptions = await DataPortal.CreateChildAsync<SickNoteSocialInsuranceExceptions>();
            LoadProperty(SocialInsuranceExceptionsProperty, socialInsuranceExceptions);

            if (Id != 0) MarkOld();

            await BusinessRules.CheckRulesAsync();
        }

        /// <summary>
        /// Like the display create, but the children are fetched, and Id 0 marks the object new so
        /// its save becomes an insert.
        /// </summary>
        [Fetch]
        private async Task FetchAsync(SickNoteDisplay displayItem, IEHealthCodingSchemeDataProvider codingSchemeDataProvider, [Inject] ISickNoteDal dal) {
            await FillFromDisplay(displayItem, codingSchemeDataProvider);
            LoadProperty(AllowedLeavesProperty, DataPortal.FetchChild<SickNoteAllowedLeaves>(displayItem.AllowedLeaves));
            LoadProperty(SocialInsuranceExceptionsProperty, DataPortal.FetchChild<SickNoteSocialInsuranceExceptions>(displayItem.SocialInsuranceExceptions));

            if (Id == 0) MarkNew();

            await BusinessRules.CheckRulesAsync();
        }

        /// <summary>
        /// Copies every field from the display item inside BypassPropertyChecks, so no rules run
        /// and no notifications are raised until the caller's CheckRulesAsync. Unlike
        /// FillFromDtoAsync, null validity dates are kept as they are.
        /// </summary>
        private async Task FillFromDisplay(SickNoteDisplay display, IEHealthCodingSchemeDataProvider codingSchemeDataProvider) {
            using (BypassPropertyChecks) {
                ItemSource = display.ItemSource;

                PatientJruzIdValue = display.PatientJruzIdValue;

                DoctorId = display.DoctorId;
                DatumVystavenia = display.DatumVystavenia;
                DatumZmeny = display.DatumZmeny;
                DiagnozaKod = display.DiagnozaKod;
                DiagnozaPlatnostOd = display.DiagnozaPlatnostOd;
                DovodPracovnejNeschopnostiDovod = display.DovodPracovnejNeschopnostiDovod;
                DovodPracovnejNeschopnostiPlatnostOd = display.DovodPracovnejNeschopnostiPlatnostOd;
                DovodPracovnejNeschopnostiPozitieAlkoholu = display.DovodPracovnejNeschopnostiPozitieAlkoholu;
                EHealthSendState = display.EHealthSendState;
                ExamId = display.ExamId;
                ExtIdValue = display.ExtIdValue;
                Id = display.Id;
                OriginalRecordExtIdValue = display.OriginalRecordExtIdValue;
                UpdatedRecordExtIdValue = display.UpdatedRecordExtIdValue;
                TimeStamp = display.TimeStamp;
                LiecbaVCudzine = display.LiecbaVCudzine;
                NeschopnyPraceOd = display.NeschopnyPraceOd;
                PobytVCasePraceneschopnostiAdresaKrajina = display.PobytVCasePraceneschopnostiAdresaKrajina;
                PobytVCasePraceneschopnostiAdresaMesto = display.PobytVCasePraceneschopnostiAdresaMesto;
                PobytVCasePraceneschopnostiAdresaOrientacneCislo = display.PobytVCasePraceneschopnostiAdresaOrientacneCislo;
                PobytVCasePraceneschopnostiAdresaPopisneCislo = display.PobytVCasePraceneschopnostiAdresaPopisneCislo;
                PobytVCasePraceneschopnostiAdresaPsc = display.PobytVCasePraceneschopnostiAdresaPsc;
                PobytVCasePraceneschopnostiAdresaUlica = display.PobytVCasePraceneschopnostiAdresaUlica;
                PobytVCasePraceneschopnostiCisloBytu = display.PobytVCasePraceneschopnostiCisloBytu;
                PobytVCasePraceneschopnostiDatumPlatnostiOd = display.PobytVCasePraceneschopnostiDatumPlatnostiOd;
                PobytVCasePraceneschopnostiPoschodie = display.PobytVCasePraceneschopnostiPoschodie;
                PobytVCasePraceneschopnostiPoznamka = display.PobytVCasePraceneschopnostiPoznamka;
                Poznamka = display.Poznamka;
                EHealthRecordState = display.EHealthRecordState;
                SchopnyPraceOd = display.SchopnyPraceOd;
                TelefonneCislo = display.TelefonneCislo;
                TrvaniePraceneschopnostiDatumPredpokladanehoUkoncenia = display.TrvaniePraceneschopnostiDatumPredpokladanehoUkoncenia;
                TrvaniePraceneschopnostiPoznamka = display.TrvaniePraceneschopnostiPoznamka;
                WaChoroba = display.WaChoroba;
                WaChorobaZPovolania = display.WaChorobaZPovolania;
                WaDoctorName = display.WaDoctorName;
                WaEmployer = display.WaEmployer;
                WaFinalDiagnose = display.WaFinalDiagnose;
                WaKarantenneOpatrenie = display.WaKarantenneOpatrenie;
                // WaMainDiagnose is looked up from the diagnosis code. A null code passes
                // default(JruzCodingSchemeEntry), and a null result leaves WaMainDiagnose null.
                var entry = await codingSchemeDataProvider
                    .GetConversionRowAsync(display.DiagnozaKod == null ? default(JruzCodingSchemeEntry) : display.DiagnozaKod.ToEhApi());
                WaMainDiagnose = entry?.IsPzsSkratka;
                WaParagraphs3 = display.WaParagraphs3;
                WaParagraphs4 = display.WaParagraphs4;
                WaParagraphs9IsContinued = display.WaParagraphs9IsContinued;
                WaParagraphs1011 = display.WaParagraphs1011;
                WaParagraphs14 = display.WaParagraphs14;
                WaParagraphs15 = display.WaParagraphs15;
                WaPatientBirthNumber = display.WaPatientBirthNumber;
                WaPatientFirstName = display.WaPatientFirstName;
                WaPatientInsurerCode = display.WaPatientInsurerCode;
                WaPatientLastName = display.WaPatientLastName;
                WaPoistnyVztah = display.WaPoistnyVztah;
                WaPracovnyUraz = display.WaPracovnyUraz;
                WaSickNoteNumber = display.WaSickNoteNumber;
                WaSpatneUznanie = display.WaSpatneUznanie;
                WaUraz = display.WaUraz;
                WaZavinenieInouOsobou = display.WaZavinenieInouOsobou;
            }
        }

        /// <summary>
        /// Creates a note for an exam from the DTO the DAL prepares. When the DAL returns null, the
        /// object stays at its defaults, without child lists and without a rule check.
        /// </summary>
        [Create]
        private async Task CreateAsync(int examId, IEHealthCodingSchemeDataProvider codingSchemeDataProvider,
            [Inject] ISickNoteDal dal) {
            var dto = await dal.CreateNewForExamAsync(examId);
            if (dto == null) return;

            // Runs before FillFromDtoAsync so the default diagnosis and reason are part of the DTO
            // that gets copied.
            await FillDefaultCodingSchemeItemsAsync(dto, codingSchemeDataProvider);
            await FillFromDtoAsync(dto, codingSchemeDataProvider, ItemSource.New);

            using (BypassPropertyChecks) {
                // Inside BypassPropertyChecks, so the SocialInsuranceExceptions assignment does
                // not run its rule before the full rule check below.
                AllowedLeaves = await DataPortal.CreateChildAsync<SickNoteAllowedLeaves>();
                SocialInsuranceExceptions = await DataPortal.CreateChildAsync<SickNoteSocialInsuranceExceptions>();
            }

            if (Id != 0) MarkOld();
            await BusinessRules.CheckRulesAsync();
        }

        /// <summary>
        /// Fills missing coding-scheme values in the DTO. A missing diagnosis code is looked up in
        /// the first scheme by WaMainDiagnose text, only when that text is not blank. A missing
        /// reason becomes the Choroba entry of the second scheme.
        /// </summary>
        private async Task FillDefaultCodingSchemeItemsAsync(SickNoteDto dto, IEHealthCodingSchemeDataProvider codingSchemeDataProvider) {
            if (dto.DiagnozaKod == null && !String.IsNullOrWhiteSpace(dto.WaMainDiagnose)) {
                var ehJcse = await codingSchemeDataProvider
                    .GetJruzCodingSchemeEntryAsync(
                        "1.3.158.00165387.100.10.25",
                        dto.WaMainDiagnose);
                dto.DiagnozaKod = ehJcse.ToJcse();
            }

            if (dto.DovodPracovnejNeschopnostiDovod == null) {
                var ehJcseList = await codingSchemeDataProvider
                    .GetJruzCodingSchemeAsync("1.3.158.00165387.100.10.265");
                dto.DovodPracovnejNeschopnostiDovod = ehJcseList.FirstOrDefault(x => x.Value == DovodPravocnejNeschopnosti.Choroba).ToJcse(); // choroba
            }
        }

        /// <summary>
        /// Fetch by database id; a null DTO leaves the object at its defaults.
        /// </summary>
        [Fetch]
        private async Task FetchAsync(int id, IEHealthCodingSchemeDataProvider codingSchemeDataProvider, [Inject] ISickNoteDal dal) {
            var dto = await dal.FetchAsync(id);
            if (dto == null) return;

            await FetchFromDtoAsync(dto, codingSchemeDataProvider);
        }

        /// <summary>
        /// Fetch by ext id. It is reached only through a data portal call that passes a string.
        /// </summary>
        [Fetch]
        private async Task FetchByExtIdAsync(string extId, IEHealthCodingSchemeDataProvider codingSchemeDataProvider, [Inject] ISickNoteDal dal) {
            var dto = await dal.FetchByExtIdAsync(extId);
            if (dto == null) return;

            await FetchFromDtoAsync(dto, codingSchemeDataProvider);
        }

        /// <summary>
        /// Shared tail of both fetches: fields with ItemSource Database, children fetched by the
        /// DTO's Id, new status from Id, then one full rule check.
        /// </summary>
        private async Task FetchFromDtoAsync(SickNoteDto dto, IEHealthCodingSchemeDataProvider codingSchemeDataProvider) {
            await FillFromDtoAsync(dto, codingSchemeDataProvider, ItemSource.Database);

            using (BypassPropertyChecks) {
                AllowedLeaves = await DataPortal.FetchChildAsync<SickNoteAllowedLeaves>(dto.Id);
                SocialInsuranceExceptions = await DataPortal.FetchChildAsync<SickNoteSocialInsuranceExceptions>(dto.Id);
            }

            if (Id == 0) MarkNew();

            await BusinessRules.CheckRulesAsync();
        }

        /// <summary>
        /// Copies the DTO into properties without rules or notifications. The diagnosis, reason and
        /// residence validity dates fall back to NeschopnyPraceOd when they are null.
        /// </summary>
        private async Task FillFromDtoAsync(SickNoteDto dto, IEHealthCodingSchemeDataProvider codingSchemeDataProvider, ItemSource itemSource) {
            using (BypassPropertyChecks) {
                ItemSource = itemSource;
                DoctorId = dto.DoctorId;
                DatumVystavenia = dto.DatumVystavenia;
                DatumZmeny = dto.DatumZmeny;
                DiagnozaKod = dto.DiagnozaKod;
                DiagnozaPlatnostOd = dto.DiagnozaPlatnostOd ?? dto.NeschopnyPraceOd;
                DovodPracovnejNeschopnostiDovod = dto.DovodPracovnejNeschopnostiDovod;
                DovodPracovnejNeschopnostiPlatnostOd = dto.DovodPracovnejNeschopnostiPlatnostOd ?? dto.NeschopnyPraceOd;

                DovodPracovnejNeschopnostiPozitieAlkoholu = dto.DovodPracovnejNeschopnostiPozitieAlkoholu;
                EHealthRecordState = dto.EHealthRecordState;
                EHealthSendState = dto.EHealthSendState;
                ExamId = dto.ExamId;
                ExtIdValue = dto.ExtIdValue;
                Id = dto.Id;
                OriginalRecordExtIdValue = dto.OriginalRecordExtIdValue;
                UpdatedRecordExtIdValue = dto.UpdatedRecordExtIdValue;
                TimeStamp = dto.TimeStamp;
                LiecbaVCudzine = dto.LiecbaVCudzine;
                NeschopnyPraceOd = dto.NeschopnyPraceOd;
                PobytVCasePraceneschopnostiAdresaKrajina = dto.PobytVCasePraceneschopnostiAdresaKrajina;
                PobytVCasePraceneschopnostiAdresaMesto = dto.PobytVCasePraceneschopnostiAdresaMesto;
                PobytVCasePraceneschopnostiAdresaOrientacneCislo = dto.PobytVCasePraceneschopnostiAdresaOrientacneCislo;
                PobytVCasePraceneschopnostiAdresaPopisneCislo = dto.PobytVCasePraceneschopnostiAdresaPopisneCislo;
                PobytVCasePraceneschopnostiAdresaPsc = dto.PobytVCasePraceneschopnostiAdresaPsc;
                PobytVCasePraceneschopnostiAdresaUlica = dto.PobytVCasePraceneschopnostiAdresaUlica;
                PobytVCasePraceneschopnostiCisloBytu = dto.PobytVCasePraceneschopnostiCisloBytu;
                PobytVCasePraceneschopnostiDatumPlatnostiOd = dto.PobytVCasePraceneschopnostiDatumPlatnostiOd ?? dto.NeschopnyPraceOd;
                PobytVCasePraceneschopnostiPoschodie = dto.PobytVCasePraceneschopnostiPoschodie;
                PobytVCasePraceneschopnostiPoznamka = dto.PobytVCasePraceneschopnostiPoznamka;
                Poznamka = dto.Poznamka;
                SchopnyPraceOd = dto.SchopnyPraceOd;
                TelefonneCislo = dto.TelefonneCislo;
                TrvaniePraceneschopnostiDatumPredpokladanehoUkoncenia = dto.TrvaniePraceneschopnostiDatumPredpokladanehoUkoncenia;
                TrvaniePraceneschopnostiPoznamka = dto.TrvaniePraceneschopnostiPoznamka;
                WaChoroba = dto.WaChoroba;
                WaChorobaZPovolania = dto.WaChorobaZPovolania;
                WaDoctorName = dto.WaDoctorName;
                WaEmployer = dto.WaEmployer;
                WaFinalDiagnose = dto.WaFinalDiagnose;
                WaKarantenneOpatrenie = dto.WaKarantenneOpatrenie;
                var entry = await codingSchemeDataProvider
                    .GetConversionRowAsync(dto.DiagnozaKod == null ? default(JruzCodingSchemeEntry) : dto.DiagnozaKod.ToEhApi());
                WaMainDiagnose = entry?.IsPzsSkratka;
                // The paragraphs are stored as "n;" tokens and compared whole, so "14;" does not
                // also set WaParagraphs4.
                WaParagraphs3 = dto.WaParagraphs?.Split(';').Contains("3") ?? false;
                // A null WaParagraphs string makes every flag false. A stored "3;10;" sets
                // WaParagraphs3 and WaParagraphs1011 and leaves the other four false.
                WaParagraphs4 = dto.WaParagraphs?.Split(';').Contains("4") ?? false;
                WaParagraphs9IsContinued = dto.WaParagraphs?.Split(';').Contains("9") ?? false;
                WaParagraphs1011 = dto.WaParagraphs?.Split(';').Contains("10") ?? false;
                WaParagraphs14 = dto.WaParagraphs?.Split(';').Contains("14") ?? false;
                WaParagraphs15 = dto.WaParagraphs?.Split(';').Contains("15") ?? false;
                WaPatientBirthNumber = dto.WaPatientBirthNumber;
                WaPatientFirstName = dto.WaPatientFirstName;
                WaPatientInsurerCode = dto.WaPatientInsurerCode;
                WaPatientLastName = dto.WaPatientLastName;
                WaPoistnyVztah = dto.WaPoistnyVztah;
                WaPracovnyUraz = dto.WaPracovnyUraz;
                WaSickNoteNumber = dto.WaSickNoteNumber;
                WaSpatneUznanie = dto.WaSpatneUznanie;
                WaUraz = dto.WaUraz;
                WaZavinenieInouOsobou = dto.WaZavinenieInouOsobou;
            }
        }

        /// <summary>
        /// Merges a remote item into this object. Records being sent or queued are left alone. A
        /// different remote Id means a complete update of most fields and both child lists. The
        /// same Id only fills a missing phone. Residence and record state are always taken over.
        /// Afterwards the rules run again, affected properties are notified, and the object saves
        /// itself when the remote side closed or cancelled it.
        /// </summary>
        public async Task UpdateFromEhItemAsync(PotvrdenieDocasnejPraceneschopnosti ehItem, IEHealthCodingSchemeDataProvider codingSchemeDataProvider) {
            Logger?.Trace("procName BEGIN");
            Logger?.Debug($"{nameof(UpdateFromEhItemAsync)} {nameof(EHealthSendState)}={EHealthSendState}");
            Logger?.Debug($"{nameof(UpdateFromEhItemAsync)} {nameof(State)}={State}");
            if (EHealthSendState == EHealthSendState.Sending || EHealthSendState == EHealthSendState.Queued) {
                Logger?.Debug($"{nameof(UpdateFromEhItemAsync)} {nameof(EHealthSendState)}={EHealthSendState}: " +
                              $"Ak sa zaznam odosiela alebo je vo fronte, neaktualizujeme ho.");
                Logger?.Trace("UpdateFromEhItemAsync END");
                return;

            }
            // Kept so an open, unchanged Valid record can get its earlier send state back at the
            // end.
            var sendStateBackup = EHealthSendState;
            var shouldSave = false;

            using (BypassPropertyChecks) {
                var isCompleteUpdate = false;
                // A different remote Id means the remote item is a newer version of this record,
                // so its data replaces the local data.
                if (ExtIdValue != ehItem.Id.Value) {
                    isCompleteUpdate = true;
                    var ehDoctorName = await GetDoctorNameAsync(ehItem.Performer, codingSchemeDataProvider);
                    // A blank looked-up doctor name keeps the local one.
                    WaDoctorName = String.IsNullOrWhiteSpace(ehDoctorName) ? WaDoctorName : ehDoctorName;
                    DatumVystavenia = ehItem.DatumVystavenia;

                    if (ehItem.Diagnoza != null) {
                        // The remote diagnosis code is first converted to an IsPzs id, and that id
                        // is then looked up in the diagnosis scheme.
                        var ispzsId = await codingSchemeDataProvider.GetIsPzsIdAsync(ehItem.Diagnoza.Kod, true);
                        var ehJcse = await codingSchemeDataProvider
                            .GetJruzCodingSchemeEntryAsync(
                                "1.3.158.00165387.100.10.25", ispzsId);
                        DiagnozaKod = ehJcse.ToJcse();
                        DiagnozaPlatnostOd = ehItem.Diagnoza.PlatnostOd ?? ehItem.NeschopnyPraceOd;
                    }

                    if (ehItem.DovodPracovnejNeschopnosti != null) {
                        DovodPracovnejNeschopnostiDovod = ehItem.DovodPracovnejNeschopnosti.Dovod.ToJcse();
                        DovodPracovnejNeschopnostiPlatnostOd = ehItem.DovodPracovnejNeschopnosti.PlatnostOd ?? ehItem.NeschopnyPraceOd;
                        DovodPracovnejNeschopnostiPozitieAlkoholu = ehItem.DovodPracovnejNeschopnosti.PozitieAlkoholu;
                    }

                    ExtIdValue = ehItem.Id.Value;
                    OriginalRecordExtIdValue = ehItem.IdPovodnehoZaznamu?.Value ?? null;
                    UpdatedRecordExtIdValue = ehItem.IdAktualizovanehoZaznamu?.Value ?? null;
                    LiecbaVCudzine = ehItem.LiecbaVCudzine;
                    NeschopnyPraceOd = ehItem.NeschopnyPraceOd;
                    Poznamka = ehItem.Poznamka;
                    // Flags a save when an Ok, Valid open record receives a non-null
                    // SchopnyPraceOd it did not have locally.
                    if (SchopnyPraceOd != ehItem.SchopnyPraceOd &&
                        (EHealthRecordState == Dal.EHealthRecordState.Valid &&
                         EHealthSendState == Dal.EHealthSendState.Ok) &&
                        ehItem.SchopnyPraceOd != null) {
                        shouldSave = true;
                    }

                    SchopnyPraceOd = ehItem.SchopnyPraceOd;

                    if (ehItem.TrvaniePraceneschopnosti != null) {
                        TrvaniePraceneschopnostiDatumPredpokladanehoUkoncenia = ehItem.TrvaniePraceneschopnosti.DatumPredpokladanehoUkoncenia;
                        TrvaniePraceneschopnostiPoznamka = ehItem.TrvaniePraceneschopnosti.Poznamka;
                    }

                    TelefonneCislo = ehItem.Telefon?.TelefonneCislo;

                    if (ehItem.Vychadzky?.PovoleneVychadzky != null) {
                        foreach (var item in ehItem.Vychadzky.PovoleneVychadzky) {
                            // Fills a null DatumOd on the remote leave entries with the remote
                            // start date. This changes the incoming item itself.
                            item.DatumOd = item.DatumOd ?? ehItem.NeschopnyPraceOd;
                        }
                    }

                    // Both child lists are updated from the remote entries under this record's Id.
                    await AllowedLeaves.UpdateFromEhItemsAsync(Id, ehItem.Vychadzky?.PovoleneVychadzky);
                    await SocialInsuranceExceptions.UpdateFromEhItemsAsync(Id, ehItem.VynimkyZPoistenia);

                    DatumZmeny = ehItem.DatumZmeny;
                }
                else {
                    // For the same version only the phone is filled, and only when the local one
                    // is blank.
                    if (string.IsNullOrWhiteSpace(TelefonneCislo))
                        TelefonneCislo = ehItem.Telefon?.TelefonneCislo;
                }

                if (ehItem.PobytVCasePraceneschopnosti != null) {
                    if (ehItem.PobytVCasePraceneschopnosti.Adresa != null) {
                        PobytVCasePraceneschopnostiAdresaKrajina = ehItem.PobytVCasePraceneschopnosti.Adresa.Krajina;
                        PobytVCasePraceneschopnostiAdresaMesto = ehItem.PobytVCasePraceneschopnosti.Adresa.Mesto;
                        PobytVCasePraceneschopnostiAdresaOrientacneCislo = ehItem.PobytVCasePraceneschopnosti.Adresa.OrientacneCislo;
                        PobytVCasePraceneschopnostiAdresaPopisneCislo = ehItem.PobytVCasePraceneschopnosti.Adresa.PopisneCislo;
                        PobytVCasePraceneschopnostiAdresaPsc = ehItem.PobytVCasePraceneschopnosti.Adresa.Psc;
                        PobytVCasePraceneschopnostiAdresaUlica = ehItem.PobytVCasePraceneschopnosti.Adresa.Ulica;
                    }

                    PobytVCasePraceneschopnostiCisloBytu = ehItem.PobytVCasePraceneschopnosti.CisloBytu;
                    PobytVCasePraceneschopnostiDatumPlatnostiOd = ehItem.PobytVCasePraceneschopnosti.DatumPlatnostiOd ?? ehItem.NeschopnyPraceOd;
                    PobytVCasePraceneschopnostiPoschodie = ehItem.PobytVCasePraceneschopnosti.Poschodie;
                    PobytVCasePraceneschopnostiPoznamka = ehItem.PobytVCasePraceneschopnosti.Poznamka;
                }

                // Flags a save when the remote record is Canceled and the local one is not already
                // both Canceled and Ok.
                if ((EHealthRecordState != Dal.EHealthRecordState.Canceled ||
                     EHealthSendState != Dal.EHealthSendState.Ok) &&
                    ehItem.StavZaznamu.ToStavZaznamu() == Dal.EHealthRecordState.Canceled) {
                    shouldSave = true;
                }

                EHealthRecordState = ehItem.StavZaznamu.ToStavZaznamu();

                // Dolezite je IsCompleteUpdate
                // Ak je uzavreta, tak by mal byt SchopnyPraceOd a tak je Closed
                // Ak je in progress tak uplata len ExtIdValue a dalsie info, ale state je stale Editation a ak chce pacient tak tu moze zadat datum konca a prepisat timestepm
                // Neodporuca sa lebo by z toho bol Both!!! Preto sa to tak nedela.
                // Resp. in progress updatujeme aby videl zoznam
                if (EHealthRecordState == Dal.EHealthRecordState.Valid && ehItem.SchopnyPraceOd == null && !isCompleteUpdate)
                    EHealthSendState = sendStateBackup;
                else
                    EHealthSendState = Dal.EHealthSendState.Ok;
            }

            // The field writes were made under BypassPropertyChecks with no notifications, so one
            // general change notification refreshes bound views.
            OnUnknownPropertyChanged();

            Logger?.Debug($"{nameof(UpdateFromEhItemAsync)} Before CheckRules: {nameof(EHealthSendState)}={EHealthSendState}");
            Logger?.Debug($"{nameof(UpdateFromEhItemAsync)} Before CheckRules: {nameof(State)}={State}");
            // Rerunning all rules recomputes State from the merged values. Each returned affected
            // property name is then notified.
            var affectedProperties = await BusinessRules.CheckRulesAsync();
            foreach (var item in affectedProperties) {
                OnPropertyChanged(item);
            }
            Logger?.Debug($"{nameof(UpdateFromEhItemAsync)} After CheckRules: {nameof(EHealthSendState)}={EHealthSendState}");
            Logger?.Debug($"{nameof(UpdateFromEhItemAsync)} After CheckRules: {nameof(State)}={State}");
            Logger?.Trace("UpdateFromEhItemAsync END");

            if (shouldSave) {
                // SaveAsync throws while EditLevel is above zero; ApplyEdit commits one level.
                // MarkDirty makes sure the data portal update actually runs.
                ApplyEdit(); // Mozno netreba
                MarkDirty(); // Mozno netreba
                await SaveAsync();
            }
        }

        /// <summary>
        /// Returns null when the performer is missing or its HealthProfessional value is blank.
        /// Otherwise it returns the DisplayName of the conversion row found for it, or null when no
        /// row is found.
        /// </summary>
        private async Task<string> GetDoctorNameAsync(HealthProfessionalInformations performer,
            IEHealthCodingSchemeDataProvider codingSchemeDataProvider) {
            if (!String.IsNullOrWhiteSpace(performer?.HealthProfessional.Value)) {
                var doctor = await codingSchemeDataProvider.GetConversionRowAsync(performer.HealthProfessional);
                return doctor?.DisplayName;
            }

            return null;
        }

        /// <summary>
        /// Runs in one transaction scope. The DAL writes the new Id and TimeStamp into the DTO,
        /// they are copied back, and then the children are saved with this object as parent.
        /// </summary>
        [Insert]
        [Transactional(TransactionalTypes.TransactionScope)]
        private async Task InsertAsync([Inject] ISickNoteDal dal) {
            using (BypassPropertyChecks) {
                var dto = ToDto();
                await dal.InsertAsync(dto);
                Id = dto.Id;
                TimeStamp = dto.TimeStamp;
            }

            FieldManager.UpdateChildren(this);
        }

        /// <summary>
        /// Same transaction scope as the insert. The children get the record Id as their parent
        /// argument.
        /// </summary>
        [Update]
        [Transactional(TransactionalTypes.TransactionScope)]
        private async Task UpdateAsync([Inject] ISickNoteDal dal) {
            using (BypassPropertyChecks) {
                var dto = ToDto();
                await dal.UpdateAsync(dto);
                TimeStamp = dto.TimeStamp;
            }

            FieldManager.UpdateChildren(Id);
        }

        /// <summary>
        /// Mirrors FillFromDtoAsync field by field. ItemSource is not included, and the six Wa
        /// paragraph flags become one string.
        /// </summary>
        public SickNoteDto ToDto() {
            return new SickNoteDto {
                DoctorId = DoctorId,
                DatumVystavenia = DatumVystavenia,
                DatumZmeny = DatumZmeny,
                DiagnozaKod = DiagnozaKod,
                DiagnozaPlatnostOd = DiagnozaPlatnostOd,
                DovodPracovnejNeschopnostiDovod = DovodPracovnejNeschopnostiDovod,
                DovodPracovnejNeschopnostiPlatnostOd = DovodPracovnejNeschopnostiPlatnostOd,
                DovodPracovnejNeschopnostiPozitieAlkoholu = DovodPracovnejNeschopnostiPozitieAlkoholu,
                EHealthRecordState = EHealthRecordState,
                EHealthSendState = EHealthSendState,
                ExamId = ExamId,
                ExtIdValue = ExtIdValue,
                Id = Id,
                OriginalRecordExtIdValue = OriginalRecordExtIdValue,
                UpdatedRecordExtIdValue = UpdatedRecordExtIdValue,
                TimeStamp = TimeStamp,
                LiecbaVCudzine = LiecbaVCudzine,
                NeschopnyPraceOd = NeschopnyPraceOd,
                PobytVCasePraceneschopnostiAdresaKrajina = PobytVCasePraceneschopnostiAdresaKrajina,
                PobytVCasePraceneschopnostiAdresaMesto = PobytVCasePraceneschopnostiAdresaMesto,
                PobytVCasePraceneschopnostiAdresaOrientacneCislo = PobytVCasePraceneschopnostiAdresaOrientacneCislo,
                PobytVCasePraceneschopnostiAdresaPopisneCislo = PobytVCasePraceneschopnostiAdresaPopisneCislo,
                PobytVCasePraceneschopnostiAdresaPsc = PobytVCasePraceneschopnostiAdresaPsc,
                PobytVCasePraceneschopnostiAdresaUlica = PobytVCasePraceneschopnostiAdresaUlica,
                PobytVCasePraceneschopnostiCisloBytu = PobytVCasePraceneschopnostiCisloBytu,
                PobytVCasePraceneschopnostiDatumPlatnostiOd = PobytVCasePraceneschopnostiDatumPlatnostiOd,
                PobytVCasePraceneschopnostiPoschodie = PobytVCasePraceneschopnostiPoschodie,
                PobytVCasePraceneschopnostiPoznamka = PobytVCasePraceneschopnostiPoznamka,
                Poznamka = Poznamka,
                SchopnyPraceOd = SchopnyPraceOd,
                TelefonneCislo = TelefonneCislo,
                TrvaniePraceneschopnostiDatumPredpokladanehoUkoncenia = TrvaniePraceneschopnostiDatumPredpokladanehoUkoncenia,
                TrvaniePraceneschopnostiPoznamka = TrvaniePraceneschopnostiPoznamka,
                WaChoroba = WaChoroba,
                WaChorobaZPovolania = WaChorobaZPovolania,
                WaDoctorName = WaDoctorName,
                WaEmployer = WaEmployer,
                WaFinalDiagnose = WaFinalDiagnose,
                WaKarantenneOpatrenie = WaKarantenneOpatrenie,
                WaMainDiagnose = WaMainDiagnose,
                WaParagraphs = SerializeWaParagraphs(),
                WaPatientBirthNumber = WaPatientBirthNumber,
                WaPatientFirstName = WaPatientFirstName,
                WaPatientInsurerCode = WaPatientInsurerCode,
                WaPatientLastName = WaPatientLastName,
                WaPoistnyVztah = WaPoistnyVztah,
                WaPracovnyUraz = WaPracovnyUraz,
                WaSickNoteNumber = WaSickNoteNumber,
                WaSpatneUznanie = WaSpatneUznanie,
                WaUraz = WaUraz,
                WaZavinenieInouOsobou = WaZavinenieInouOsobou,
            };
        }

        /// <summary>
        /// Writes "n;" tokens in a fixed order. WaParagraphs3 and WaParagraphs1011 give "3;10;", no
        /// flags give an empty string, and WaParagraphs1011 is written as the token "10".
        /// </summary>
        private string SerializeWaParagraphs() {
            var result = String.Empty;
            result += WaParagraphs3 ? "3;" : String.Empty;
            result += WaParagraphs4 ? "4;" : String.Empty;
            result += WaParagraphs9IsContinued ? "9;" : String.Empty;
            result += WaParagraphs1011 ? "10;" : String.Empty;
            result += WaParagraphs14 ? "14;" : String.Empty;
            result += WaParagraphs15 ? "15;" : String.Empty;
            return result;
        }

        /// <summary>
        /// Deletes children before the parent row in one transaction. Clearing a CSLA list moves
        /// its items to the deleted list, and UpdateChildren then deletes them.
        /// </summary>
        [DeleteSelf]
        [Transactional(TransactionalTypes.TransactionScope)]
        private async Task DeleteSelfAsync([Inject] ISickNoteDal dal) {
            using (BypassPropertyChecks) {
                AllowedLeaves.Clear();
                SocialInsuranceExceptions.Clear();
                FieldManager.UpdateChildren(this);
                await DeleteAsync(Id, dal);
            }
        }

        [Delete]
        [Transactional(TransactionalTypes.TransactionScope)]
        private async Task DeleteAsync(int id, [Inject] ISickNoteDal dal) {
            using (BypassPropertyChecks) {
                await dal.DeleteAsync(id);
            }
        }

        /// <summary>
        /// Read by SaveAsync. The constructor sets it true.
        /// </summary>
        public bool ShallSaveInvalid { get; set; }

        /// <summary>
        /// Same checks as the base save, except that an invalid object is saved while
        /// ShallSaveInvalid is true or the object is deleted. forceUpdate on a new object turns the
        /// insert into an update. A clean object skips the data portal, returns itself and still
        /// raises Saved.
        /// </summary>
        protected override async Task<SickNoteEdit> SaveAsync(bool forceUpdate, object userState, bool isSync) {
            if (forceUpdate && IsNew) {
                MarkOld();
                MarkDirty(true);
            }

            SickNoteEdit result = null;
            if (IsChild) throw new InvalidOperationException(Csla.Properties.Resources.NoSaveChildException);
            if (EditLevel > 0) throw new InvalidOperationException(Csla.Properties.Resources.NoSaveEditingException);
            if (!IsValid && !ShallSaveInvalid && !IsDeleted) throw new Csla.Rules.ValidationException(Csla.Properties.Resources.NoSaveInvalidException);
            if (IsBusy) throw new InvalidOperationException(Csla.Properties.Resources.BusyObjectsMayNotBeSaved);
            if (IsDirty) {
                if (isSync) {
                    result = DataPortal.Update(this);
                }
                else {
                    // With AutoCloneOnUpdate, the data portal works on a clone, so this object is
                    // marked busy for the call and both instances are marked idle in finally.
                    if (ApplicationContext.AutoCloneOnUpdate) {
                        MarkBusy();
                    }

                    try {
                        result = await DataPortal.UpdateAsync(this);
                    }
                    finally {
                        if (ApplicationContext.AutoCloneOnUpdate) {
                            result?.MarkIdle();
                            MarkIdle();
                        }
                    }
                }
            }
            else {
                result = this;
            }

            // The returned object can be a different instance from this one, so callers must
            // continue with the returned result.
            OnSaved(result, null, userState);
            return result;
        }

        #endregion
    }
}
