/*
 * Edits one electronic appointment in a dialog and, once it is stored in the local database, sends
 * it through the appointment services as a create, change or close. Each bindable property mirrors
 * one field of Model: its getter seeds from Model and its setter writes back. Assigning Model
 * therefore pushes every field into the properties at once. LoadDataAsync loads the coding-scheme
 * lists before reassigning Model, so the close reason and exam kind can be matched. OnSaveAsync
 * writes to the database; AfterSuccessfulSaveAsync then asks EvaluateAction which send to run by
 * comparing Model with OriginalModel and reading Status and NewStatus. The IDataErrorInfo indexer
 * validates fields for the current mode and maintains HasErrors, which gates saving and both
 * commands.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using Nito.Mvvm.CalculatedProperties;
using NLog;
using ServiceStack;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Ui.Data;
using SelroLor.EHealth.Ui.Model;
using SelroLor.Wpf.Dialogs;
using SelroLor.Wpf.ViewModels;

namespace SelroLor.EHealth.Ui.ViewModel
{
  /// <summary>
  /// Dialog detail view model for an Appointment that also serves as a list item and reports
  /// per-field validation through IDataErrorInfo.
  /// </summary>
  public class AppointmentItemViewModel : NavigableDialogDetailViewModel<Appointment>, IListItemViewModel<Appointment>, System.ComponentModel.IDataErrorInfo
  {
    #region Constants

    private const string ChangeErrorTitle = "Chyba pri zmene objednania";
    private const string CloseErrorTitle = "Chyba pri uzatváraní objednania";
    private const string CreateErrorTitle = "Chyba pri vytváraní nového objednania";

    #endregion Constants

    #region Fields

    private RelayCommand _changeAppointmentCommand;
    private RelayCommand<StavObjednavky> _closeAppointmentCommand;
    /// <summary>
    /// True only while the registration dialog opened from OnArriveAsync is on screen;
    /// CanCloseAsync lets the dialog close without further checks during that time.
    /// </summary>
    private bool IsShowingRegistration { get; set; }

    /// <summary>
    /// Target status requested through CloseAppointmentAsync(status); EvaluateAction reads it to
    /// choose Close or Change for a new appointment, and it is cleared only after a successful
    /// save.
    /// </summary>
    private StavObjednavky? NewStatus { get; set; } = null;

    /// <summary>
    /// Source of the send calls and of OupzsJruzId, which is stamped as the acting identity on
    /// change, close and confirmation.
    /// </summary>
    private IEHealthAppointmentsServices Services { get; }

    #endregion Fields

    #region Constructors

    /// <summary>
    /// Leaves Services unset, so the send paths and registration navigation need an instance built
    /// with the other constructor.
    /// </summary>
    public AppointmentItemViewModel() { }

    public AppointmentItemViewModel(IEHealthAppointmentsServices services, Appointment model, bool isNew = false) : base(model, isNew)
    {
      Services = services;
    }

    #endregion Constructors

    #region Properties

    /// <summary>
    /// An explicit action chosen by the caller; any value other than None overrides the automatic
    /// choice in EvaluateAction and forces the matching Is…Appointment flag to true.
    /// </summary>
    public AppointmentAction Action
    {
      get => PropertyHelper.Get(AppointmentAction.None);
      set => PropertyHelper.Set(value);
    }

    /// <summary>
    /// Resolved from the IoC container on every access rather than stored.
    /// </summary>
    private IEHealthDatabase Database => SimpleIoc.Default.GetInstance<IEHealthDatabase>();

    /// <summary>
    /// The setter copies every field of the new model into the bindable properties, and each of
    /// those setters writes back into Model, so one assignment refreshes all bindings; assigning
    /// null resets them to empty defaults.
    /// </summary>
    public Appointment Model
    {
      get => PropertyHelper.Get((Appointment)null);
      set
      {
        PropertyHelper.Set(value);

        if (value != null)
        {
          AsId = value.AsId;
          TermDate = value.TermDate;
          CalendarId = value.CalendarId;
          CalloutCode = value.CalloutCode;
          ChangedAt = value.ChangedAt;
          ChangedByJruzId = value.ChangedByJruzId;
          ClosedAt = value.ClosedAt;
          ClosedByJruzId = value.ClosedByJruzId;
          // Matched on both code value and scheme version against the loaded list; CloseReason
          // ignores this while IsLoaded is false, so the match only takes effect after
          // LoadDataAsync.
          CloseReason = CloseReasons.FirstOrDefault(x => x.Value == value.CloseReasonJruzCodeValue && x.Version == value.CloseReasonJruzCsVersion);
          ConfirmedAt = value.ConfirmedAt;
          ConfirmedByJruzId = value.ConfirmedByJruzId;
          // The error is stored in the model as JSON and rebuilt here; the EhError setter does the
          // reverse.
          EhError = value.EhErrorJson.FromJson<EhError>();
          ExamKind = ExamKinds.FirstOrDefault(x => x.Value == value.ExamKindJruzCodeValue && x.Version == value.ExamKindJruzCsVersion);
          ExtId = value.ExtId;
          IsooId = value.IsooId;
          IsPzsId = value.IsPzsId;
          IntervalType = value.IntervalType;
          Note = value.Note;
          Number = value.Number;
          OupzsJruzId = value.OupzsJruzId;
          PatientBirthYear = value.PatientBirthYear;
          PatientEmail = value.PatientEmail;
          PatientFirstName = value.PatientFirstName;
          PatientIsPzsId = value.PatientIsPzsId;
          PatientJruzId = value.PatientJruzId;
          PatientLastName = value.PatientLastName;
          PatientPhone = value.PatientPhone;
          SendState = value.SendState;
          ShallSendNotification = value.ShallSendNotification;
          Status = value.Status;
        }
        else
        {
          AsId = 0;
          TermDate = null;
          CalendarId = null;
          CalloutCode = null;
          ChangedAt = null;
          ChangedByJruzId = null;
          ClosedAt = null;
          ClosedByJruzId = null;
          CloseReason = null;
          ConfirmedAt = null;
          ConfirmedByJruzId = null;
          EhError = null;
          ExamKind = null;
          ExtId = null;
          IsooId = 0;
          IsPzsId = 0;
          IntervalType = TypCasovehoIntervalu.DoplnkoveOrdinacneHodiny;
          Note = null;
          Number = null;
          OupzsJruzId = null;
          PatientBirthYear = null;
          PatientEmail = null;
          PatientFirstName = null;
          PatientIsPzsId = 0L;
          PatientJruzId = null;
          PatientLastName = null;
          PatientPhone = null;
          SendState = EHealthSendState.Unknown;
          ShallSendNotification = false;
          Status = null;
        }
      }
    }

    public int AsId
    {
      // PropertyHelper.Get uses its argument only as the initial value on first read, so later
      // reads return the stored value even if Model is replaced without going through the Model
      // setter.
      get => PropertyHelper.Get(Model?.AsId ?? 0);
      set
      {
        PropertyHelper.Set(value);

        if (Model != null)
          Model.AsId = value;
      }
    }

    public int? CalendarId
    {
      get => PropertyHelper.Get<int?>();
      set
      {
        PropertyHelper.Set(value);

        if (Model != null)
          Model.CalendarId = value;
      }
    }

    public string CalloutCode
    {
      get => PropertyHelper.Get(Model?.CalloutCode);
      set
      {
        PropertyHelper.Set(value);

        if (Model != null)
          Model.CalloutCode = value;
      }
    }

    public DateTime? ClosedAt
    {
      // DateTime.MinValue in the model is treated as no date, so the view shows empty rather than
      // year one.
      get => PropertyHelper.Get(Model?.ClosedAt == null || Model?.ClosedAt == DateTime.MinValue ? null : Model?.ClosedAt);
      set
      {
        PropertyHelper.Set(value);

        if (Model != null)
          Model.ClosedAt = value;
      }
    }

    public string ClosedByJruzId
    {
      get => PropertyHelper.Get(Model?.ClosedByJruzId);
      set
      {
        PropertyHelper.Set(value);

        if (Model != null)
          Model.ClosedByJruzId = value;
      }
    }

    /// <summary>
    /// Filled once by LoadCodingSchemesAsync, sorted by display name, and used to resolve the
    /// model's stored close reason.
    /// </summary>
    public ObservableCollection<JruzCodingSchemeEntry> CloseReasons
    {
      get => PropertyHelper.Get<ObservableCollection<JruzCodingSchemeEntry>>();
      set => PropertyHelper.Set(value);
    }

    public JruzCodingSchemeEntry? CloseReason
    {
      get => PropertyHelper.Get<JruzCodingSchemeEntry?>();
      set
      {
        // Writes are ignored until the coding-scheme lists are loaded, including those made by the
        // Model setter; LoadDataAsync reassigns Model afterwards so the selection is applied then.
        if (!IsLoaded) return;

        // A default-valued entry is normalised to null, so the model's three close-reason fields
        // are cleared (code null, version 0, name null) instead of storing an empty entry.
        var closeReason = value == default(JruzCodingSchemeEntry) ? null : value;

        PropertyHelper.Set(closeReason);

        if (Model != null)
        {
          if (closeReason == null)
          {
            Model.CloseReasonJruzCodeValue = null;
            Model.CloseReasonJruzCsVersion = 0;
            Model.CloseReasonJruzDisplayName = null;
          }
          else
          {
            Model.CloseReasonJruzCodeValue = value.Value.Value;
            Model.CloseReasonJruzCsVersion = value.Value.Version;
            Model.CloseReasonJruzDisplayName = value.Value.DisplayName;
          }
        }
      }
    }

    public DateTime? ChangedAt
    {
      get => PropertyHelper.Get(Model?.ChangedAt == null || Model?.ChangedAt == DateTime.MinValue ? null : Model?.ChangedAt);
      set
      {
        PropertyHelper.Set(value);

        if (Model != null)
          Model.ChangedAt = value;
      }
    }

    public string ChangedByJruzId
    {
      get => PropertyHelper.Get(Model?.ChangedByJruzId);
      set
      {
        PropertyHelper.Set(value);

        if (Model != null)
          Model.ChangedByJruzId = value;
      }
    }

    /// <summary>
    /// Held only in the view model, not in Appointment; ChangeAppointmentAsync passes it to the
    /// service and does nothing while it is null.
    /// </summary>
    public JruzCodingSchemeEntry? ChangeReason
    {
      get => PropertyHelper.Get<JruzCodingSchemeEntry?>();
      set => PropertyHelper.Set(value);
    }

    public DateTime? ConfirmedAt
    {
      get => PropertyHelper.Get(Model?.ConfirmedAt == null || Model?.ConfirmedAt == DateTime.MinValue ? null : Model?.ConfirmedAt);
      set
      {
        PropertyHelper.Set(value);

        if (Model != null)
          Model.ConfirmedAt = value;
      }
    }

    public string ConfirmedByJruzId
    {
      get => PropertyHelper.Get(Model?.ConfirmedByJruzId);
      set
      {
        PropertyHelper.Set(value);

        if (Model != null)
          Model.ConfirmedByJruzId = value;
      }
    }

    public EhError EhError
    {
      // An empty EhError is written to the model as an empty string, not as serialised null.
      get => PropertyHelper.Get(default(EhError));
      set
      {
        PropertyHelper.Set(value);

        if (Model != null)
        {
          if (value == null)
            Model.EhErrorJson = string.Empty;
          else
            Model.EhErrorJson = value.ToJson();
        }
      }
    }

    public ObservableCollection<JruzCodingSchemeEntry> ExamKinds
    {
      get => PropertyHelper.Get<ObservableCollection<JruzCodingSchemeEntry>>();
      set => PropertyHelper.Set(value);
    }

    public JruzCodingSchemeEntry? ExamKind
    {
      get => PropertyHelper.Get<JruzCodingSchemeEntry?>();
      set
      {
        // Same loading guard and normalisation as CloseReason, applied to the exam-kind fields of
        // the model.
        if (!IsLoaded) return;

        var examKind = value == default(JruzCodingSchemeEntry) ? null : value;

        PropertyHelper.Set(examKind);

        if (Model != null)
        {
          if (examKind == null)
          {
            Model.ExamKindJruzCodeValue = null;
            Model.ExamKindJruzCsVersion = 0;
            Model.ExamKindJruzDisplayName = null;
          }
          else
          {
            Model.ExamKindJruzCodeValue = value.Value.Value;
            Model.ExamKindJruzCsVersion = value.Value.Version;
            Model.ExamKindJruzDisplayName = value.Value.DisplayName;
          }
        }
      }
    }

    public string ExtId
    {
      get => PropertyHelper.Get(Model?.ExtId);
      set
      {
        PropertyHelper.Set(value);

        if (Model != null)
          Model.ExtId = value;
      }
    }

    public TypCasovehoIntervalu IntervalType
    {
      // DoplnkoveOrdinacneHodiny is the interval type used whenever no model is present.
      get => PropertyHelper.Get(Model?.IntervalType ?? TypCasovehoIntervalu.DoplnkoveOrdinacneHodiny);
      set
      {
        PropertyHelper.Set(value);

        if (Model != null)
          Model.IntervalType = value;
      }
    }

    public int IsooId
    {
      get => PropertyHelper.Get(Model?.IsooId ?? 0);
      set
      {
        PropertyHelper.Set(value);

        if (Model != null)
          Model.IsooId = value;
      }
    }

    public int IsPzsId
    {
      get => PropertyHelper.Get(Model?.IsPzsId ?? 0);
      set
      {
        PropertyHelper.Set(value);

        if (Model != null)
          Model.IsPzsId = value;
      }
    }

    public string Note
    {
      get => PropertyHelper.Get(Model?.Note);
      set
      {
        PropertyHelper.Set(value);

        if (Model != null)
          Model.Note = value;
      }
    }

    public string Number
    {
      get => PropertyHelper.Get(Model?.Number);
      set
      {
        PropertyHelper.Set(value);

        if (Model != null)
          Model.Number = value;
      }
    }

    public string OupzsJruzId
    {
      get => PropertyHelper.Get(Model?.OupzsJruzId);
      set
      {
        PropertyHelper.Set(value);

        if (Model != null)
          Model.OupzsJruzId = value;
      }
    }

    public string PatientBirthYear
    {
      get => PropertyHelper.Get(Model?.PatientBirthYear);
      set
      {
        PropertyHelper.Set(value);

        if (Model != null)
          Model.PatientBirthYear = value;
      }
    }

    public string PatientEmail
    {
      get => PropertyHelper.Get(Model?.PatientEmail);
      set
      {
        PropertyHelper.Set(value);

        if (Model != null)
          Model.PatientEmail = value;
      }
    }

    public string PatientFirstName
    {
      get => PropertyHelper.Get(Model?.PatientFirstName);
      set
      {
        PropertyHelper.Set(value);

        if (Model != null)
          Model.PatientFirstName = value;
      }
    }

    public string PatientFullName => PropertyHelper.Calculated(() =>
      $"{PatientFirstName} {PatientLastName}".Trim());

    /// <summary>
    /// Recalculated when the email or phone changes; it reads the validation indexer, so a value
    /// counts only if it is non-blank and has no validation message. Example: email filled and
    /// valid, phone empty gives true.
    /// </summary>
    public bool PatientHasAnyValidContact => PropertyHelper.Calculated(() =>
    {
      var isEmailOK = !string.IsNullOrWhiteSpace(PatientEmail) && string.IsNullOrWhiteSpace(this["PatientEmail"]);
      var isPhoneOK = !string.IsNullOrWhiteSpace(PatientPhone) && string.IsNullOrWhiteSpace(this["PatientPhone"]);
      return isEmailOK || isPhoneOK;
    }
   );

    public long PatientIsPzsId
    {
      get => PropertyHelper.Get(Model?.PatientIsPzsId ?? 0);
      set
      {
        PropertyHelper.Set(value);

        if (Model != null)
          Model.PatientIsPzsId = value;
      }
    }

    public string PatientJruzId
    {
      get => PropertyHelper.Get(Model?.PatientJruzId);
      set
      {
        PropertyHelper.Set(value);

        if (Model != null)
          Model.PatientJruzId = value;
      }
    }

    public string PatientLastName
    {
      get => PropertyHelper.Get(Model?.PatientLastName);
      set
      {
        PropertyHelper.Set(value);

        if (Model != null)
          Model.PatientLastName = value;
      }
    }

    public string PatientPhone
    {
      get => PropertyHelper.Get(Model?.PatientPhone);
      set
      {
        PropertyHelper.Set(value);

        if (Model != null)
          Model.PatientPhone = value;
      }
    }

    public bool ShallSendNotification
    {
      get => PropertyHelper.Get(Model != null && Model.ShallSendNotification);
      set
      {
        PropertyHelper.Set(value);

        if (Model != null)
          Model.ShallSendNotification = value;
      }
    }

    public EHealthSendState? SendState
    {
      get => PropertyHelper.Get(Model?.SendState);
      set
      {
        PropertyHelper.Set(value);

        if (Model != null)
          Model.SendState = value;
      }
    }

    public StavObjednavky? Status
    {
      get => PropertyHelper.Get(Model?.Status);
      set
      {
        PropertyHelper.Set(value);

        if (Model != null)
          Model.Status = value;
      }
    }

    public DateTime? TermDate
    {
      get => PropertyHelper.Get(Model?.TermDate);
      set
      {
        PropertyHelper.Set(value);

        // A cleared term is stored in the model as DateTime.MinValue because the model field is
        // written with a non-null fallback.
        if (Model != null)
          Model.TermDate = value ?? DateTime.MinValue;
      }
    }

    #endregion Properties

    #region UI Aggregated Properties

    /// <summary>
    /// Each Can… flag requires the mode flag, no operation in progress and no validation errors, so
    /// any message from the indexer disables the matching action.
    /// </summary>
    public bool CanChangeAppointment => PropertyHelper.Calculated(() =>
      IsChangingAppointment && !IsBusy && !HasErrors);

    public bool CanCloseAppointment => PropertyHelper.Calculated(() =>
      IsClosingAppointment && !IsBusy && !HasErrors);

    public bool CanCreateAppointment => PropertyHelper.Calculated(() =>
      IsCreatingAppointment && !IsBusy && !HasErrors);

    /// <summary>
    /// Feeds CanExecuteSaveCommand, so the save command is available only when a create or change
    /// could follow it.
    /// </summary>
    public bool CanSave => PropertyHelper.Calculated(() =>
      CanCreateAppointment || CanChangeAppointment);

    public bool IsEditingContacts
    {
      get => PropertyHelper.Get(false);
      set => PropertyHelper.Set(value);
    }

    /// <summary>
    /// The interval type can be edited only on a confirmed appointment.
    /// </summary>
    public bool IsIntervalTypeReadOnly => PropertyHelper.Calculated(() => Status != StavObjednavky.Potvrdena);

    public bool IsSelected
    {
      get => PropertyHelper.Get(false);
      set => PropertyHelper.Set(value);
    }

    /// <summary>
    /// Starts read-only; nothing in this class changes it.
    /// </summary>
    public bool IsTermDateReadOnly
    {
      get => PropertyHelper.Get(true);
      set => PropertyHelper.Set(value);
    }

    /// <summary>
    /// Closing applies to a sent or attempted appointment still awaiting booking whose term and
    /// calendar have not been edited. Such an edit turns the same appointment into a change instead.
    /// </summary>
    public bool IsClosingAppointment => PropertyHelper.Calculated(() =>
      Action == AppointmentAction.Close ||
      !IsNew && Status == StavObjednavky.Nova &&
      (SendState == EHealthSendState.Error || SendState == EHealthSendState.Unknown || SendState == EHealthSendState.Ok)
      && Model != null && OriginalModel != null
      && Model.TermDate == OriginalModel.TermDate && Model.CalendarId == OriginalModel.CalendarId);

    public bool IsConfirmingAppointment => PropertyHelper.Calculated(() =>
      Action == AppointmentAction.Change ||
      !IsNew && Status == StavObjednavky.Potvrdena && Model != null && OriginalModel != null
      && Model.TermDate == OriginalModel.TermDate);

    /// <summary>
    /// Create applies to an appointment without a status that has not already been sent
    /// successfully, queued or expired, and whose term is unchanged.
    /// </summary>
    public bool IsCreatingAppointment => PropertyHelper.Calculated(() =>
      Action == AppointmentAction.Create ||
      !Status.HasValue && SendState != EHealthSendState.Expired && SendState != EHealthSendState.Ok && SendState != EHealthSendState.Queued
      && Model != null && OriginalModel != null
      && Model.TermDate == OriginalModel.TermDate);

    /// <summary>
    /// Change applies to a new or confirmed appointment whose term or calendar differs from the
    /// original; for example, moving a confirmed appointment to another day turns this on and turns
    /// IsConfirmingAppointment off.
    /// </summary>
    public bool IsChangingAppointment => PropertyHelper.Calculated(() =>
      Action == AppointmentAction.Change ||
      !IsNew && (Status == StavObjednavky.Potvrdena || Status == StavObjednavky.Nova) &&
      Model != null && OriginalModel != null &&
      (Model.TermDate != OriginalModel.TermDate || Model.CalendarId != OriginalModel.CalendarId));

    #endregion UI Aggregated Properties

    #region Methods

    /// <summary>
    /// Runs the send chosen by EvaluateAction and reports success only when no EhError remains
    /// afterwards; the send methods clear EhError before calling the service and rebuild it from
    /// the model after.
    /// </summary>
    protected override async Task<bool> AfterSuccessfulSaveAsync(bool wasNew)
    {
      if (Model == null) return false;

      AppointmentAction action = EvaluateAction();
      switch (action)
      {
        case AppointmentAction.Create:
          await CreateNewAppointmentAsync();
          break;

        case AppointmentAction.Change:
          await ChangeAppointmentAsync();
          break;

        case AppointmentAction.Close:
          await CloseAppointmentAsync();
          break;

        default: //Confirm or None
          break;
      }

      // Contact editing stays open only if an error is still present; otherwise it is turned off.
      IsEditingContacts &= EhError != null;

      await base.AfterSuccessfulSaveAsync(wasNew);

      return EhError == null;
    }

    /// <summary>
    /// Picks the send action after a save. An explicit Action wins; otherwise Status decides: none
    /// means Create, a confirmed appointment is Confirm unless its term or calendar changed, and a
    /// new one is Close or Change based on NewStatus or its edits. Any other status gives None, and
    /// Confirm and None send nothing.
    /// </summary>
    private AppointmentAction EvaluateAction()
    {
      if (Action != AppointmentAction.None) return Action;

      AppointmentAction appointmentAction = AppointmentAction.None;
      switch (Status)
      {
        case StavObjednavky.Potvrdena:
          // An unchanged term and calendar on a confirmed appointment means nothing needs to be
          // sent (Confirm).
          if (Model.TermDate == OriginalModel.TermDate && Model.CalendarId == OriginalModel.CalendarId)
            appointmentAction = AppointmentAction.Confirm;
          else
            appointmentAction = AppointmentAction.Change;
          break;

        // Example: Status Nova with NewStatus Zrusena gives Close; with no NewStatus and an edited
        // calendar it gives Change.
        case StavObjednavky.Nova:
          if (NewStatus.HasValue)
          {
            if (NewStatus == StavObjednavky.PacientSaNedostavil || NewStatus == StavObjednavky.Zrusena ||
                     NewStatus == StavObjednavky.Realizovana)
              appointmentAction = AppointmentAction.Close;
            else
              appointmentAction = AppointmentAction.Change;
          }
          else
          {
            if (Model.TermDate != OriginalModel.TermDate || Model.CalendarId != OriginalModel.CalendarId)
              appointmentAction = AppointmentAction.Change;
            else
              appointmentAction = AppointmentAction.Confirm;
          }
          break;

        case null:
          appointmentAction = AppointmentAction.Create;
          break;
      }

      return appointmentAction;
    }

    /// <summary>
    /// Replaces the edited appointment wholesale, then saves, which sends whatever EvaluateAction
    /// picks; the dialog is left only if the save reports success.
    /// </summary>
    public async Task ChangeAppointmentAsync(Appointment newAppointment)
    {
      Model = newAppointment;

      if (await SaveAsync())
        await LeaveAsync(true);
    }

    public async Task CloseAppointmentAsync(StavObjednavky status)
    {
      // Must be set before SaveAsync because EvaluateAction reads it; on failure it is kept so a
      // retry asks for the same status.
      NewStatus = status;
      if (await SaveAsync())
      {
        NewStatus = null;
        await LeaveAsync(true);
      }
    }

    public RelayCommand ChangeAppointmentCommand
    {
      get
      {
        // Created lazily on first access and reused, so the view always binds to the same command
        // instance.
        return _changeAppointmentCommand ?? (_changeAppointmentCommand = new RelayCommand(
          ExecuteChangeAppointment,
          CanExecuteChangeAppointment));
      }
    }

    /// <summary>
    /// Rechecks CanExecute because the command may be invoked after its state changed; it sends the
    /// change directly, without the database save that SaveAsync performs.
    /// </summary>
    private async void ExecuteChangeAppointment()
    {
      if (!ChangeAppointmentCommand.CanExecute(null)) return;
      await ChangeAppointmentAsync();
    }

    private bool CanExecuteChangeAppointment()
    {
      return CanChangeAppointment;
    }

    public RelayCommand<StavObjednavky> CloseAppointmentCommand
    {
      get
      {
        return _closeAppointmentCommand ?? (_closeAppointmentCommand = new RelayCommand<StavObjednavky>(
          ExecuteCloseAppointment,
          CanExecuteCloseAppointment));
      }
    }

    private async void ExecuteCloseAppointment(StavObjednavky status)
    {
      if (!CloseAppointmentCommand.CanExecute(status)) return;
      await CloseAppointmentAsync(status);
    }

    /// <summary>
    /// Marking an appointment as realised or as a no-show is refused while its term is still in the
    /// future; for example, a term tomorrow disables those two statuses but not cancellation. A
    /// null TermDate never blocks, because the lifted comparison is false.
    /// </summary>
    private bool CanExecuteCloseAppointment(StavObjednavky status)
    {
      if ((status == StavObjednavky.Realizovana || status == StavObjednavky.PacientSaNedostavil) && TermDate > DateTime.Now)
        return false;

      return CanCloseAppointment;
    }

    /// <summary>
    /// Sends a term change without a reason is skipped silently; the validation indexer reports the
    /// missing reason separately while IsChangingAppointment is true.
    /// </summary>
    private async Task ChangeAppointmentAsync()
    {
      SectionViewModelBase.Logger?.Trace("ChangeAppointmentAsync BEGIN");

      if (ChangeReason == null)
      {
        return;
      }

      Message = "Zmena termínu sa odosiela do systému eZdravie...";

      EhError = null;
      // Change time and identity are stamped into the model before sending so the service receives
      // them.
      ChangedAt = DateTime.Now;
      ChangedByJruzId = Services.OupzsJruzId;

      await Services.StartChangeAsync(new[] { Model }, ChangeReason.Value);
      // Re-running the Model setter re-reads every field, so anything written into the model
      // during the service call reaches the bindable properties, including EhError.
      Model = Model;
      Message = string.Empty;
      SectionViewModelBase.Logger?.Trace("ChangeAppointmentAsync END");
    }

    private async Task CloseAppointmentAsync()
    {
      SectionViewModelBase.Logger?.Trace("CloseAppointmentAsync BEGIN");

      Message = "eObjednanie sa uzatvára v systéme eZdravie...";
      EhError = null;

      // NewStatus is assumed to be set here; EvaluateAction returns Close for a new appointment
      // only when it is.
      Model.Status = NewStatus.Value;
      ClosedAt = DateTime.Now;
      ClosedByJruzId = Services.OupzsJruzId;

      await Services.StartCloseAsync(new[] { Model });

      Model = Model;
      Message = string.Empty;
      SectionViewModelBase.Logger?.Trace("CloseAppointmentAsync END");
    }

    private async Task CreateNewAppointmentAsync()
    {
      SectionViewModelBase.Logger?.Trace("CreateNewAppointmentAsync BEGIN");

      Message = "Nové eObjednanie sa odosiela do systému eZdravie...";
      EhError = null;

      // A newly created appointment is stamped as confirmed now by the current identity before
      // sending.
      ConfirmedAt = DateTime.Now;
      ConfirmedByJruzId = Services.OupzsJruzId;

      await Services.StartCreateAsync(new[] { Model });

      Model = Model;

      Message = string.Empty;
      SectionViewModelBase.Logger?.Trace("CreateNewAppointmentAsync END");
    }

    /// <summary>
    /// The base checks are bypassed while the registration dialog is being shown.
    /// </summary>
    public override async Task<bool> CanCloseAsync()
    {
      if (IsShowingRegistration)
        return await Task.FromResult(true);

      return await base.CanCloseAsync();
    }

    protected override bool CanExecuteSaveCommand()
    {
      return CanSave;
    }

    /// <summary>
    /// Builds an independent Appointment carrying every field that Copy transfers, including Id.
    /// </summary>
    protected override Appointment GetClone(Appointment source)
    {
      var clone = new Appointment();
      Copy(source, clone);
      return clone;
    }

    /// <summary>
    /// Compares ten fields against the original; identifiers, timestamps, calendar, coding-scheme
    /// codes and send state are not counted as modifications.
    /// </summary>
    public override bool IsModified => Model != null && OriginalModel != null &&
      (Model.TermDate != OriginalModel.TermDate ||
      Model.IntervalType != OriginalModel.IntervalType ||
      Model.Note != OriginalModel.Note ||
      Model.PatientBirthYear != OriginalModel.PatientBirthYear ||
      Model.PatientEmail != OriginalModel.PatientEmail ||
      Model.PatientFirstName != OriginalModel.PatientFirstName ||
      Model.PatientLastName != OriginalModel.PatientLastName ||
      Model.PatientPhone != OriginalModel.PatientPhone ||
      Model.ShallSendNotification != OriginalModel.ShallSendNotification ||
      Model.Status != OriginalModel.Status);

    public override string NewTitle { get => "Nové eObjednanie"; protected set { } }

    public override string NotNewTitle { get => "eObjednanie"; protected set { } }

    /// <summary>
    /// Reports the dialog result through the explicit IDialogViewModel member; assignments are
    /// ignored.
    /// </summary>
    public override object Result { get => ((IDialogViewModel)this).DialogResult; set { } }

    /// <summary>
    /// Opens contact editing whenever the newly set model has neither a valid email nor a valid
    /// phone.
    /// </summary>
    public override void SetModel(Appointment model)
    {
      base.SetModel(model);

      IsEditingContacts = !PatientHasAnyValidContact;
    }

    /// <summary>
    /// Identifies the view model by the appointment's external id; a null ExtId leaves only the
    /// prefix.
    /// </summary>
    protected override string ViewModelId => "AppointmentItemViewModel_" + ExtId;

    /// <summary>
    /// Logs and rethrows database failures so OnSaveAsync can turn them into an EhError; the status
    /// message is cleared whether or not the save succeeds.
    /// </summary>
    private async Task PureSaveAsync()
    {
      Message = "Ukladá sa do databázy...";

      try
      {
        await Database.SaveAppointmentAsync(Model);
      }
      catch (Exception ex)
      {
        SectionViewModelBase.Logger?.Error(ex, nameof(PureSaveAsync));
        throw;
      }
      finally
      {
        Message = string.Empty;
      }
    }

    protected override void Copy(Appointment source, Appointment target)
    {
      // A null source or target makes the copy a no-op rather than throwing.
      if (target == null || source == null) return;

      target.Id = source.Id;
      target.AsId = source.AsId;
      target.TermDate = source.TermDate;
      target.CalendarId = source.CalendarId;
      target.CalloutCode = source.CalloutCode;
      target.ChangedAt = source.ChangedAt;
      target.ChangedByJruzId = source.ChangedByJruzId;
      target.ClosedAt = source.ClosedAt;
      target.ClosedByJruzId = source.ClosedByJruzId;
      target.CloseReasonJruzCodeValue = source.CloseReasonJruzCodeValue;
      target.CloseReasonJruzCsVersion = source.CloseReasonJruzCsVersion;
      target.CloseReasonJruzDisplayName = source.CloseReasonJruzDisplayName;
      target.ConfirmedAt = source.ConfirmedAt;
      target.ConfirmedByJruzId = source.ConfirmedByJruzId;
      target.EhErrorJson = source.EhErrorJson;
      target.ExamKindJruzCodeValue = source.ExamKindJruzCodeValue;
      target.ExamKindJruzCsVersion = source.ExamKindJruzCsVersion;
      target.ExamKindJruzDisplayName = source.ExamKindJruzDisplayName;
      target.ExtId = source.ExtId;
      target.IsooId = source.IsooId;
      target.IsPzsId = source.IsPzsId;
      target.IntervalType = source.IntervalType;
      target.Note = source.Note;
      target.Number = source.Number;
      target.OupzsJruzId = source.OupzsJruzId;
      target.PatientBirthYear = source.PatientBirthYear;
      target.PatientEmail = source.PatientEmail;
      target.PatientFirstName = source.PatientFirstName;
      target.PatientIsPzsId = source.PatientIsPzsId;
      target.PatientJruzId = source.PatientJruzId;
      target.PatientLastName = source.PatientLastName;
      target.PatientPhone = source.PatientPhone;
      target.SendState = source.SendState;
      target.ShallSendNotification = source.ShallSendNotification;
      target.Status = source.Status;
    }

    /// <summary>
    /// Loading is marked incomplete and editing disabled while the coding schemes load, so the
    /// combo-box setters ignore writes during that time.
    /// </summary>
    public override async Task LoadDataAsync(object parameter)
    {
      IsLoaded = false;
      SetEditableNow(false);

      await LoadCodingSchemesAsync();

      IsLoaded = true;

      // Setting Model to null and back reruns the setter with IsLoaded now true, so the stored
      // close reason and exam kind are resolved against the freshly loaded lists.
      var model = Model;
      Model = null;
      Model = model;

      SetEditableNow(true);
    }

    /// <summary>
    /// Each list is fetched from the database only when empty, so repeated loads on the same
    /// instance reuse what is already present.
    /// </summary>
    private async Task LoadCodingSchemesAsync()
    {
      if (CloseReasons == null || CloseReasons.Count == 0)
      {
        var list = await Database.DajObjednaniaDovodyUzatvoreniaAsync();
        CloseReasons = new ObservableCollection<JruzCodingSchemeEntry>(
          list.OrderBy(x => x.DisplayName));
      }

      if (ExamKinds == null || ExamKinds.Count == 0)
      {
        var list = await Database.DajObjednaniaDruhyVysetreniaAsync();
        ExamKinds = new ObservableCollection<JruzCodingSchemeEntry>(
          list.OrderBy(x => x.DisplayName));
      }
    }

    public override async Task OnArriveAsync(object parameter)
    {
      // Only the first arrival does any work; later arrivals leave the state untouched.
      if (!HasArrived)
      {
        if (parameter is AppointmentItemParams param)
        {
          Action = param.Action;
          // When no registration is given or it is not registered, the registration dialog is
          // shown first and awaited before loading; its result is not inspected.
          if (param.Registration == null || !param.Registration.IsRegistered)
          {
            IsShowingRegistration = true;
            var result = await NavigationService.NavigateToAsync(new AppointmentRegistrationViewModel(Services, param.Registration));
            IsShowingRegistration = false;
          }

          await LoadDataAsync(parameter);

          HasArrived = true;
          IsLoaded = true;
        }
        else if (ArriveType == ArriveType.Opened)
        {
          // An opened arrival without parameters does nothing and leaves HasArrived false, so a
          // later arrival still runs the setup.
          await Task.CompletedTask;
        }
        else
        {
          HasArrived = true;
          IsLoaded = true;
        }
      }
    }

    /// <summary>
    /// Saves to the local database only; a failure is shown as an EhError with the exception
    /// message and reported as false instead of propagating.
    /// </summary>
    protected override async Task<bool> OnSaveAsync()
    {
      if (Model == null)
        return false;

      bool result = false;

      try
      {
        await PureSaveAsync();
        result = true;
      }
      catch (Exception ex)
      {
        EhError = new EhError(string.Empty, ex.Message)
        {
          Title = "Nepodarilo sa uložiť záznam."
        };
      }

      return result;
    }

    #endregion Methods

    #region IDataErrorInfo Members

    string System.ComponentModel.IDataErrorInfo.Error => string.Empty;

    public bool HasErrors
    {
      get => PropertyHelper.Get(false);
      set => PropertyHelper.Set(value);
    }

    /// <summary>
    /// Each read first drops the column's previous message, then revalidates and stores any new
    /// one, so HasErrors always reflects the latest message of every column read. Columns not
    /// listed below always validate as empty.
    /// </summary>
    public string this[string columnName]
    {
      get
      {
        if (Errors.ContainsKey(columnName))
        {
          RemoveError(columnName);
        }

        string result = string.Empty;

        switch (columnName)
        {
          case nameof(ChangeReason):
            if (IsChangingAppointment)
            {
              result = ViewModelHelper.CheckComboBoxSelectedItemIsNull(ChangeReason, "Dôvod zmeny");
            }
            break;

          case nameof(PatientEmail):
            // Email format is checked only in create mode; the pattern also accepts an empty
            // string, so a blank email passes here and is caught by the contact rule instead.
            if (IsCreatingAppointment)
            {
              // https://www.w3.org/TR/2012/WD-html-markup-20120329/input.email.html#input.email.attrs.value.single
              // as global regex at http://html5pattern.com/
              const string regex = @"(^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,18}|[0-9]{1,3})(\]?)$|^$)";
              string fieldName = "E-mail";
              string examples = "";
              result = ViewModelHelper.CheckTextBoxRegex(PatientEmail, fieldName, regex,
                "Pole '" + fieldName + "' nie je v tvare požadovanom systémom eZdravie." + examples, false);
            }
            break;

          // Combines both contacts: an error appears only when neither email nor phone is filled
          // and valid.
          case nameof(PatientHasAnyValidContact):
            result = PatientHasAnyValidContact ? string.Empty : "Musí byť správne zadaný aspoň jeden kontakt.";
            break;

          case nameof(PatientPhone):
            // Phone is checked only in create mode. The pattern takes a prefix of +421, 00421 or
            // 0, then nine digits in groups of three with optional single spaces, refusing some
            // listed leading digit groups; for example 0903123456 is 0 followed by 903 123 456. An
            // empty string also passes.
            if (IsCreatingAppointment)
            {
              // http://www.noviba.com/Slovenske_predvolby___kody_424.aspx?m=1
              // from https://guideline-list.org/category/controls/forms/text-boxes/
              const string regex = @"(^((((\+|00\s?)421)\s?)|0)(?!900|97|98|890|85|80|82)[0-9]{3} ?[0-9]{3} ?[0-9]{3}$|^$)";
              string fieldName = "Telefón";
              string examples = "\nNapr.:\n+421903123456\n00421334561245\n0212345678\n0903123456";
              result = ViewModelHelper.CheckTextBoxRegex(PatientPhone, fieldName, regex,
                "Pole '" + fieldName + "' musí byť v tvare požadovanom systémom eZdravie." + examples, false);
            }
            break;

          case nameof(CloseReason):
            if (IsClosingAppointment)
            {
              result = ViewModelHelper.CheckComboBoxSelectedItemIsNull(CloseReason, "Dôvod uzatvorenia");
            }
            break;
        }

        // Messages are trimmed so one made only of whitespace counts as no error.
        result = result.Trim();

        if (!string.IsNullOrWhiteSpace(result))
        {
          AddError(columnName, result);
        }

        return result;
      }
    }

    /// <summary>
    /// Holds at most one message per column; AddError relies on RemoveError having run first,
    /// because Dictionary.Add throws on a duplicate key.
    /// </summary>
    private IDictionary<string, string> Errors { get; set; } = new Dictionary<string, string>();

    private void RemoveError(string columnName)
    {
      Errors.Remove(columnName);
      // HasErrors is recomputed after every removal and addition so the Can… flags update as soon
      // as the last error clears.
      HasErrors = Errors.Count != 0;
    }

    private void AddError(string columnName, string result)
    {
      Errors.Add(columnName, result);
      HasErrors = Errors.Count != 0;
    }
    #endregion IDataErrorInfo Members
  }
}
