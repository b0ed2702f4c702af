/*
 * Shows one patient's sick notes in a dialog and offers commands to create, edit, continue,
 * cancel, summarize or open the history of the selected note. The notes come from one of three
 * sources: SickNoteList's parameterless loader, a search through the EHealth client, or the
 * history of one item. LoadedAsync takes the input, may open the search dialog, hooks property and
 * paging events, and for ShowItems starts a reload chosen by ItemsType. Remote loads first resolve
 * PatientJruzIdValue through one shared task, then pass a request to the paging view model, which
 * turns each response into a new SickNoteList model. Child edit dialogs return a
 * SickNoteListResult that either triggers a reload or closes this dialog with that result.
 */
using Csla;
using CommunityToolkit.Mvvm.Input;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Bl;
using SelroLor.EHealth.Bl.SickNote;
using SelroLor.EHealth.Events;
using SelroLor.EHealth.Ui.ViewModels.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using SelroLor.EHealth.Params;
using Utils.Fx.Extensions;
using SelroLor.Wpf;
using SelroLor.Wpf.Dialogs;
using System.Collections.ObjectModel;
using System.Windows;
using SelroLor.EHealth.Dal;
using SelroLor.CslaNet.ViewModels;
using SelroLor.Utils;
using System.Windows.Controls;

namespace SelroLor.EHealth.Ui.ViewModels.SickNote
{
	public partial class SickNoteListVm : EHealthViewModel<SickNoteList>, IDialogViewModel, IHasViewModelId, IHasResult, IHasEHealthProcessState
	{
		/// <summary>
		/// Only the client and birth number go to the base class. Input is assigned here but is
		/// replaced by the dialog parameter in LoadedAsync.
		/// </summary>
		public SickNoteListVm(SickNoteListInput input)
		    : base(input?.Client, input?.PatientBirthNumber)
		{
		    Input = input;
		}

		/// <summary>
		/// Backing field for IHasResult.Result. It holds only a SickNoteListResult or null.
		/// </summary>
		private SickNoteListResult _result;

        /// <summary>
        /// Created lazily by PagingVm and bound to this view model. It runs every remote query and
        /// page change for both the items and the history lists.
        /// </summary>
        private EHealthPagingViewModel<EHealthResponseParamsBase, SickNoteList, PotvrdenieDocasnejPraceneschopnosti> _pagingVm;

		/// <summary>
		/// Set only after a remote search succeeds. A later reload reuses these criteria before
		/// falling back to Input.SearchCriteria.
		/// </summary>
		private SickNoteSearchCriteria _activeSearchCriteria;

		private SickNoteDisplayVm _currentItem;

		private SickNoteListInput _input;

		/// <summary>
		/// Once this value is non-blank, no further patient lookup is started. It is also copied
		/// into search criteria and into cancelled records.
		/// </summary>
		private string _patientJruzIdValue;

		private RelayCommand _cancelCurrentItemCommand;

		private RelayCommand _createContinuedFromCurrentItemCommand;

		private RelayCommand _createNewCommand;

		private RelayCommand _editCurrentItemCommand;

		private RelayCommand _reloadCommand;

		private RelayCommand _showCurrentItemHistoryCommand;

		private RelayCommand _showCurrentItemSummaryCommand;

		private RelayCommand _showSearchCriteriaCommand;

        public SickNotesSearchCriteriaViewModel _searchCriteriaVm;

		/// <summary>
		/// Pending patient lookup shared by concurrent callers. It is cleared after it is awaited,
		/// so a failed lookup can be retried on the next load.
		/// </summary>
		private Task _initPatientJruzIdValueTask;

        async Task<Boolean> IDialogViewModel.CanCloseAsync()
        {
            return await Task.FromResult(true);
        }

        async Task IDialogViewModel.ClosedAsync()
        {
            await Task.CompletedTask;
        }

        Boolean IDialogViewModel.HandleKeyChar(Char keyChar)
        {
            return false;
        }

        async Task IDialogViewModel.LoadedAsync(Object parameter)
        {
            // The dialog parameter must be a SickNoteListInput. It overrides the constructor's
            // input, and every later step reads Input without a null check.
            Input = parameter as SickNoteListInput;

            if (Input.ShowAction == SickNoteListShowAction.ShowSearchCriteria)
            {
                // The search dialog is opened before events are hooked. For this action Start does
                // nothing, because a confirmed search performs the load itself.
                ShowSearchCriteria();
            }

            // Hooking here and unhooking in UnloadedAsync keeps the property handler and paging
            // events active only while the dialog is loaded.
            HookViewModelEvents();

            Start();

            await Task.CompletedTask;
        }

        async Task IDialogViewModel.UnloadedAsync()
        {
            UnhookViewModelEvents();
            await Task.CompletedTask;
        }

        async Task<Object> IHasResult.GetResultAsync()
        {
            return await Task.FromResult((Object)null);
        }


        Object IDialogViewModel.DefaultResult => null;

        Boolean? IDialogViewModel.DialogResult { get; set; }

        Boolean IDialogViewModel.IsCancelUnavailable => false;

        Boolean IDialogViewModel.IsMaximizeUnavailable => false;

        Boolean IDialogViewModel.IsMinimizeUnavailable => false;

        String IHasViewModelId.ViewModelId => "SickNoteListVm";

        Object IHasResult.Result
		{
			get => _result;
			// Values of any other type are stored as null. ProcessResult then treats them as if
			// there were no result.
			set => Set(ref _result, value as SickNoteListResult, "Result");
		}

		IMessage IHasEHealthProcessState.EhError
		{
			// Lets shared EHealth processing code report errors through this view model's
			// LastError.
			get => LastError;
			set => LastError = value;
		}

		Boolean IHasEHealthProcessState.IsBusy
		{
			get => VmIsBusy;
			set => VmIsBusy = value;
		}

		/// <summary>
		/// Also drives the nested history dialog opened by ShowCurrentItemHistory. That dialog's
		/// input always has ItemsType EhHistory.
		/// </summary>
		public Boolean IsShowingHistory => Input.ItemsType == SickNoteListItemsType.EhHistory;

        /// <summary>
        ///     Stranok. Povoluje aj zmenu strany.
        /// </summary>
        public EHealthPagingViewModel<EHealthResponseParamsBase, SickNoteList, PotvrdenieDocasnejPraceneschopnosti> PagingVm => _pagingVm ?? (_pagingVm = new EHealthPagingViewModel<EHealthResponseParamsBase, SickNoteList, PotvrdenieDocasnejPraceneschopnosti>(this));


        private void HookViewModelEvents()
        {
            PropertyChanged += SickNoteListVm_PropertyChanged;
            PagingVm.Hook();
        }

        private void UnhookViewModelEvents()
        {
            PropertyChanged -= SickNoteListVm_PropertyChanged;
            PagingVm.Unhook();
        }

        private void SickNoteListVm_PropertyChanged(Object sender, PropertyChangedEventArgs e)
        {
            // Every property change, whatever its name, re-evaluates all command guards. This is
            // how busy state and selection changes enable or disable the buttons.
            OnPropertiesChanged(e.PropertyName);
        }

        /// <summary>
        /// The propertyName argument is ignored. All eight commands are always notified together.
        /// </summary>
        private void OnPropertiesChanged(String propertyName = null)
        {
            ReloadCommand.NotifyCanExecuteChanged();
            ShowSearchCriteriaCommand.NotifyCanExecuteChanged();
            CreateNewCommand.NotifyCanExecuteChanged();
            ShowCurrentItemSummaryCommand.NotifyCanExecuteChanged();
            ShowCurrentItemHistoryCommand.NotifyCanExecuteChanged();
            CreateContinuedFromCurrentItemCommand.NotifyCanExecuteChanged();
            EditCurrentItemCommand.NotifyCanExecuteChanged();
            CancelCurrentItemCommand.NotifyCanExecuteChanged();
        }

        private void Start()
        {
            // Only ShowItems loads data immediately. With None, the list stays empty until Reload
            // or a search is used.
            switch (Input.ShowAction)
            {
                case SickNoteListShowAction.None:
                    break;
                case SickNoteListShowAction.ShowSearchCriteria:
                    break;
                case SickNoteListShowAction.ShowItems:
                    ReloadListAsync();
                    break;
            }
        }

        protected override void OnModelChanged(SickNoteList oldValue, SickNoteList newValue)
        {
            base.OnModelChanged(oldValue, newValue);
            
            if (newValue != null)
            {
				// Items builds a new collection on each read. Raising its change notification on
				// every model collection change makes bindings read it again.
				newValue.CollectionChanged += (sender, args) => OnPropertyChanged(nameof(Items));
            }

            // PatientInfoLine and IsShowingHistory depend only on Input, but are raised here as
            // well so a freshly loaded model refreshes every derived property.
            OnPropertyChanged(nameof(Items));
            OnPropertyChanged(nameof(PatientInfoLine));
            OnPropertyChanged(nameof(IsShowingHistory));
            OnPropertiesChanged();
        }

        public SickNoteSearchCriteria ActiveSearchCriteria
        {
            get => _activeSearchCriteria;
            set => Set(ref _activeSearchCriteria, value);
        }

        public SickNoteDisplayVm CurrentItem
        {
            get => _currentItem;
            set => Set(ref _currentItem, value);
        }

        public SickNoteListInput Input
        {
            get => _input;
            set
            {
                // Derived notifications are raised only when Set reports an actual change of the
                // input reference.
                if (Set(ref _input, value))
                {
                    OnPropertyChanged(nameof(PatientInfoLine));
                    OnPropertyChanged(nameof(IsShowingHistory));
                    OnPropertiesChanged();
                }
            }
        }

        /// <summary>
        /// Each read wraps every model row in a new SickNoteDisplayVm bound to this view model.
        /// Display items are therefore not kept between reads, and the result is null while Model
        /// is null.
        /// </summary>
        public ObservableCollection<SickNoteDisplayVm> Items => Model == null
            ? null
            : new ObservableCollection<SickNoteDisplayVm>(Model
                .Select(r => new SickNoteDisplayVm(Client, PatientBirthNumber, r, this)));

        /// <summary>
        /// Each part is joined by line breaks, trimmed, and the breaks are turned into ", ". For
        /// example, names "A" and "B", birth number "X" and no insurer give "A B\nX\n", trimmed to
        /// "A B, X". If all parts are null the result is empty.
        /// </summary>
        public String PatientInfoLine =>
            $"{Input?.PatientFirstName} {Input?.PatientLastName}\n{Input?.PatientBirthNumber}\n{Input?.PatientInsurerCode}".Trim().Replace("\n", ", ");

        public String PatientJruzIdValue
        {
            get => _patientJruzIdValue;
            set => Set(ref _patientJruzIdValue, value);
        }

        /// <summary>
        /// Cancellation is offered only for a record that is Valid and already sent with state Ok.
        /// </summary>
        public RelayCommand CancelCurrentItemCommand => _cancelCurrentItemCommand ?? (_cancelCurrentItemCommand = new RelayCommand(CancelCurrentItemAndRefreshAsync, () => !VmIsBusy && CurrentItem != null && CurrentItem.Model.EHealthRecordState == EHealthRecordState.Valid && CurrentItem.Model.EHealthSendState == EHealthSendState.Ok));

        /// <summary>
        /// A null model or a null CanCreateContinued value both count as false, so the command
        /// stays disabled.
        /// </summary>
        public RelayCommand CreateContinuedFromCurrentItemCommand => _createContinuedFromCurrentItemCommand ?? (_createContinuedFromCurrentItemCommand = new RelayCommand(CreateContinuedFromCurrentItem, () => !VmIsBusy && CurrentItem?.Model?.CanCreateContinued == true));

        public RelayCommand CreateNewCommand => _createNewCommand ?? (_createNewCommand = new RelayCommand(CreateNew, () => !VmIsBusy));

        /// <summary>
        /// Editing is blocked for an ended certificate, during a pending or queued cancellation,
        /// and for a record that is both Canceled and Ok (sent).
        /// </summary>
        public RelayCommand EditCurrentItemCommand => _editCurrentItemCommand ?? (_editCurrentItemCommand = new RelayCommand(EditCurrentItem, () => !VmIsBusy && CurrentItem != null && (CurrentItem.Model.EHealthRecordState != EHealthRecordState.Canceled || CurrentItem.Model.EHealthSendState != EHealthSendState.Ok) && !CurrentItem.Model.SchopnyPraceOd.HasValue && CurrentItem.Model.EHealthSendState != EHealthSendState.Queued && CurrentItem.Model.EHealthSendState != EHealthSendState.Sending));

        public RelayCommand ReloadCommand => _reloadCommand ?? (_reloadCommand = new RelayCommand(ReloadListAsync, () => !VmIsBusy));

        /// <summary>
        /// History needs an external id, and a record that is either Valid and Ok or Canceled in
        /// any send state. For example, Canceled with Sending enables history but not the summary.
        /// </summary>
        public RelayCommand ShowCurrentItemHistoryCommand => _showCurrentItemHistoryCommand ?? (_showCurrentItemHistoryCommand = new RelayCommand(ShowCurrentItemHistory, () => !VmIsBusy && CurrentItem != null && !String.IsNullOrWhiteSpace(CurrentItem.Model.ExtIdValue) && ((CurrentItem.Model.EHealthRecordState == EHealthRecordState.Valid && CurrentItem.Model.EHealthSendState == EHealthSendState.Ok) || CurrentItem.Model.EHealthRecordState == EHealthRecordState.Canceled)));

        /// <summary>
        /// The summary accepts Valid records that are Ok, Sending or Queued, and Canceled records
        /// only when they are Error or Ok. An external id must always be present.
        /// </summary>
        public RelayCommand ShowCurrentItemSummaryCommand => _showCurrentItemSummaryCommand ?? (_showCurrentItemSummaryCommand = new RelayCommand(ShowCurrentItemSummary, () => !VmIsBusy && CurrentItem != null && !String.IsNullOrWhiteSpace(CurrentItem.Model.ExtIdValue) && ((CurrentItem.Model.EHealthRecordState == EHealthRecordState.Valid && (CurrentItem.Model.EHealthSendState == EHealthSendState.Ok || CurrentItem.Model.EHealthSendState == EHealthSendState.Sending || CurrentItem.Model.EHealthSendState == EHealthSendState.Queued)) || (CurrentItem.Model.EHealthRecordState == EHealthRecordState.Canceled && (CurrentItem.Model.EHealthSendState == EHealthSendState.Error || CurrentItem.Model.EHealthSendState == EHealthSendState.Ok)))));

        public RelayCommand ShowSearchCriteriaCommand => _showSearchCriteriaCommand ?? (_showSearchCriteriaCommand = new RelayCommand(ShowSearchCriteria, () => !VmIsBusy));

        /// <summary>
        /// This is async void, so every failure is caught here and reported through LastError, and
        /// callers cannot await the reload.
        /// </summary>
        private async void ReloadListAsync()
        {
            try
            {
                // The ItemsType decides which loader runs. Any value not matched below loads
                // current remote items, the same as EhItems.
                switch (Input.ItemsType)
                {
                    case SickNoteListItemsType.DbItems:
                        await ReloadDbItemsAsync();
                        break;
                    case SickNoteListItemsType.EhItems:
                        await ReloadEhItemsAsync();
                        break;
                    case SickNoteListItemsType.EhHistory:
                        await ReloadEhHistoryAsync();
                        break;
                    default:
                        await ReloadEhItemsAsync();
                        break;
                }
            }
            catch (Exception ex)
            {
                ShowReloadError(ex);
            }
        }

        private void ShowReloadError(Exception ex)
        {
            Logger?.Error(ex, "ReloadListAsync THROW");
            // An EhException carries its own prepared message. Any other exception is wrapped in
            // an ErrorMessage built from its text.
            LastError = ex is EhException eh ? eh.EhError : new ErrorMessage(ex.Message, "Načítanie eDPN sa nepodarilo.", null);
        }

		private async Task ReloadDbItemsAsync()
		{
			ResetResults();
			// RefreshAsync receives the loader as a delegate. The list is loaded with no patient
			// or search parameters.
			await RefreshAsync<SickNoteList>(async () => await SickNoteList.GetSickNoteListAsync());
		}

		private async Task ReloadEhHistoryAsync()
		{
			ResetResults();
			await InitPatientAndLoadEhHistoryItemsAsync();
		}

		private async Task ReloadEhItemsAsync(SickNoteSearchCriteria searchCriteria = null)
		{
			if (searchCriteria == null)
			{
				// Precedence is the last successful search, then the input's criteria, then a new
				// default criteria object.
				searchCriteria = ActiveSearchCriteria ?? Input?.SearchCriteria ?? new SickNoteSearchCriteria();
			}

			ResetResults();
			await InitPatientAndLoadEhItemsAsync(searchCriteria);
		}

		public SickNotesSearchCriteriaViewModel SearchCriteriaVm
		{
			// Built once from Input.SearchCriteria on first read. Later changes to Input do not
			// rebuild it, so the search dialog keeps its previous state.
			get => _searchCriteriaVm ?? (_searchCriteriaVm = new SickNotesSearchCriteriaViewModel(Input?.SearchCriteria, Client));
			set => Set(ref _searchCriteriaVm, value);
		}

		private void ResetResults()
		{
			// Clearing the selection first disables the item commands while the new list loads.
			CurrentItem = null;
			Items?.Clear();
		}

		private void ShowCurrentItemHistory()
		{
			if (CurrentItem == null)
			{
				return;
			}

			// The nested dialog gets a new input that shows the history of the selected item's
			// external id at once. It copies this dialog's patient details and client.
			var input = new SickNoteListInput
			{
				Client = Client,
				ExtIdForHistory = CurrentItem.Model.ExtIdValue,
				ItemsType = SickNoteListItemsType.EhHistory,
				ShowAction = SickNoteListShowAction.ShowItems,
				PatientBirthNumber = PatientBirthNumber,
				PatientFirstName = Input.PatientFirstName,
				PatientId = Input.PatientId,
				PatientInsurerCode = Input.PatientInsurerCode,
				PatientLastName = Input.PatientLastName
			};
			var vm = new SickNoteListVm(input);
			// The nested list is modal and its result is not read. This list is not reloaded
			// afterwards.
			DialogService.ShowDialog(vm, input, 1024, 768);
		}

		private void ShowCurrentItemSummary()
		{
			if (CurrentItem == null)
			{
				return;
			}

			((IHasResult)this).Result = new SickNoteListResult
			{
				AfterCloseAction = SickNoteListAfterCloseAction.ShowSummary,
				Item = new SickNoteItem
				{
					AllowedLeaves = CurrentItem.Model.AllowedLeaves.ToDto(),
					SickNote = CurrentItem.Model.ToDto(),
					SocialInsuranceExceptions = CurrentItem.Model.SocialInsuranceExceptions.ToDto()
				}
			};
			// The result is set before closing, so whoever opened this dialog can read the summary
			// request and its DTO payload.
			Close();
		}

		private async void ShowSearchCriteria()
		{
			// Only a SickNoteSearchCriteria result counts as a confirmed search. Dismissing the
			// dialog yields null and leaves the list unchanged.
			var searchCriteria = DialogService.ShowDismissable(SearchCriteriaVm, null, HorizontalAlignment.Center, VerticalAlignment.Center, Double.NaN, Double.NaN, Double.NaN, Double.NaN, true, true) as SickNoteSearchCriteria;
			if (searchCriteria != null)
			{
				try
				{
					// Errors are caught locally, because this async void handler has no caller
					// that could observe them.
					await ReloadEhItemsAsync(searchCriteria);
				}
				catch (Exception ex)
				{
					ShowReloadError(ex);
				}
			}
		}

        public String Title
        {
            get
            {
                // A null Input or an unmatched type uses the same title as EhItems.
                switch (Input?.ItemsType)
                {
                    case SickNoteListItemsType.DbItems:
                        return "Zoznam eDPN";
                    case SickNoteListItemsType.EhHistory:
                        return "eZdravie: História eDPN";
                    case SickNoteListItemsType.EhItems:
                        return "eZdravie: Zoznam eDPN";
                    default:
                        return "eZdravie: Zoznam eDPN";
                }
            }
        }

		public void CreateNew()
		{
			// A new note receives the exam id and patient details but no DisplayItem. An edit or
			// continuation instead passes the selected model.
			var input = new SickNoteInput
			{
				ExamId = Input.ExamId,
                PatientBirthNumber = Input.PatientBirthNumber,
                PatientFirstName = Input.PatientFirstName,
                PatientInsurerCode = Input.PatientInsurerCode,
                PatientLastName = Input.PatientLastName
			};
			var vm = new SickNoteEditGetterVm(input, Input.Client);
			// A child result of any other type becomes null, and ProcessResult then does nothing.
			var result = DialogService.ShowDialog(vm, input, 1024, 768) as SickNoteListResult;
			((IHasResult)this).Result = result;
			// ProcessResult decides whether this list reloads or closes and passes the child's
			// result on.
			ProcessResult();
        }

		private void Close()
        {
            ((IDialogViewModel)this).DialogResult = true;
            // Setting DialogResult and sending the message are both needed for the dialog host to
            // close this view model with a positive result.
            DialogResultMessage.Send(this, true);
        }

		public void EditCurrentItem()
		{
			var input = new SickNoteInput
			{
				DisplayItem = CurrentItem.Model,
				PatientBirthNumber = Input.PatientBirthNumber,
				PatientFirstName = Input.PatientFirstName,
				PatientInsurerCode = Input.PatientInsurerCode,
				PatientLastName = Input.PatientLastName
			};
			var vm = new SickNoteEditGetterVm(input, Input.Client);
			var result = DialogService.ShowDialog(vm, input, 1024, 768) as SickNoteListResult;
			((IHasResult)this).Result = result;
            ProcessResult();
        }

		public void CreateContinuedFromCurrentItem()
		{
			var input = new SickNoteInput
			{
				DisplayItem = CurrentItem.Model,
				PatientBirthNumber = Input.PatientBirthNumber,
				PatientFirstName = Input.PatientFirstName,
				PatientInsurerCode = Input.PatientInsurerCode,
				PatientLastName = Input.PatientLastName,
				ShallCreateContinued = true
			};
			var vm = new SickNoteEditGetterVm(input, Input.Client);
			var result = DialogService.ShowDialog(vm, input, 1024, 768) as SickNoteListResult;
			((IHasResult)this).Result = result;
			ProcessResult();
		}

		private void ProcessResult()
		{
			// A null result, for example from a cancelled child dialog, leaves the list as it is.
			if (((IHasResult)this).Result is SickNoteListResult r)
			{
				switch (r.AfterCloseAction)
				{
					case SickNoteListAfterCloseAction.None:
						{
							// An Id of 0 means nothing was saved, so a reload happens only when
							// the child reports a saved record.
							if (r.Id != 0)
							{
								ReloadListAsync();
							}
							break;
						}
					default:
						{
							// Any other after-close action, such as ShowSummary, closes this list
							// too. Result still holds the child's result, so the action is passed
							// up to this dialog's opener.
							Close();
                            break;
						}
				}
			}
		}

		private async void CancelCurrentItemAndRefreshAsync()
		{
			await CancelCurrentItemAsync();
			// Declining any prompt also returns normally, so the list is reloaded then as well, as
			// long as LastError is null.
			if (LastError == null)
			{
				ReloadListAsync();
			}
		}

        /// <summary>
        /// Zruší neschopnosť v NZIS a nastaví ju ako zrušenú v DB.
        /// </summary>
        private async Task CancelCurrentItemAsync()
        {
            Logger?.Trace("CancelCurrentItemAsync BEGIN");

            // This extra confirmation is asked only for a note that has a SchopnyPraceOd date.
            // Answering anything but Yes stops without changes.
            if (CurrentItem.Model.SchopnyPraceOd.HasValue && DialogService.ShowWarning(SickNoteEdit.CancelClosedInEHealth, "Stornovanie záznamu eDPN", MessageBoxButton.YesNo, MessageBoxResult.No) != MessageBoxResult.Yes)
            {
                Logger?.Trace("CancelCurrentItemAsync END Nechce stornovat ukoncenu eDPN.");

                return;
            }

            if (DialogService.ShowWarning(SickNoteEdit.CancelInEHealthConfirmation, "Stornovanie záznamu eDPN", MessageBoxButton.YesNo, MessageBoxResult.No) != MessageBoxResult.Yes)
            {
                Logger?.Trace("CancelCurrentItemAsync END Nechce stornovat eDPN.");
                return;
            }

            // Only the month numbers are compared. For example, a start in March and today in
            // April triggers this third prompt.
            if (CurrentItem.Model.NeschopnyPraceOd.Month != DateTime.Today.Month && DialogService.ShowWarning(SickNoteEdit.CancelInEHealthWarning, "Stornovanie záznamu eDPN", MessageBoxButton.YesNo, MessageBoxResult.No) != MessageBoxResult.Yes)
            {
                Logger?.Trace("CancelCurrentItemAsync END Nechce stornovat eDPN, ktora zacala minuly mesiac.");

                return;
            }

            // The field specification string and the dictionary key below must use the same field
            // name for the entered reason to be found.
            var reason = (IDictionary<String, Object>)DialogService.ShowInput("Dôvod;len:250;req", "Zadajte dôvod stornovania záznamu:", "Stornovanie záznamu eDPN");
            // A missing dialog result or a blank reason stops the cancellation before anything is
            // saved or sent.
            if (reason == null || String.IsNullOrWhiteSpace((String)reason["Dôvod"]))
            {
                DialogService.ShowWarning("Dôvod stornovania je povinný.", "Stornovať záznam", MessageBoxButton.OK);
                return;
            }

            // Busy status is shown only after all prompts have passed. The finally block below
            // replaces it with the outcome.
            ShowStatus(new Status() { IsBusy = true });

            IMessage error = null;
            // The record is saved locally as Canceled/Sending before the registry call, so
            // if the call fails the database still shows the cancellation attempt and a later
            // failure branch overwrites only the send state.
            SickNoteEdit item = await SickNoteEdit.CreateNewAsync(CurrentItem.Model, Client.CodingSchemeDataProvider);

            try
            {
                // The looked-up patient id and the Canceled and Sending states are stored together
                // in the first save.
                item.PatientJruzIdValue = PatientJruzIdValue;
                item.EHealthSendState = EHealthSendState.Sending;
                item.EHealthRecordState = EHealthRecordState.Canceled;

                Message = "Ukladám do databázy...";
                // Each save returns the object to keep working with, which is why item is
                // reassigned after every save.
                item = await item.SaveAsync();

                Message = "Odosielam storno do NZIS...";

                // A missing PatientId becomes 0. The full name is trimmed so a single missing part
                // leaves no stray space.
                var infoData = new CancelSickNoteInfoData
                {
                    ExtIdValue = item.ExtIdValue,
                    Id = item.Id,
                    PatientBirthNumber = Input?.PatientBirthNumber,
                    PatientFullName = $"{Input?.PatientFirstName} {Input?.PatientLastName}".Trim(),
                    PatientId = (Int32)(Input?.PatientId ?? 0)
                };

                var result = await Client.CancelSickNoteAsync(item.GetCancelSickNoteInput((String)reason["Dôvod"]), infoData);
                Logger.RequestCompleted(result, "CancelCurrentItemAsync");

                // The send state comes from the registry response; Queued means the request
                // was queued for a later retry, and the user is told so below.
                item.EHealthSendState = result.GetEHealthSendState();
                // The error may stay null on success. It is passed to ShowStatus in the finally
                // block, and the caller then checks LastError.
                error = result.GetErrorFromRequestCompletedEventArgs("Chyba pri stornovaní eDPN v NZIS.");

                if (item.EHealthSendState == EHealthSendState.Queued)
                {
                    DialogService.ShowWarning(
                        "Momentálne sa nepodarilo stornovať eDPN v NZIS.\nAkcia bola zaradená do fronty a program sa bude pokúšať vykonať ju neskôr.",
                        "Chyba pri stornovaní eDPN v NZIS", MessageBoxButton.OK);
                }

                // The status text is derived from both the new send state and the Canceled record
                // state.
                Message = item.EHealthSendState.GetSendStateMessage(item.EHealthRecordState, true);

                item = await item.SaveAsync();
                // If this call throws, the catch blocks below set Error and save once
                // more, even though the registry may already have accepted the cancellation.
                await Client.SetRequestHandledAsync(result.MessageId);
            }
            catch (EhException ex)
            {
                // Both failure branches record Error locally so the item keeps its
                // Cancelled record state but shows the failed send.
                error = ex.EhError;
                item.EHealthSendState = EHealthSendState.Error;
                item = await item.SaveAsync();
            }
            catch (Exception ex)
            {
                // A general exception is wrapped in a message with a fixed caption. The record is
                // saved with send state Error, as in the EhException branch.
                error = new ErrorMessage(ex.Message, "Stornovanie záznamu eDPN sa nepodarilo.", null);
                item.EHealthSendState = EHealthSendState.Error;
                item = await item.SaveAsync();
            }
            finally
            {
                // This runs on success and on failure, so the busy status always ends and any
                // error is shown.
                ShowStatus(new Status() { Error = error });
            }
        }

		private async Task InitPatientAndLoadEhHistoryItemsAsync()
		{
			// History loads need a resolved patient id, because it becomes the IdPrZs of the
			// history request.
			await StartInitPatientJruzIdValueTaskAsync();
			await LoadEhHistoryAsync();
		}

		private async Task InitPatientAndLoadEhItemsAsync(SickNoteSearchCriteria searchCriteria)
		{
			// Resolving the patient first guarantees that the criteria carry a patient id before
			// they are converted into an API request.
			await InitSearchCriteriaPatientAsync(searchCriteria);
			await LoadEhItemsAsync(searchCriteria);
		}

		private async Task InitSearchCriteriaPatientAsync(SickNoteSearchCriteria searchCriteria)
		{
			// An id already present in the criteria wins and also becomes this view model's
			// PatientJruzIdValue.
			if (!String.IsNullOrWhiteSpace(searchCriteria.PatientJruzIdValue))
			{
				PatientJruzIdValue = searchCriteria.PatientJruzIdValue;
			}
			else
			{
				await StartInitPatientJruzIdValueTaskAsync();
				if (String.IsNullOrWhiteSpace(PatientJruzIdValue))
				{
					// A lookup that finishes with a blank value aborts the load. ReloadListAsync
					// or ShowSearchCriteria then shows this exception's message.
					throw new Exception("Nepodarilo sa nájsť pacienta v NZIS.");
				}

				// This writes into the caller's criteria object, which may be ActiveSearchCriteria
				// or Input.SearchCriteria, so later searches reuse the id.
				searchCriteria.PatientJruzIdValue = PatientJruzIdValue;
			}
		}

		private async Task StartInitPatientJruzIdValueTaskAsync()
		{
			Logger?.Trace("StartInitPatientJruzIdValueTaskAsync BEGIN");

			// A new lookup starts only when no id is known and none is pending. If both are false
			// the method returns at once.
			if (String.IsNullOrWhiteSpace(PatientJruzIdValue))
			{
				if (_initPatientJruzIdValueTask == null)
				{
					_initPatientJruzIdValueTask = InitPatientJruzIdValueAsync();
				}
			}

			if (_initPatientJruzIdValueTask != null)
			{
				try
				{
					// Lookup exceptions propagate to the caller after the field is cleared, so the
					// next load can start a new lookup.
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

			Logger?.Trace("StartInitPatientJruzIdValueTaskAsync END");
		}

		private async Task InitPatientJruzIdValueAsync()
		{
			Logger?.Trace("InitPatientJruzIdValueAsync BEGIN");
			if (String.IsNullOrWhiteSpace(PatientJruzIdValue))
			{
				// The busy flag disables every command during the lookup through the command
				// guards.
				VmIsBusy = true;
				try
				{
					Message = "Hľadám pacienta v NZIS...";
					var response = await Client.GetPatientJruzIdAsync(PatientBirthNumber);
					// The response value may be blank. InitSearchCriteriaPatientAsync checks for
					// that, while the history path proceeds with it.
					PatientJruzIdValue = response.Value;
				}
				catch (EhException ex)
				{
					LastError = ex.EhError;
					Logger?.Error(ex, "InitPatientJruzIdValueAsync THROW");
					// LastError is set before rethrowing, so the message stays shown even though
					// the caller reports the failure again.
					throw;
				}
				catch (Exception ex)
				{
					LastError = new ErrorMessage(ex.Message, "Chyba pri načítaní pacienta z NZIS", null);
					Logger?.Error(ex, "InitPatientJruzIdValueAsync THROW");
					throw;
				}
				finally
				{
					VmIsBusy = false;
					Message = String.Empty;
				}
			}

			Logger?.Trace("InitPatientJruzIdValueAsync END");
		}

		private async Task LoadEhHistoryAsync()
		{
			Logger?.Trace("LoadEhHistoryAsync BEGIN");

			// Clearing LastError before the query means that an error left after this call comes
			// from this load.
			VmIsBusy = true;
			LastError = null;
			try
			{
				Message = "Načítavam históriu eDPN z NZIS...";

				// The history request combines the external id of the item chosen in the parent
				// list with the resolved patient id.
				var input = new VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnostiVstup
				{
					IdPotvrdeniaDocasnejPraceneschopnosti = JruzExtId.PotvrdenieDocasnejPraceneschopnosti(Input.ExtIdForHistory),
					IdPrZs = JruzEntity.PrZs(PatientJruzIdValue),
					Strankovanie = new Strankovanie(1, 15)
				};

				// The paging view model receives the first-page request, a sender, a converter
				// that turns each response into the model, and a selector for the response's item
				// collection. The casts are needed because it works with base types.
				await PagingVm.RunNewQueryAsync(input,
					i => Client.GetSickNoteHistoryAsync((VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnostiVstup)i).CastToBase<VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnostiVystup, EHealthResponseParamsBase>(),
					(i, r) => ProcessAndRefreshEhHistoryResponseAsync((VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnostiVstup)i, (VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnostiVystup)r),
					r => ((VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnostiVystup)r).HistoriaPotvrdeniaDocasnejPraceneschopnosti);
            }
			catch (EhException ex)
			{
				LastError = ex.EhError;
				Logger?.Error(ex, "LoadEhHistoryAsync THROW");
				throw;
			}
			catch (Exception ex)
			{
				Logger?.Error(ex, "LoadEhHistoryAsync THROW");
				throw;
			}
			finally
			{
				VmIsBusy = false;
				Message = String.Empty;
				Logger?.Trace("LoadEhHistoryAsync END");
			}
		}

		private async Task LoadEhItemsAsync(SickNoteSearchCriteria searchCriteria)
		{
			Logger?.Trace("LoadEhItemsAsync BEGIN");

			VmIsBusy = true;
			LastError = null;
            
			try
			{
				Message = "Načítavam eDPN z NZIS...";

				// The search criteria are converted into an API request. The same lambdas are used
				// for later page changes.
				await PagingVm.RunNewQueryAsync(searchCriteria.ToEhApi(),
					i => Client.GetSickNotesAsync((VyhladajPotvrdenieDocasnejPraceneschopnostiVstup)i).CastToBase<VyhladajPotvrdenieDocasnejPraceneschopnostiVystup, EHealthResponseParamsBase>(),
					(i, r) => ProcessAndRefreshEhItemsResponseAsync((VyhladajPotvrdenieDocasnejPraceneschopnostiVstup)i, (VyhladajPotvrdenieDocasnejPraceneschopnostiVystup)r),
					r => ((VyhladajPotvrdenieDocasnejPraceneschopnostiVystup)r).PotvrdeniaDocasnejPraceneschopnosti);

				// Assigned only after the query returns without an exception, so a failed search
				// does not replace the criteria used by Reload.
				ActiveSearchCriteria = searchCriteria;
            }
			catch (EhException ex)
			{
				LastError = ex.EhError;
				Logger?.Error(ex, "LoadEhItemsAsync THROW");
				throw;
			}
			catch (Exception ex)
			{
				Logger?.Error(ex, "LoadEhItemsAsync THROW");
				throw;
			}
			finally
			{
				VmIsBusy = false;
				Message = String.Empty;
				Logger?.Trace("LoadEhItemsAsync END");
			}
		}

		private async Task<SickNoteList> ProcessEhHistoryResponseAsync(VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnostiVstup input,
			VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnostiVystup response)
		{
			// A registry error is shown through LastError and produces an empty list instead of an
			// exception.
			if (response.ResponseMessage?.Type == MessageType.Error)
			{
				LastError = response.ResponseMessage;
				return await SickNoteList.CreateListAsync();
			}

			// An empty history produces an empty list with no message, unlike the items branch.
			if (response.HistoriaPotvrdeniaDocasnejPraceneschopnosti.Count == 0)
			{
				return await SickNoteList.CreateListAsync();
			}

			// The response rows are turned into a SickNoteList together with the client, the
			// patient id and the patient details of this dialog.
			return await SickNoteList.GetSickNoteListAsync(response.HistoriaPotvrdeniaDocasnejPraceneschopnosti, Client, PatientJruzIdValue, Input.PatientBirthNumber, Input.PatientFirstName, Input.PatientLastName, Input.PatientInsurerCode);
        }

		private async Task<SickNoteList> ProcessEhItemsResponseAsync(VyhladajPotvrdenieDocasnejPraceneschopnostiVstup input,
			VyhladajPotvrdenieDocasnejPraceneschopnostiVystup response)
		{
			// As in the history branch, a registry error is shown through LastError and yields an
			// empty list.
			if (response.ResponseMessage?.Type == MessageType.Error)
			{
				LastError = response.ResponseMessage;
				return await SickNoteList.CreateListAsync();
			}

			if (response.PotvrdeniaDocasnejPraceneschopnosti.Count == 0)
			{
				LastError = new InfoMessage("Pre súčasné parametre neboli nájdené žiadne záznamy.", null, null);
				// No matches sets an info message and returns the current Model unchanged, so the
				// previously shown list stays visible.
				return Model;
			}

			return await SickNoteList.GetSickNoteListAsync(response.PotvrdeniaDocasnejPraceneschopnosti, Client, PatientJruzIdValue, Input.PatientBirthNumber, Input.PatientFirstName, Input.PatientLastName, Input.PatientInsurerCode);
        }

		private async Task<SickNoteList> ProcessAndRefreshEhHistoryResponseAsync(VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnostiVstup input,
			VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnostiVystup response)
		{
			// Wrapping the conversion in RefreshAsync lets the base class handle the resulting
			// list for each history page.
			return await RefreshAsync<SickNoteList>(async () => await ProcessEhHistoryResponseAsync(input, response));
		}

		private async Task<SickNoteList> ProcessAndRefreshEhItemsResponseAsync(VyhladajPotvrdenieDocasnejPraceneschopnostiVstup input,
			VyhladajPotvrdenieDocasnejPraceneschopnostiVystup response)
		{
			// Same wrapping as the history branch, applied to each page of search results.
			return await RefreshAsync<SickNoteList>(async () => await ProcessEhItemsResponseAsync(input, response));
		}
	}
}
