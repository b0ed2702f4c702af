/*
 * Shows a dialog that lists one patient's exam restrictions, loaded either from the business layer
 * or from the remote eHealth client through a paging view model. On load, the dialog parameter
 * replaces the input. Depending on the input, the search dialog opens first, events are hooked and
 * a reload may start. An API load first resolves the patient's PatientJruzIdValue, from the
 * criteria or through one shared lookup task keyed on the birth number. It then runs a paged
 * query, and each page response becomes the Model through RefreshAsync. Items is rebuilt from
 * Model on every read, and any property change re-queries the three commands' CanExecute.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Nito.Mvvm;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Bl;
using SelroLor.EHealth.Bl.ExamRestriction;
using SelroLor.EHealth.Dal;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Ui.ViewModels.Base;
using SelroLor.Utils;
using SelroLor.Wpf;
using SelroLor.Wpf.Dialogs;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace SelroLor.EHealth.Ui.ViewModels.ExamRestriction
{
  public class ExamRestrictionListVm : EHealthViewModel<Bl.ExamRestriction.ExamRestrictionList>, IDialogViewModel, IHasViewModelId, IHasEHealthProcessState, IHasResult
  {
    /// <summary>
    /// The base class receives the client and birth number from input, and both may be null when
    /// input is null; LoadedAsync later replaces Input with the dialog parameter.
    /// </summary>
    public ExamRestrictionListVm(ExamRestrictionListInput input)
      : base(input?.Client, input?.PatientBirthNumber)
    {
      Input = input;
    }

    /// <summary>
    /// Backing field for IHasResult.Result; GetResultAsync does not read it.
    /// </summary>
    ExamRestrictionListResult _result;

    #region IHasEHealthProcessState

    /// <summary>
    /// The interface members forward to the base view model's busy flag and last error, so the
    /// dialog host and this class see the same state.
    /// </summary>
    bool IHasEHealthProcessState.IsBusy
    {
      get { return VmIsBusy; }
      set { VmIsBusy = value; }
    }

    IMessage IHasEHealthProcessState.EhError
    {
      get { return LastError; }
      set { LastError = value; }
    }

    #endregion IHasEHealthProcessState

    #region IDialogViewModel

    /// <summary>
    /// Closing is never refused.
    /// </summary>
    Task<bool> IDialogViewModel.CanCloseAsync()
    {
      return Task.FromResult(true);
    }

    Task IDialogViewModel.ClosedAsync()
    {
      return Task.CompletedTask;
    }

    object IDialogViewModel.DefaultResult { get; } = null;

    bool? IDialogViewModel.DialogResult { get; set; }

    bool IDialogViewModel.IsCancelUnavailable { get; } = false;

    bool IDialogViewModel.IsMaximizeUnavailable { get; } = false;

    bool IDialogViewModel.IsMinimizeUnavailable { get; } = false;

    bool IDialogViewModel.HandleKeyChar(char keyChar)
    {
      return false;
    }

    /// <summary>
    /// The order matters: the search dialog is opened before events are hooked and before Start,
    /// and Start loads immediately only for ShowItems.
    /// </summary>
    Task IDialogViewModel.LoadedAsync(object parameter)
    {
      Input = parameter as ExamRestrictionListInput;

      if (Input.ShowAction == ExamRestrictionListShowAction.ShowSearchCriteria)
      {
        ShowSearchCriteria();
      }

      HookViewModelEvents();

      Start();

      return Task.CompletedTask;
    }

    /// <summary>
    /// Undoes exactly what HookViewModelEvents attached, so a reloaded dialog does not get double
    /// subscriptions.
    /// </summary>
    Task IDialogViewModel.UnloadedAsync()
    {
      UnhookViewModelEvents();

      return Task.CompletedTask;
    }

    string IHasViewModelId.ViewModelId { get { return nameof(ExamRestrictionListVm); } }

    #endregion IDialogViewModel

    #region IHasResult

    Task<object> IHasResult.GetResultAsync()
    {
      return Task.FromResult((object)null);
    }

    object IHasResult.Result
    {
      get { return _result; }
      // A value of any other type is stored as null because of the as-cast.
      set { Set(ref _result, value as ExamRestrictionListResult); }
    }

    #endregion IHasResult

    EHealthPagingViewModel<VyhladajMojeRestrikcieZaznamovVystup, Bl.ExamRestriction.ExamRestrictionList, RestrikcnyZaznam> _pagingVm;

    /// <summary>
    /// Created on first access with this view model as its owner, so Hook, Unhook and queries all
    /// use the same pager.
    /// </summary>
    public EHealthPagingViewModel<VyhladajMojeRestrikcieZaznamovVystup, Bl.ExamRestriction.ExamRestrictionList, RestrikcnyZaznam> PagingVm =>
      _pagingVm ?? (_pagingVm = new EHealthPagingViewModel<VyhladajMojeRestrikcieZaznamovVystup, Bl.ExamRestriction.ExamRestrictionList, RestrikcnyZaznam>(this));

    private void HookViewModelEvents()
    {
      PropertyChanged += ExamRestrictionListVm_PropertyChanged;

      PagingVm.Hook();
    }

    private void UnhookViewModelEvents()
    {
      PropertyChanged -= ExamRestrictionListVm_PropertyChanged;

      PagingVm.Unhook();
    }

    /// <summary>
    /// Every property change, whatever its name, ends in OnPropertiesChanged.
    /// </summary>
    private void ExamRestrictionListVm_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      OnPropertiesChanged(e.PropertyName);
    }

    /// <summary>
    /// The name is ignored; all three commands re-evaluate CanExecute on every call, so busy-state
    /// or selection changes enable or disable buttons at once.
    /// </summary>
    private void OnPropertiesChanged(string propertyName = null)
    {
      ReloadCommand.NotifyCanExecuteChanged();
      ShowSearchCriteriaCommand.NotifyCanExecuteChanged();
      EditCurrentItemCommand.NotifyCanExecuteChanged();
    }

    #region Model

    /// <summary>
    /// ShowSearchCriteria is already handled in LoadedAsync, so here only ShowItems triggers a
    /// load; None leaves the list empty until the user acts.
    /// </summary>
    private void Start()
    {
      switch (Input.ShowAction)
      {
        case ExamRestrictionListShowAction.None:
          break;

        case ExamRestrictionListShowAction.ShowSearchCriteria:
          break;

        case ExamRestrictionListShowAction.ShowItems:
          ReloadListAsync();
          break;

        default:
          break;
      }
    }

    /// <summary>
    /// Each new model's CollectionChanged raises Items, so later edits to the list rebuild the
    /// displayed collection; the patient line and commands are refreshed too.
    /// </summary>
    protected override void OnModelChanged(Bl.ExamRestriction.ExamRestrictionList oldValue, Bl.ExamRestriction.ExamRestrictionList newValue)
    {
      base.OnModelChanged(oldValue, newValue);

      if (newValue != null)
      {
        newValue.CollectionChanged += (sender, args) => OnPropertyChanged(nameof(Items));
      }

      OnPropertyChanged(nameof(Items));
      OnPropertyChanged(nameof(PatientInfoLine));
      OnPropertiesChanged();
    }

    #endregion Model

    #region ActiveSearchCriteria

    private ExamRestrictionSearchCriteria _activeSearchCriteria = null;

    /// <summary>
    /// Assigned only after an API query finishes without throwing, and then reused by
    /// ReloadEhItemsAsync as the default criteria.
    /// </summary>
    public ExamRestrictionSearchCriteria ActiveSearchCriteria
    {
      get { return _activeSearchCriteria; }
      set { Set(ref _activeSearchCriteria, value); }
    }

    #endregion ActiveSearchCriteria

    #region CurrentItem

    ExamRestrictionDisplayVm _currentItem = null;
    public ExamRestrictionDisplayVm CurrentItem
    {
      get { return _currentItem; }
      set { Set(ref _currentItem, value); }
    }

    #endregion CurrentItem

    #region Input

    private ExamRestrictionListInput _input = null;
    public ExamRestrictionListInput Input
    {
      get { return _input; }
      set
      {
        // Set returns true only when the value actually changes, so dependent notifications fire
        // only then.
        if (Set(ref _input, value))
        {
          OnPropertyChanged(nameof(PatientInfoLine));
          OnPropertiesChanged();
        }
      }
    }

    #endregion Input

    #region Items

    /// <summary>
    /// A fresh collection of display view models is built on every read, one per model record, each
    /// given the client, birth number and this list; it is null while there is no model.
    /// </summary>
    public ObservableCollection<ExamRestrictionDisplayVm> Items
    {
      get
      {
        return Model == null
          ? null
          : new ObservableCollection<ExamRestrictionDisplayVm>(Model.Select(r => new ExamRestrictionDisplayVm(Client, PatientBirthNumber, r, this)));
      }
    }

    #endregion Items

    #region PatientInfoLine

    public string PatientInfoLine
    {
      get
      {
        // Example: first "F", last "L", birth number "1", insurer "2" gives "F L\n1\n2" and then
        // "F L, 1, 2". Missing names leave " \n1\n2", which trims to "1, 2". All values null trim
        // to an empty string.
        string result = $"{Input?.PatientFirstName} {Input?.PatientLastName}\n{Input?.PatientBirthNumber}\n{Input?.PatientInsurerCode}";

        return result.Trim().Replace("\n", ", ");
      }
    }

    #endregion PatientInfoLine

    #region PatientJruzIdValue

    /// <summary>
    /// Once set, StartInitPatientJruzIdValueTaskAsync skips the remote lookup, so the id is fetched
    /// at most once per successful value.
    /// </summary>
    private string _patientJruzIdValue = null;

    public string PatientJruzIdValue
    {
      get { return _patientJruzIdValue; }
      set { Set(ref _patientJruzIdValue, value); }
    }

    #endregion PatientJruzIdValue

    #region EditCurrentItemCommand

    public RelayCommand EditCurrentItemCommand
    {
      get
      {
        // Net effect: enabled when not busy, an item is selected, its record state is not Canceled
        // and its send state is not Queued. For example, a Draft item with a Queued send state
        // stays disabled.
        return _editCurrentItemCommand ?? (_editCurrentItemCommand = new RelayCommand(
          () => EditCurrentItem(),
          () => !VmIsBusy && CurrentItem != null && (CurrentItem.Model.EHealthRecordState != EHealthRecordState.Draft || CurrentItem.Model.EHealthSendState != EHealthSendState.Queued) && CurrentItem.Model.EHealthRecordState != EHealthRecordState.Canceled && CurrentItem.Model.EHealthSendState != EHealthSendState.Queued
          ));
      }
    }

    RelayCommand _editCurrentItemCommand = null;

    #endregion EditCurrentItemCommand

    #region ReloadCommand

    public RelayCommand ReloadCommand
    {
      get
      {
        // Disabled while busy, so a reload cannot start during a running lookup or page query.
        return _reloadCommand ?? (_reloadCommand = new RelayCommand(
          () => ReloadListAsync(),
          () => !VmIsBusy
          ));
      }
    }

    RelayCommand _reloadCommand = null;

    /// <summary>
    /// Nothing awaits this method, so exceptions are caught and logged here. Any ItemsType other
    /// than DbItems, including unknown values, takes the API path.
    /// </summary>
    private async void ReloadListAsync()
    {
      try
      {
        switch (Input.ItemsType)
        {
          case ExamRestrictionListItemsType.DbItems:
            await ReloadDbItemsAsync();
            break;

          case ExamRestrictionListItemsType.EhItems:
            await ReloadEhItemsAsync();
            break;

          default:
            await ReloadEhItemsAsync();
            break;
        }
      }
      catch (Exception ex)
      {
        Logger?.Error(ex, $"ReloadListAsync THROW");
      }
    }

    /// <summary>
    /// Loads the business-layer list without search criteria or patient lookup.
    /// </summary>
    private async Task ReloadDbItemsAsync()
    {
      ResetResults();

      await RefreshAsync<Bl.ExamRestriction.ExamRestrictionList>(async () => await Bl.ExamRestriction.ExamRestrictionList.GetExamRestrictionListAsync());
    }

    /// <summary>
    /// Criteria precedence: explicit argument, then the last successful criteria, then the input's
    /// criteria, then an empty new instance.
    /// </summary>
    private async Task ReloadEhItemsAsync(ExamRestrictionSearchCriteria searchCriteria = null)
    {
      if (searchCriteria == null)
        searchCriteria = ActiveSearchCriteria ?? Input?.SearchCriteria ?? new ExamRestrictionSearchCriteria();

      ResetResults();

      await InitPatientAndLoadEhItemsAsync(searchCriteria);
    }

    #endregion ReloadCommand

    #region SearchCriteria

    /// <summary>
    /// Built once from Input.SearchCriteria at first access; a later Input change does not rebuild
    /// it, so the dialog keeps its edited values.
    /// </summary>
    public ExamRestrictionSearchCriteriaVm _searchCriteriaVm = null;
    public ExamRestrictionSearchCriteriaVm SearchCriteriaVm =>
      _searchCriteriaVm ?? (_searchCriteriaVm = new ExamRestrictionSearchCriteriaVm(Input?.SearchCriteria));

    #endregion SearchCriteria

    #region ShowSearchCriteriaCommand

    public RelayCommand ShowSearchCriteriaCommand
    {
      get
      {
        return _showSearchCriteriaCommand ?? (_showSearchCriteriaCommand = new RelayCommand(
          () => ShowSearchCriteria(),
          () => !VmIsBusy
          ));
      }
    }

    RelayCommand _showSearchCriteriaCommand = null;

    #endregion ShowSearchCriteriaCommand

    /// <summary>
    /// The selection is cleared before loading so edit stays disabled until the user picks an item
    /// from the new results.
    /// </summary>
    private void ResetResults()
    {
      CurrentItem = default;
      Items?.Clear();
    }

    /// <summary>
    /// Only a dialog result of type ExamRestrictionSearchCriteria triggers an API reload; a
    /// dismissal or any other result does nothing.
    /// </summary>
    private async void ShowSearchCriteria()
    {
      if (DialogService.ShowDismissable(SearchCriteriaVm) is ExamRestrictionSearchCriteria searchCriteria)
      {
        try
        {
          await ReloadEhItemsAsync(searchCriteria);
        }
        catch (Exception ex)
        {
          Logger?.Error(ex, $"ShowSearchCriteria THROW");
        }
      }
    }

    #region Title

    /// <summary>
    /// A null input or item type falls to the default and shows the eHealth title.
    /// </summary>
    public string Title
    {
      get
      {
        switch (Input?.ItemsType)
        {
          case ExamRestrictionListItemsType.DbItems:
            return "Zoznam reštrikcií";

          case ExamRestrictionListItemsType.EhItems:
            return "eZdravie: Zoznam reštrikcií";

          default:
            return "eZdravie: Zoznam reštrikcií";
        }
      }
    }

    #endregion Title

    /// <summary>
    /// Sets the dialog result and also sends it as a message, so the host can close the window.
    /// </summary>
    private void Close()
    {
      ((IDialogViewModel)this).DialogResult = true;
      DialogResultMessage.Send(this, true);
    }

    /// <summary>
    /// Expects CurrentItem and Input to be non-null, which the command's CanExecute ensures for the
    /// selection. The patient details are copied so the edit dialog shows the same patient.
    /// </summary>
    public void EditCurrentItem()
    {
      var viewModelInput = new ExamRestrictionInput()
      {
        DisplayItem = CurrentItem.Model,
        PatientBirthNumber = Input.PatientBirthNumber,
        PatientFirstName = Input.PatientFirstName,
        PatientInsurerCode = Input.PatientInsurerCode,
        PatientLastName = Input.PatientLastName,
      };

      var viewModel = new ExamRestrictionEditGetterVm(viewModelInput, Input.Client);

      // Opens the nested edit dialog at 1024 by 768; a result of another type becomes null.
      var result = DialogService.ShowDialog(viewModel, viewModelInput, 1024, 768) as ExamRestrictionResult;

      ProcessEditResult(result);
    }

    /// <summary>
    /// Only a positive result reloads the list; null or negative results leave it as is.
    /// </summary>
    private void ProcessEditResult(ExamRestrictionResult result)
    {
      if (result == null)
        return;

      if (result.IsPositive)
      {
        ReloadListAsync();
      }
    }

    #region - Eh API -

    /// <summary>
    /// The pending id lookup, shared so that overlapping callers await one request instead of
    /// starting several.
    /// </summary>
    Task _initPatientJruzIdValueTask = null;

    /// <summary>
    /// The id must be written into the criteria before LoadEhItemsAsync converts them with ToEhApi.
    /// </summary>
    private async Task InitPatientAndLoadEhItemsAsync(ExamRestrictionSearchCriteria searchCriteria)
    {
      await InitSearchCriteriaPatientAsync(searchCriteria);
      await LoadEhItemsAsync(searchCriteria);
    }

    /// <summary>
    /// An id already in the criteria wins and is cached. Otherwise the lookup runs, and an empty
    /// result sets an error and throws, which stops the load. The found id is written back into the
    /// caller's criteria object.
    /// </summary>
    private async Task InitSearchCriteriaPatientAsync(ExamRestrictionSearchCriteria searchCriteria)
    {
      if (!string.IsNullOrWhiteSpace(searchCriteria.PatientJruzIdValue))
      {
        PatientJruzIdValue = searchCriteria.PatientJruzIdValue;
        return;
      }

      await StartInitPatientJruzIdValueTaskAsync();

      if (string.IsNullOrWhiteSpace(PatientJruzIdValue))
      {
        LastError = new ErrorMessage("Nepodarilo sa nájsť pacienta v NZIS.", "Chyba pri načítaní pacienta z NZIS");
        throw new Exception("Nepodarilo sa nájsť pacienta v NZIS.");
      }

      searchCriteria.PatientJruzIdValue = PatientJruzIdValue;
    }

    /// <summary>
    /// A task is started only when no id is cached and none is pending. The finally clears the
    /// field, so a failed lookup can be retried on the next load.
    /// </summary>
    private async Task StartInitPatientJruzIdValueTaskAsync()
    {
      Logger?.Trace($"StartInitPatientJruzIdValueTaskAsync BEGIN");

      if (string.IsNullOrWhiteSpace(PatientJruzIdValue) && _initPatientJruzIdValueTask == null)
      {
        _initPatientJruzIdValueTask = InitPatientJruzIdValueAsync();
      }

      if (_initPatientJruzIdValueTask != null)
      {
        try
        {
          await _initPatientJruzIdValueTask;
        }
        catch
        {
          throw;
        }
        finally
        {
          _initPatientJruzIdValueTask = null;
        }
      }

      Logger?.Trace($"StartInitPatientJruzIdValueTaskAsync END");
    }

    /// <summary>
    /// The busy flag disables the commands during the call. An EhException keeps its own error
    /// message; other errors are wrapped, and both are rethrown to the caller.
    /// </summary>
    private async Task InitPatientJruzIdValueAsync()
    {
      Logger?.Trace($"InitPatientJruzIdValueAsync BEGIN");

      if (string.IsNullOrWhiteSpace(PatientJruzIdValue))
      {
        VmIsBusy = true;

        try
        {
          Message = "Hľadám pacienta v NZIS...";

          var jruz = await Client.GetPatientJruzIdAsync(PatientBirthNumber);
          PatientJruzIdValue = jruz.Value;
        }
        catch (EhException ex)
        {
          LastError = ex.EhError;

          Logger?.Error(ex, $"InitPatientJruzIdValueAsync THROW");
          throw;
        }
        catch (Exception ex)
        {
          LastError = new ErrorMessage(ex.Message, "Chyba pri načítaní pacienta z NZIS");

          Logger?.Error(ex, $"InitPatientJruzIdValueAsync THROW");
          throw;
        }
        finally
        {
          VmIsBusy = false;
          Message = String.Empty;
        }
      }

      Logger?.Trace($"InitPatientJruzIdValueAsync END");
    }

    /// <summary>
    /// LastError is cleared first, so only errors from this query remain visible.
    /// </summary>
    private async Task LoadEhItemsAsync(ExamRestrictionSearchCriteria searchCriteria)
    {
      Logger?.Trace($"LoadEhItemsAsync BEGIN");

      VmIsBusy = true;
      LastError = null;

      try
      {
        Message = "Načítavam reštrikcie z NZIS...";

        // A date equal to today is replaced by the current time, for example today at midnight
        // becomes today at the present clock time. This mutates the caller's criteria.
        if (searchCriteria.RestrictionDate.HasValue && searchCriteria.RestrictionDate.Value.Date == DateTime.Today)
        {
          searchCriteria.RestrictionDate = DateTime.Now;
        }

        await PagingVm.RunNewQueryAsync(
          searchCriteria.ToEhApi(),
          (i) =>
          {
            // Each page request receives the same adjustment, so every page call sends today's
            // date with the current time.
            var vstup = (VyhladajMojeRestrikcieZaznamovVstup)i;

            if (vstup.DatumRestrikcie.HasValue && vstup.DatumRestrikcie.Value.Date == DateTime.Today)
            {
              vstup.DatumRestrikcie = DateTime.Now;
            }

            return Client.GetExamRestrictionsAsync(vstup);

          },
          async (i, r) => await ProcessAndRefreshEhItemsResponseAsync((VyhladajMojeRestrikcieZaznamovVstup)i, r),
          (r) => r.RestrikcneZaznamy
          );

        // Saved only on success, so a failed query does not replace the criteria used by the next
        // reload.
        ActiveSearchCriteria = searchCriteria;
      }
      catch (EhException ex)
      {
        LastError = ex.EhError;

        Logger?.Error(ex, $"LoadEhItemsAsync THROW");
        throw;
      }
      catch (Exception ex)
      {
        Logger?.Error(ex, $"LoadEhItemsAsync THROW");
        throw;
      }
      finally
      {
        VmIsBusy = false;
        Message = String.Empty;

        Logger?.Trace($"LoadEhItemsAsync END");
      }
    }

    private async Task<Bl.ExamRestriction.ExamRestrictionList> ProcessEhItemsResponseAsync(VyhladajMojeRestrikcieZaznamovVstup input, VyhladajMojeRestrikcieZaznamovVystup response)
    {
      // "No data found" comes as the response's warning and is a valid answer rather than an
      // error, so an empty list is shown without an info message. A regular answer with zero
      // records reports an informational message instead.
      if (response.ResponseMessage?.Type == MessageType.Warning)
      {
        // Autorizácia bola vykonaná, ale nenašiel sa záznam s vybranými parametrami
        return await ExamRestrictionList.CreateListAsync() as Bl.ExamRestriction.ExamRestrictionList;
      }
      else
      {
        if (response.RestrikcneZaznamy.Count == 0)
        {
          LastError = new InfoMessage("Pre súčasné parametre neboli nájdené žiadne záznamy.");
        }

        // Even with zero records, a list is still built from the response and passed on.
        return await Bl.ExamRestriction.ExamRestrictionList.GetExamRestrictionListAsync(response.RestrikcneZaznamy, Client);
      }
    }

    /// <summary>
    /// Update self by new internal List produced from the API response
    /// </summary>
    /// <param name="response">Http response</param>
    private async Task<Bl.ExamRestriction.ExamRestrictionList> ProcessAndRefreshEhItemsResponseAsync(VyhladajMojeRestrikcieZaznamovVstup input, VyhladajMojeRestrikcieZaznamovVystup response)
    {
      // The list produced from each page response goes through RefreshAsync and is returned to the
      // pager.
      return await RefreshAsync<Bl.ExamRestriction.ExamRestrictionList>(async () => await ProcessEhItemsResponseAsync(input, response));
    }

    #endregion - Eh API -
  }
}
