/*
 * Sends appointment create, change and close requests and the clinic's booking registration to the
 * eHealth client, then stores each outcome in the database. Each Start method marks the rows
 * Sending, builds the request from the given appointments and passes a JSON snapshot of the batch
 * as user state; the reply is handled later, not awaited here. The After* handlers rebuild the
 * batch from that snapshot, check for a request-wide error with GetOverallAppointmentRequestError,
 * and otherwise apply each returned state to its appointment by ExtId in
 * ProcessNewStatesFromResponse. The refreshed snapshot then goes to the connector. Registration
 * follows the same pattern, with its completion delivered through an event handler that is
 * attached just before sending, and the loaded registration is kept in Registration.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using NLog;
using ServiceStack;
using ServiceStack.Text;
using SelroLor.Utils;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Events;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Ui.ViewModel;
using SelroLor.EHealth.Ui.Model;
using SelroLor.WinRecepcia.Messages;
using SelroLor.EHealth;

namespace SelroLor.WinRecepcia.Connectors.EHealth
{
  /// <summary>
  /// Handles the create, change and close requests for appointments and the clinic's online-booking
  /// registration. Each request starts by marking rows Sending, and the matching After* handler
  /// records the outcome.
  /// </summary>
  public class AppointmentsManager : IEHealthAppointmentsServices
  {
    /// <summary>
    /// Titles given to EhError records when a request fails; each operation uses its own title in
    /// the exception path, the request-wide check and the per-state failures.
    /// </summary>
    private const string ChangeErrorTitle = "Chyba pri zmene objednania";
    private const string CloseErrorTitle = "Chyba pri uzatváraní objednania";
    private const string CreateErrorTitle = "Chyba pri vytváraní nového objednania";

    public AppointmentsManager(EHealthConnector connector)
    {
      CreateLogger();
      // Sets ServiceStack's process-wide text case, so every later ToJson/FromJson, including the
      // snapshots carried as user state and read back by the After* handlers, uses camelCase
      // member names.
      JsConfig.TextCase = TextCase.CamelCase;
      Connector = connector;
    }

    #region Connector
    public EHealthConnector Connector { get; }

    /// <summary>
    /// Null when Connector, Client or HealthProfessionalInformations is null, because of the
    /// null-conditional chain.
    /// </summary>
    public string OupzsJruzId => Connector?.Client?.HealthProfessionalInformations?.Department.Value;
    #endregion Connector



    #region Registration
    /// <summary>
    /// Set by ReadAppointmentsRegistrationAsync; after a reply,
    /// AfterSendAppointmentsRegistrationAsync copies the saved registration into this same instance
    /// instead of replacing it.
    /// </summary>
    public AppointmentsRegistration Registration { get; set; }

    // Zmena ....

    public async Task StartChangeAsync(IEnumerable<Appointment> appointments, JruzCodingSchemeEntry changeReason)
    {
      Logger?.Trace("StartChangeAsync BEGIN");
      try
      {
        // Rows are located by ExtId, so a change applies only to appointments that already have an
        // ExtId stored. SendState is also set on the in-memory objects, so the snapshot built
        // below records Sending.
        await UpdateAppointmentsStateByExtIdAsync(appointments, EHealthSendState.Sending);

        var plannedAppointments = GetNaplanovanaObjednavkaList(appointments);
        var info = CreateOrSetAppointmentsInfo(appointments);
        // The returned value is discarded; info.ToJson() travels with the request as user state so
        // the completion handler can rebuild exactly this batch.
        var _ = Connector.Client.ZmenTerminObjednavkyAsync(new ZmenTerminObjednavkyVstup
        {
          NaplanovaneObjednavky = plannedAppointments,
          DovodZmeny = changeReason
        }, info.ToJson());

      }
      catch (Exception ex)
      {
        // Any exception here, including one from building the request, marks every appointment in
        // the batch Error with the exception message.
        await CatchAppointmentOperationExceptionAsync(ex, appointments, "StartChangeAsync", ChangeErrorTitle);
      }
      Logger?.Trace("StartChangeAsync END");
    }

    /// <summary>
    /// Logs the exception and writes one EhError (empty code, the exception message, the given
    /// title) to all appointments with isRequestQueued false, so they end as Error, never Queued.
    /// </summary>
    private async Task CatchAppointmentOperationExceptionAsync(Exception ex, IEnumerable<Appointment> appointments, string procName, string errorTitle)
    {
      Logger?.Error(ex, procName);
      var ehError = new EhError(string.Empty, ex.Message) { Title = errorTitle };
      await UpdateAppointmentsWithEhError(appointments, ehError, false, procName);
    }

    /// <summary>
    /// Change items carry only identifiers and the new term; ExterneId is the key
    /// ProcessNewStatesFromResponse later uses to pair each returned state with its appointment.
    /// </summary>
    private static List<NaplanovanaObjednavka> GetNaplanovanaObjednavkaList(IEnumerable<Appointment> appointments)
    {
      var result = new List<NaplanovanaObjednavka>();
      foreach (var appointment in appointments)
      {
        int.TryParse(appointment.PatientBirthYear, out int birthYear);
        int.TryParse(appointment.PatientJruzId, out int id);

        var plannedAppointment = new NaplanovanaObjednavka()
        {
          ExterneId = appointment.ExtId,
          IdObjednavky = appointment.IsooId,
          IdKalendara = appointment.CalendarId,
          TerminVysetrenia = appointment.TermDate
        };
        result.Add(plannedAppointment);
      }

      return result;
    }

    /// <summary>
    /// Works only from the snapshot in UserState, not from the database. After either branch the
    /// snapshot is rewritten with the updated objects and handed to the connector; an exception is
    /// only logged, which leaves rows in whatever state was last written.
    /// </summary>
    internal async Task AfterChangeAppointmentAsync(RequestCompletedEventArgs<ZmenTerminObjednavkyVystup> e)
    {
      Logger?.Trace("AfterChangeAppointmentAsync BEGIN");
      try
      {
        // UserState is expected to be the JSON string given when the request was sent.
        var info = JsonObject.Parse(e.UserState as string);
        var appointments = GetAppointmentsFromInfo(info);
        var ehError = GetOverallAppointmentRequestError(e.Error, e.Response?.ZmenaStavuObjednavky, info, "AfterChangeAppointmentAsync", ChangeErrorTitle);
        if (ehError != null)
        {
          await UpdateAppointmentsWithEhError(appointments, ehError, e.IsQueued, "AfterChangeAppointmentAsync");
        }
        else
        {
          // Reaching this branch means the check found a response whose state list has at least
          // one entry.
          await ProcessNewStatesFromResponse(e.Response.ZmenaStavuObjednavky.NoveStavyObjednavok, appointments, "change", "AfterChangeAppointmentAsync", ChangeErrorTitle);
        }

        // info is modified in place, so the connector receives the appointments as changed by the
        // processing above.
        CreateOrSetAppointmentsInfo(appointments, info);
        Connector.ProcessZmenTerminObjednavkyCompleted(e, info);
      }
      catch (Exception ex)
      {
        Logger?.Error(ex, "AfterChangeAppointmentAsync");
      }
      Logger?.Trace("AfterChangeAppointmentAsync END");
    }

    // Vytvorenie ........

    public async Task StartCreateAsync(IEnumerable<Appointment> appointments)
    {
      Logger?.Trace("StartCreateAsync BEGIN");
      try
      {
        // Runs first because it gives a new GUID ExtId to appointments without one; the snapshot
        // and the database write that follow then carry that ExtId. The snapshot is taken before
        // SendState is set to Sending, so it holds each appointment's previous state.
        var newAppointments = GetNovaObjednavkaList(appointments);
        var info = CreateOrSetAppointmentsInfo(appointments);

        // Rows are matched by Id here, since a new ExtId is not yet stored and could not be used
        // for matching.
        await UpdateAppointmentsExtIdAndState(appointments, EHealthSendState.Sending);

        var _ = Connector.Client.VytvorObjednavkuAsync(new VytvorObjednavkuVstup
        {
          NoveObjednavky = newAppointments
        }, info.ToJson());

      }
      catch (Exception ex)
      {
        await CatchAppointmentOperationExceptionAsync(ex, appointments, "StartCreateAsync", CreateErrorTitle);

      }
      Logger?.Trace("StartCreateAsync END");
    }

    /// <summary>
    /// Persists both the ExtId and the new SendState for each appointment, matching rows on the
    /// database Id.
    /// </summary>
    private async Task UpdateAppointmentsExtIdAndState(IEnumerable<Appointment> appointments, EHealthSendState newSendState)
    {
      Logger?.Trace("UpdateAppointmentsExtIdAndState BEGIN");
      foreach (var appointment in appointments)
      {
        appointment.SendState = newSendState;
        await UpdateAppointmentByIdAsync(new
        {
          appointment.ExtId,
          appointment.SendState
        }, appointment.Id);
      }
      Logger?.Trace("UpdateAppointmentsExtIdAndState END");
    }

    /// <summary>
    /// A database failure is logged with the Id and not rethrown, so the caller's loop continues
    /// with the next appointment.
    /// </summary>
    private async Task UpdateAppointmentByIdAsync(object fieldsToUpdate, int id)
    {
      try
      {
        var db = Connector.Database;
        await db.UpdateAppointmentAsync(fieldsToUpdate, x => x.Id == id);
      }
      catch (Exception ex)
      {
        Logger?.Error(ex, $"{"UpdateAppointmentByIdAsync"} Id={id}");
      }

    }

    /// <summary>
    /// Writes only SendState, matching rows by ExtId; each row's failure is handled inside
    /// UpdateAppointmentByExtIdAsync.
    /// </summary>
    private async Task UpdateAppointmentsStateByExtIdAsync(IEnumerable<Appointment> appointments, EHealthSendState newState)
    {
      Logger?.Trace("UpdateAppointmentsStateByExtIdAsync BEGIN");
      foreach (var appointment in appointments)
      {
        appointment.SendState = newState;
        await UpdateAppointmentByExtIdAsync(new
        {
          appointment.SendState
        }, appointment.ExtId);
      }
      Logger?.Trace("UpdateAppointmentsStateByExtIdAsync END");
    }


    /// <summary>
    /// Like UpdateAppointmentByIdAsync, a failure is logged with the ExtId and swallowed.
    /// </summary>
    private async Task UpdateAppointmentByExtIdAsync(object fieldsToUpdate, string extId)
    {
      try
      {
        var db = Connector.Database;
        await db.UpdateAppointmentAsync(fieldsToUpdate, x => x.ExtId == extId);
      }
      catch (Exception ex)
      {
        Logger?.Error(ex, "UpdateAppointmentByExtIdAsync ExtId=" + extId);
      }

    }

    /// <summary>
    /// Vrati zoznam strukture NovaObjednavka.
    /// </summary>
    /// <param name="appointments"></param>
    /// <returns></returns>
    private List<NovaObjednavka> GetNovaObjednavkaList(IEnumerable<Appointment> appointments)
    {
      var result = new List<NovaObjednavka>();
      foreach (var appointment in appointments)
      {
        // A missing or non-numeric year leaves 0, which is what is sent: "1985" becomes 1985,
        // "abc" or null becomes 0.
        short.TryParse(appointment.PatientBirthYear, out short birthYear);
        int.TryParse(appointment.PatientJruzId, out int id);
        if (string.IsNullOrWhiteSpace(appointment.ExtId))
        {
          // The caller's Appointment is modified, so this ExtId is used for all later updates of
          // the row and for matching reply states; an existing ExtId is kept, so a resend reuses
          // it.
          appointment.ExtId = Guid.NewGuid().ToString();
        }
        var newAppointment = new NovaObjednavka()
        {
          OsobneUdajePrZs = new PatientPersonalInfo()
          {
            Email = appointment.PatientEmail,
            KrstneMeno = appointment.PatientFirstName,
            Priezvisko = appointment.PatientLastName,
            TelefonneCislo = appointment.PatientPhone,
            RokNarodenia = birthYear
          },
          ExterneId = appointment.ExtId,
          IdKalendara = appointment.CalendarId,
          Poznamka = appointment.Note,
          TerminVysetrenia = appointment.TermDate,
          TypIntervalu = appointment.IntervalType,
          ZaslatUpozornenieNaBliziaciSaTermin = appointment.ShallSendNotification
        };
        result.Add(newAppointment);
      }
      return result;
    }

    /// <summary>
    /// Vytvori (alebo doplni zadany) json objekt o zoznam objednani.
    /// </summary>
    private static JsonObject CreateOrSetAppointmentsInfo(IEnumerable<Appointment> appointments, JsonObject info = null)
    {
      // With info null a new object is made; otherwise the given object is changed and returned.
      // The appointments are stored as a serialized JSON string under "appointments", which
      // GetAppointmentsFromInfo reads back.
      var result = info ?? new JsonObject();
      result["appointments"] = appointments.ToJson();
      return result;
    }

    public async Task AfterCreateAppointmentAsync(RequestCompletedEventArgs<VytvorObjednavkuVystup> e)
    {
      Logger?.Trace("AfterCreateAppointmentAsync BEGIN");
      try
      {
        var info = JsonObject.Parse(e.UserState as string);
        var appointments = GetAppointmentsFromInfo(info);
        // A null response with no exception is reported by the check as an empty-response error.
        var ehError = GetOverallAppointmentRequestError(e.Error, e.Response?.ZmenaStavuObjednavky, info, "AfterCreateAppointmentAsync", CreateErrorTitle);
        if (ehError != null)
        {
          await UpdateAppointmentsWithEhError(appointments, ehError, e.IsQueued, "AfterCreateAppointmentAsync");
        }
        else
        {
          await ProcessNewStatesFromResponse(e.Response.ZmenaStavuObjednavky.NoveStavyObjednavok, appointments, "create", "AfterCreateAppointmentAsync", CreateErrorTitle);
        }

        CreateOrSetAppointmentsInfo(appointments, info);
        Connector.ProcessVytvorObjednavkuCompleted(e, info);
      }
      catch (Exception ex)
      {
        Logger?.Error(ex, "AfterCreateAppointmentAsync");
      }
      Logger?.Trace("AfterCreateAppointmentAsync END");
    }

    /// <summary>
    /// Aktualizuje appointments odchytenym ehError.
    /// </summary>
    private async Task UpdateAppointmentsWithEhError(IEnumerable<Appointment> appointments, EhError ehError, bool isRequestQueued, string procName)
    {
      // A queued request is still pending delivery and is marked Queued. Any other failure is
      // final and marked Error. Either way, every appointment in the batch gets the same error
      // JSON.
      var sendState = isRequestQueued ? EHealthSendState.Queued : EHealthSendState.Error;
      // Serialized once and the same JSON is stored on every appointment.
      var ehErrorJson = ehError.ToJson();
      foreach (var appointment in appointments)
      {
        try
        {
          appointment.SendState = sendState;
          appointment.EhErrorJson = ehErrorJson;
          var db = Connector.Database;
          // Matched by ExtId; a failing row is logged and the loop continues with the next one.
          await db.UpdateAppointmentAsync(new
          {
            appointment.SendState,
            appointment.EhErrorJson
          }, x => x.ExtId == appointment.ExtId);
        }
        catch (Exception ex)
        {
          Logger?.Error(ex, procName + " ExtId=" + appointment?.ExtId);
        }
      }
    }

    private IEnumerable<Appointment> GetAppointmentsFromInfo(JsonObject info)
    {
      IEnumerable<Appointment> result;
      // A missing or blank value yields an empty list; the After* handlers then update no rows but
      // still pass the snapshot to the connector.
      var appointments = info.GetUnescaped("appointments");
      if (string.IsNullOrWhiteSpace(appointments))
      {
        result = new List<Appointment>();
      }
      else
      {
        result = appointments.FromJson<List<Appointment>>();
      }
      return result;
    }
    #endregion Appointments

    #region Close
    public async Task StartCloseAsync(IEnumerable<Appointment> appointments)
    {
      Logger?.Trace("StartCloseAsync BEGIN");
      try
      {
        await UpdateAppointmentsStateByExtIdAsync(appointments, EHealthSendState.Sending);

        // Appointments without a Status are left out of the request here, though
        // UpdateAppointmentsStateByExtIdAsync above already marked them Sending.
        var zoznamObjednavok = CreateUzatvorenaObjednavkaArray(appointments);
        var info = CreateOrSetAppointmentsInfo(appointments);
        // The returned value is kept in reqId; the outcome arrives through
        // AfterCloseAppointmentAsync with this snapshot as user state.
        var reqId = Connector.Client.UzatvorObjednavkuAsync(new UzatvorObjednavkuVstup
        {
          ZoznamObjednavok = zoznamObjednavok
        }, info.ToJson());

      }
      catch (Exception ex)
      {
        await CatchAppointmentOperationExceptionAsync(ex, appointments, "StartCloseAsync", CloseErrorTitle);
      }
      Logger?.Trace("StartCloseAsync END");
    }

    /// <summary>
    /// Zo zoznamu Appointments vytvori zoznam struktur UzatvorenaObjednavka.
    /// </summary>
    /// <param name="appointments"></param>
    private static List<UzatvorenaObjednavka> CreateUzatvorenaObjednavkaList(IEnumerable<Appointment> appointments)
    {
      var result = new List<UzatvorenaObjednavka>();
      foreach (var appointment in appointments)
      {
        // Only appointments with a Status are sent to be closed. All of them were still marked
        // Sending beforehand in StartCloseAsync.
        if (appointment.Status != null)
        {
          // The close reason is a coding-scheme entry built from a fixed scheme identifier and the
          // appointment's own close-reason code, display name and version; the last three
          // arguments are null.
          var uzatvorenaObjednavka = new UzatvorenaObjednavka
          {
            DovodUzavretia = new JruzCodingSchemeEntry(
              $"1.3.158.00165387.100.10.323",
              appointment.CloseReasonJruzCodeValue,
              appointment.CloseReasonJruzDisplayName,
              appointment.CloseReasonJruzCsVersion,
              null,
              null,
              null),
            ExterneId = appointment.ExtId,
            IdObjednavky = appointment.IsooId,
            NovyStav = appointment.Status.Value
          };
          result.Add(uzatvorenaObjednavka);
        }
      }
      return result;
    }

    /// <summary>
    /// Zo zoznamu Appointments vytvori pole struktur UzatvorenaObjednavka.
    /// </summary>
    private static UzatvorenaObjednavka[] CreateUzatvorenaObjednavkaArray(IEnumerable<Appointment> appointments)
    {
      // Only converts the filtered list from CreateUzatvorenaObjednavkaList into the array type
      // the request expects.
      return CreateUzatvorenaObjednavkaList(appointments).ToArray();
    }

    public async Task AfterCloseAppointmentAsync(RequestCompletedEventArgs<UzatvorObjednavkuVystup> e)
    {
      Logger?.Trace("AfterCloseAppointmentAsync BEGIN");
      try
      {
        var info = JsonObject.Parse(e.UserState as string);
        var appointments = GetAppointmentsFromInfo(info);

        // Same three-way outcome as for create and change, using the close title.
        var ehError = GetOverallAppointmentRequestError(e.Error, e.Response?.ZmenaStavuObjednavky, info, "AfterCloseAppointmentAsync", CloseErrorTitle);
        if (ehError != null)
        {
          await UpdateAppointmentsWithEhError(appointments, ehError, e.IsQueued, "AfterCloseAppointmentAsync");
        }
        else
        {
          await ProcessNewStatesFromResponse(e.Response.ZmenaStavuObjednavky.NoveStavyObjednavok, appointments, "close", "AfterCloseAppointmentAsync", CloseErrorTitle);
        }

        CreateOrSetAppointmentsInfo(appointments, info);
        Connector.ProcessUzatvorObjednavkuCompleted(e, info);
      }
      catch (Exception ex)
      {
        Logger?.Error(ex, "AfterCloseAppointmentAsync");
      }
      Logger?.Trace("AfterCloseAppointmentAsync END");
    }
    #endregion Close

    #region Registration
    /// <summary>
    /// Zapise registraciu mna ISOO.
    /// </summary>
    public async Task SendRegistrationAsync(AppointmentsRegistration registration)
    {
      Logger?.Trace("SendRegistrationAsync BEGIN");
      // SaveAppointmentsRegistrationState swallows database errors, so the request is sent even if
      // this save fails. Nothing in this method catches an exception from the client call, so one
      // would reach the caller.
      await SaveAppointmentsRegistrationState(registration, EHealthSendState.Sending);

      // The registration object is stored under "registration"; GetRegistrationFromInfo reads that
      // key back when the reply arrives.
      var info = CreateRegistrationInfo(registration);
      // Attached before the request is sent so the handler is in place when completion is raised;
      // the handler detaches itself once it processes a completion.
      Connector.Client.ZapisRegistraciuOupzsCompleted += EHealthClient_AfterSendAppointmentsRegistration;
      var contacts = GetOupzsContacts(registration);
      var reqId = Connector.Client.ZapisRegistraciuOupzsAsync(new ZapisRegistraciuOupzsVstup
      {
        ObjednanieNaDohCezNpz = registration.ForAdditionalHoursViaNpz,
        ObjednanieNaOhCezNpz = registration.ForMainHoursViaNpz,
        RegistrovaneKontaktyVOupzs = contacts
      }, info.ToJson());
      Logger?.Trace("SendRegistrationAsync END");
    }

    /// <summary>
    /// Returns at most two contacts, email then phone, each added only when non-blank and marked as
    /// not published; with both blank the list is empty.
    /// </summary>
    private static List<Kontakt> GetOupzsContacts(AppointmentsRegistration registration)
    {
      var contacts = new List<Kontakt>();
      if (!string.IsNullOrWhiteSpace(registration.OupzsEmail))
      {
        contacts.Add(new Kontakt
        {
          Hodnota = registration.OupzsEmail,
          PublikovanyKontakt = false,
          TypKontaktu = TypKontaktu.Email
        });
      }
      if (!string.IsNullOrWhiteSpace(registration.OupzsPhone))
      {
        contacts.Add(new Kontakt
        {
          Hodnota = registration.OupzsPhone,
          PublikovanyKontakt = false,
          TypKontaktu = TypKontaktu.TelefonneCislo
        });
      }
      return contacts;
    }

    /// <summary>
    /// Event handlers must return void, so this awaits the processing method, whose own catch logs
    /// failures.
    /// </summary>
    private async void EHealthClient_AfterSendAppointmentsRegistration(EHealthClient s, RequestCompletedEventArgs<ZapisRegistraciuOupzsVystup> e)
    {
      // Completions run from the queue are processed by the connector, not here.
      if (e.RunsFromQueue) { return; }
      // Detaching before processing means each subscription handles exactly one non-queued
      // completion.
      s.ZapisRegistraciuOupzsCompleted -= EHealthClient_AfterSendAppointmentsRegistration;
      await AfterSendAppointmentsRegistrationAsync(e);
    }

    /// <summary>
    /// Uloží informácie o odoslaní registrácie do DB.
    /// </summary>
    private async Task SaveAppointmentsRegistrationState(AppointmentsRegistration registration, EHealthSendState newState)
    {
      Logger?.Trace("SaveAppointmentsRegistrationState BEGIN");
      try
      {
        // The in-memory state changes even if the save below fails.
        registration.SendState = newState;
        await Connector.Database.SaveAppointmentsRegistrationAsync(registration);
      }
      catch (Exception ex)
      {
        Logger?.Error(ex, "SaveAppointmentsRegistrationState");
      }
      Logger?.Trace("SaveAppointmentsRegistrationState END");
    }

    /// <summary>
    /// Vytvori pozadovany json objekt z listu request.
    /// </summary>
    private static Dictionary<string, object> CreateRegistrationInfo(AppointmentsRegistration registration)
    {
      // Only the "registration" entry is read back; it is serialized with the rest when the
      // request is sent.
      return new Dictionary<string, object>
      {
        { "generalInfo", "value" },
        { "registration", registration }
      };
    }

    /// <summary>
    /// Vrati ehError kvoli chybe v requeste (argumente ex) alebo z response (zso).
    /// Ak oba (ex aj zso) null => null.
    /// </summary>
    /// <param name="ex"></param>
    /// <param name="zso"></param>
    private EhError GetOverallAppointmentRequestError(Exception ex, ZmenaStavuObjednavky zso, JsonObject info, string procName, string errorTitle)
    {
      // Checks in order: an EhException gives its own EhError unchanged; any other exception gives
      // a new error whose message comes from AddPossibleErrorInfo; no exception but no response
      // gives "empty response"; a null or empty state list gives its own error. Otherwise null,
      // e.g. no exception and two states returned, and the caller then processes each state.
      EhError result = null;
      // Computed before the branches because it is logged for an EhException and becomes the
      // message for any other exception.
      var errorInfo = EHealthConnector.AddPossibleErrorInfo(ex, info);
      if (ex is EhException exEhException)
      {
        Logger?.Error($"{procName} {errorInfo}");
        result = exEhException.EhError;
      }
      else if (ex != null)
      {
        Logger?.Error(ex, procName);
        result = new EhError(string.Empty, errorInfo) { Title = errorTitle };
      }
      else if (zso == null)
      {
        Logger?.Error($"{procName} Prazdna odpoved.");
        result = new EhError(string.Empty, "Prázdna odpoveď.") { Title = errorTitle };
      }
      else if (zso.NoveStavyObjednavok == null || zso.NoveStavyObjednavok.Count == 0)
      {
        Logger?.Error($"{procName} Prazdny zoznam novych stavov objednani.");
        result = new EhError(string.Empty, $"Prázdny zoznam nových stavov objednaní.") { Title = errorTitle };
      }
      return result;
    }

    /// <summary>
    /// Spracuje NoveStavyObjednavok ziskane z response.
    /// </summary>
    private async Task ProcessNewStatesFromResponse(IEnumerable<NovyStavObjednavky> newStates, IEnumerable<Appointment> appointments, string actionName, string procName, string errorTitle)
    {
      // Null states are counted and only the first sets errorMessage.
      var emptyNewStatesCount = 0;
      var okCount = 0;
      string errorMessage = null;

      // Prefix for user messages about per-state failures; an unrecognized actionName falls back
      // to the generic unknown-action text.
      var errorDescription = actionName switch
      {
        "change" => "NZIS: Nepodarilo sa zmeniť eObjednanie.",
        "close" => "NZIS: Nepodarilo sa uzatvoriť eObjednanie.",
        "create" => "NZIS: Nepodarilo sa vytvoriť eObjednanie.",
        _ => "Chyba pri neznámej akcii eObjednania.",
      };
      foreach (var newState in newStates)
      {
        if (newState == null)
        {
          emptyNewStatesCount++;
          Logger?.Error(procName + " Prazdna informacia o novom stave objednania.");
          if (errorMessage == null)
          {
            errorMessage = "Prázdna informácia o novom stave objednania.";
          }
          continue;
        }
        // States are paired with appointments by ExtId. A state whose ExtId is not in the snapshot
        // is only traced and skipped, so that row keeps its Sending state.
        var appointment = appointments.FirstOrDefault(x => x.ExtId == newState.ExterneId);
        if (appointment == null)
        {
          Logger?.Trace("Nenajdene objednanie v InfoJson. newState.ExterneId=" + newState.ExterneId);
          continue;
        }

        // An empty or "0" KodChyby counts as success. Any other code marks only that one
        // appointment Error; the others in the batch are unaffected.
        if (string.IsNullOrWhiteSpace(newState.KodChyby) || newState.KodChyby == "0")
        {
          okCount++;
          // Zrusena in a successful response removes the local row instead of updating it, and
          // the user is told the appointment was cancelled.
          if (newState.NovyStav != StavObjednavky.Zrusena)
          {
            appointment.EhErrorJson = null;
            appointment.SendState = EHealthSendState.Ok;
            // A null NovyStav or NovyTerminVysetrenia keeps the local value, but IsooId is always
            // taken from the reply.
            appointment.Status = newState.NovyStav ?? appointment.Status;
            appointment.TermDate = newState.NovyTerminVysetrenia ?? appointment.TermDate;
            appointment.IsooId = newState.IdObjednavky;
            await UpdateAppointmentAsync(new
            {
              appointment.EhErrorJson,
              appointment.IsooId,
              appointment.SendState,
              appointment.Status,
              appointment.TermDate
            }, x => x.ExtId == appointment.ExtId);
            // An empty description makes ShowSendAppointmentsNotification choose the success text
            // for this action; successes use an expiry offset of 30 in unit "s", failures 7 in
            // unit "d".
            ShowSendAppointmentsNotification(string.Empty, appointment, newState, actionName, "s", 30);
          }
          else
          {
            // The row is deleted by ExtId.
            await Connector.Database.DeleteAppointmentAsync(new
            {
              appointment.ExtId
            });
            ShowSendAppointmentsNotification("eObjednanie bolo zrušené.", appointment, newState, actionName, "s", 30);
          }
        }
        else
        {
          Logger?.Error(procName + " Code: " + newState.KodChyby + "; Description: " + newState.PopisChyby);
          appointment.SendState = EHealthSendState.Error;
          // Only this appointment is marked Error; the title gets the "NZIS: " prefix in front of
          // the operation title.
          appointment.EhErrorJson = new EhError(newState.KodChyby, newState.PopisChyby) { Title = "NZIS: " + errorTitle }.ToJson();
          await UpdateAppointmentAsync(new
          {
            appointment.SendState,
            appointment.EhErrorJson
          }, x => x.ExtId == newState.ExterneId);
          // For example, code "E12" with description "x" gives the prefix followed by " Chyba:
          // E12. Popis: x.".
          ShowSendAppointmentsNotification(errorDescription + " Chyba: " + newState.KodChyby + ". Popis: " + newState.PopisChyby + ".", appointment, newState, actionName, "d", 7);
        }
      }

      // With more than one empty state the count is appended, e.g. three null entries give the
      // first message followed by " Počet: 3"; a single null leaves the message unchanged.
      if (emptyNewStatesCount > 1)
      {
        errorMessage += $" Počet: {emptyNewStatesCount}";
        var ehError = new EhError(string.Empty, errorMessage);
      }
    }

    /// <summary>
    /// Aktualizuje objednavku v db.
    /// </summary>
    private async Task UpdateAppointmentAsync(object fieldsToUpdate, System.Linq.Expressions.Expression<Func<Appointment, bool>> where)
    {
      // Takes any filter expression; failures are logged and not rethrown, so callers go on to the
      // notification.
      Logger?.Trace("UpdateAppointmentAsync BEGIN");
      try
      {
        await Connector.Database.UpdateAppointmentAsync(fieldsToUpdate, where);
      }
      catch (Exception ex)
      {
        Logger?.Error(ex, "UpdateAppointmentAsync");
      }
      Logger?.Trace("UpdateAppointmentAsync END");
    }

    private void ShowSendAppointmentsNotification(string description, Appointment appointment, NovyStavObjednavky newState, string actionName, string expirationTimeOffsetUnit = "s", int expirationTimeOffsetValue = 30)
    {
      // A blank description is replaced by a success text: change and close get their own text,
      // and any other actionName gets the "created" text.
      if (string.IsNullOrWhiteSpace(description))
      {
        description = "eObjednanie bolo vytvorené.";
        if (actionName == "change")
        {
          description = "eObjednanie bolo zmenené.";
        }
        else if (actionName == "close")
        {
          description = "eObjednanie bolo uzatvorené.";
        }
      }
      // The patient name is first and last name joined by a space and trimmed, so a blank first
      // name with last name "Last" gives "Last".
      Connector.ShowSendAppointmentsNotification(newState.ExterneId, description, appointment.TermDate, (appointment.PatientFirstName + " " + appointment.PatientLastName).Trim(), appointment.PatientBirthYear, actionName, expirationTimeOffsetUnit, expirationTimeOffsetValue, false);
    }

    /// <summary>
    /// Spracuje odpoved na registraciu na serveri. Uchova odpoved v db.
    /// </summary>
    internal async Task AfterSendAppointmentsRegistrationAsync(RequestCompletedEventArgs<ZapisRegistraciuOupzsVystup> e)
    {
      Logger?.Trace("AfterSendAppointmentsRegistrationAsync BEGIN");
      try
      {
        var info = JsonObject.Parse(e.UserState as string);
        // If the snapshot has no registration this is null, and the first property write below
        // throws into the outer catch, which only logs.
        var registration = GetRegistrationFromInfo(info);
        var ehError = GetOverallRegistrationRequestError(e, info, "AfterSendAppointmentsRegistrationAsync");
        if (ehError != null)
        {
          // A queued request gives Queued, otherwise Error, the same rule used for appointments.
          registration.SendState = e.IsQueued ? EHealthSendState.Queued : EHealthSendState.Error;
          registration.EhErrorJson = ehError.ToJson();
          // The four parts are joined by newlines, trimmed, then the newlines become ": ". For
          // example, empty Code, Title "T", Message "M" and null Description give "\nT\nM\n",
          // trimmed to "T\nM", shown as "T: M".
          var errorMessage = (ehError.Code + "\n" + ehError.Title + "\n" + ehError.Message + "\n" + ehError.Description).Trim().Replace("\n", ": ");
          Connector.ShowSendAppointmentsRegistrationNotification(registration.Id, "Nepodarilo sa odoslať registráciu do ISOO. " + errorMessage, registration.OupzsCode, "d", 7d, false);
        }
        else
        {
          registration.EhErrorJson = null;
          registration.SendState = EHealthSendState.Ok;
          registration.IsooId = e.Response.IdRegistracie;
          Connector.ShowSendAppointmentsRegistrationNotification(registration.Id, "Registrácia do ISOO bola prijatá.", registration.OupzsCode, "s", 30d, false);
        }

        // Zapis do DB. V pripade zlyhania neriesim. Toto by nemalo nastat.
        try
        {
          await Connector.Database.SaveAppointmentsRegistrationAsync(registration);
          // Copies into the instance held in Registration so existing references to it see the new
          // state.
          registration.CopyTo(Registration);
        }
        catch (Exception ex)
        {
          Logger?.Error(ex, "AfterSendAppointmentsRegistrationAsync");
        }
        Connector.ProcessZapisRegistraciuOupzsCompleted(e, info);

        // Runs after the connector has processed the completion; an exception earlier in this
        // method skips it.
        await Connector.Client.SetRequestHandledAsync(e.MessageId);
      }
      catch (Exception ex)
      {
        Logger?.Error(ex, "AfterSendAppointmentsRegistrationAsync");
      }
      Logger?.Trace("AfterSendAppointmentsRegistrationAsync END");
    }

    /// <summary>
    /// Vrati ehError kvoli chybe v requeste (argumente ex) alebo z response (zvo)
    /// V pripade null null (ex aj zvo) aj vrati null.
    /// </summary>
    /// <param name="e"></param>
    private static EhError GetOverallRegistrationRequestError(RequestCompletedEventArgs<ZapisRegistraciuOupzsVystup> e, JsonObject info, string procName)
    {
      // Same order of checks as for appointments, except that success is judged by ZapisUspesny
      // and an error built from a non-Eh exception gets no title.
      EhError result = null;
      var errorInfo = EHealthConnector.AddPossibleErrorInfo(e.Error, info);
      var errorTitle = "Chyba pri odosielaní do NZIS";
      if (e.Error is EhException exEhException)
      {
        Logger?.Error(e.Error, procName ?? "");
        result = exEhException.EhError;
      }
      else if (e.Error != null)
      {
        Logger?.Error(e.Error, procName ?? "");
        result = new EhError(string.Empty, errorInfo);
      }
      else
      {
        var vysledok = e.Response;
        if (vysledok == null)
        {
          Logger?.Error($"{procName} Prazdna odpoved.");
          result = new EhError(string.Empty, "Prázdna odpoveď.") { Title = errorTitle };
        }
        else if (!vysledok.ZapisUspesny)
        {
          var message = "Neúspešný zápis registračných údajov. Dôvod neznámy.";
          Logger?.Error($"{procName} Neuspesny zapis registracnych udajov. Dovod neznamy.");
          result = new EhError(string.Empty, message) { Title = "NZIS: Nepodarilo sa odoslať registračné údaje" };
        }
      }
      return result;
    }

    private AppointmentsRegistration GetRegistrationFromInfo(JsonObject info)
    {
      // Null when the snapshot has no "registration" value.
      AppointmentsRegistration result = null;
      var registration = info.GetUnescaped("registration");
      if (!string.IsNullOrWhiteSpace(registration))
      {
        result = registration.FromJson<AppointmentsRegistration>();
      }
      return result;
    }

    internal void ReadRegistration()
    {
      Logger?.Trace("ReadRegistration BEGIN");
      try
      {
        // Runs the load synchronously; a failure is logged and Registration keeps its previous
        // value.
        AsyncHelpers.RunSync(ReadAppointmentsRegistrationAsync);
      }
      catch (Exception ex)
      {
        Logger?.Error(ex, "ReadRegistration");
      }
      Logger?.Trace("ReadRegistration END");
    }

    /// <summary>
    /// Zavola nacitanie udajov o registracii do eObjednania z DB. Pri zlyhani inicializuje zakladnymi udajmi.
    /// </summary>
    internal void ProcessChangeWorkingProfileMessage(ChangeWorkingProfileMessage msg)
    {
      // Same synchronous load as ReadRegistration but without a catch, so a failure reaches the
      // caller.
      AsyncHelpers.RunSync(ReadAppointmentsRegistrationAsync);
    }

    /// <summary>
    /// Nacita udaje o registracii do eObjednania z DB. Pri zlyhani inicializuje zakladnymi udajmi.
    /// </summary>
    private async Task ReadAppointmentsRegistrationAsync()
    {
      // Looked up by the department value; the defaults below are used only when the database
      // returns null, not when the lookup throws.
      Registration = await Connector.Database.GetAppointmentsRegistrationAsync(Connector.Client.HealthProfessionalInformations?.Department.Value);
      if (Registration == null) // tak nastane iba ak by sa niekto dostal k registracii do zaciatku jej evidovania
      {
        Registration = new AppointmentsRegistration
        {
          OupzsCode = Connector.Shell.CurrentSession.ActiveWorkingProfile.PCode,
          OupzsEmail = Connector.Shell.CurrentSession.User.Email,
          OupzsJruzId = Connector.Client.HealthProfessionalInformations?.Department.Value,
          OupzsPhone = Connector.Shell.CurrentSession.User.Mobile,
        };
      }
    }
    #endregion Registration



    #region Logger
    /// <summary>
    /// Static, so all instances share one logger and each constructor reassigns it; it stays null
    /// if creation failed, hence the null-conditional calls throughout.
    /// </summary>
    private static Logger Logger { get; set; }

    private void CreateLogger()
    {
      try
      {
        Logger = NLog.LogManager.GetCurrentClassLogger();
      }
      catch (Exception)
      {
        Debug.WriteLine("AppointmentsManager.CreateLogger(): Chyba pri vytvarani loggera.");
      }
    }
    #endregion Logger
  }
}
