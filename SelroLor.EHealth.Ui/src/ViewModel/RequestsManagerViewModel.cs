/*
 * Shows the eHealth client's scheduled-task queue as a read-only list and lets the user start or
 * stop the queue or request a PIN. The constructor subscribes to the client's authentication and
 * offline events and to the scheduler's PropertyChanged, and starts scheduler synchronization;
 * OnLeaveAsync stops synchronization and removes those handlers. Every such event only re-raises
 * the state properties through UpdateStateInfo. Items is bound to the scheduler's own Tasks
 * collection instead of a loaded list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.CommandWpf;
using SelroLor.EHealth.Bl;
using SelroLor.EHealth.Ui.Data;
using SelroLor.EHealth.Ui.Model;
using SelroLor.Utils;
using SelroLor.Wpf.Navigation;
using SelroLor.Wpf.ViewModels;

#pragma warning disable 0169

namespace SelroLor.EHealth.Ui.ViewModel
{
    public class RequestsManagerViewModel : NavigableDialogListSectionViewModel<ScheduledTask,
        RequestsManagerDetailViewModel>
    {
        private RelayCommand _askForPinCommand;
        private ObservableCollection<IScheduledTask> _items;
        private readonly EHealthClient _eHealthClient;
        /// <summary>
        /// The client's scheduler cast to the concrete type; null when there is no client or the
        /// scheduler is another type, and then the queue members do nothing.
        /// </summary>
        private readonly SelroLor.Utils.TaskScheduler _taskScheduler;
        private RelayCommand _startQueueCommand;
        private RelayCommand _stopQueueCommand;

        public RequestsManagerViewModel(EHealthClient eHealthClient) : base(null)
        {
            IsDialogMinimizeUnavailable = true;
            _eHealthClient = eHealthClient;
            if (_eHealthClient != null)
            {
                _eHealthClient.AuthenticationStateChanged += EHealthClient_AuthenticationStateChanged;
                _eHealthClient.IsSystemOfflineChanged += EHealthClient_IsOfflineModeChanged;
                _eHealthClient.SystemOfflineUntilChanged += EHealthClient_OfflineUntilChanged;
                _taskScheduler = _eHealthClient.TaskScheduler as SelroLor.Utils.TaskScheduler;
            }

            if (_taskScheduler != null)
            {
                _taskScheduler.PropertyChanged += TaskScheduler_PropertyChanged;
                // Synchronization started here is stopped in OnLeaveAsync, so the two must stay
                // paired.
                _taskScheduler.StartSynchronization();
            }
        }

        /// <summary>
        /// These read live from the client; UpdateStateInfo raises them when client or scheduler
        /// events fire.
        /// </summary>
        public AuthenticationState AuthenticationState => _eHealthClient.AuthenticationState;

        public bool IsDoctorAuthenticated => _eHealthClient.IsAuthenticated;
        public bool IsOfflineMode => _eHealthClient.IsSystemOffline;

        /// <summary>
        /// The setter acts only on a real change: true starts the queue only from NotRunning, and
        /// false stops it only from Running. In any other scheduler state the value is ignored.
        /// </summary>
        public bool IsSchedulerRunning
        {
            get => _taskScheduler?.SchedulerState == BackgroundTaskState.Running;
            set
            {
                if (_taskScheduler == null)
                    return;
                if (value && _taskScheduler.SchedulerState == BackgroundTaskState.NotRunning)
                {
                    StartQueue();
                }
                else if (!value && _taskScheduler.SchedulerState == BackgroundTaskState.Running)
                {
                    StopQueue();
                }
            }
        }

        public DateTime? OfflineUntil => _eHealthClient?.SystemOfflineUntil;


        /// <summary>
        /// Add, delete and edit always report false, and their setters discard values, so the queue
        /// cannot be changed from this list.
        /// </summary>
        public override bool IsAddable
        {
            get { return false; }
            set { }
        }

        public override bool IsDeletable
        {
            get { return false; }
            set { }
        }

        public override bool IsEditable
        {
            get { return false; }
            set { }
        }

        /// <summary>
        /// Created lazily once. The false passed to the start and stop commands is RelayCommand's
        /// keepTargetAlive flag, so those two have no CanExecute condition.
        /// </summary>
        public RelayCommand AskForPinCommand =>
            _askForPinCommand ?? (_askForPinCommand = new RelayCommand(AskForPin, CanAskForPin));

        public RelayCommand StartQueueCommand =>
            _startQueueCommand ?? (_startQueueCommand = new RelayCommand(StartQueue, false));

        public RelayCommand StopQueueCommand =>
            _stopQueueCommand ?? (_stopQueueCommand = new RelayCommand(StopQueue, false));


        /// <summary>
        /// Stops synchronization before removing handlers; the base leave task is not awaited.
        /// </summary>
        public override Task OnLeaveAsync()
        {
            base.OnLeaveAsync();
            _taskScheduler?.StopSynchronization();
            UnregisterEventHandlers();
            return Task.CompletedTask;
        }

        private void EHealthClient_AuthenticationStateChanged(EHealthClient sender,
            ValueChangedEventArgs<AuthenticationState> e)
        {
            UpdateStateInfo();
        }

        private void EHealthClient_IsOfflineModeChanged(EHealthClient sender, ValueChangedEventArgs<bool> e)
        {
            UpdateStateInfo();
        }

        private void EHealthClient_OfflineUntilChanged(EHealthClient sender, ValueChangedEventArgs<DateTime?> e)
        {
            UpdateStateInfo();
        }

        /// <summary>
        /// Only SchedulerState changes refresh the state; other scheduler properties are ignored.
        /// </summary>
        private void TaskScheduler_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(SelroLor.Utils.TaskScheduler.SchedulerState):
                    UpdateStateInfo();
                    break;
            }
        }

        private void UnregisterEventHandlers()
        {
            _eHealthClient.AuthenticationStateChanged -= EHealthClient_AuthenticationStateChanged;
            _eHealthClient.IsSystemOfflineChanged -= EHealthClient_IsOfflineModeChanged;
            _eHealthClient.SystemOfflineUntilChanged -= EHealthClient_OfflineUntilChanged;

            if (_taskScheduler != null)
            {
                _taskScheduler.PropertyChanged -= TaskScheduler_PropertyChanged;
            }
        }

        private void UpdateStateInfo()
        {
            RaisePropertyChanged(nameof(AuthenticationState));
            RaisePropertyChanged(nameof(IsDoctorAuthenticated));
            RaisePropertyChanged(nameof(IsOfflineMode));
            RaisePropertyChanged(nameof(OfflineUntil));
            RaisePropertyChanged(nameof(IsSchedulerRunning));
        }

        protected virtual void AskForPin()
        {
            // Asks the client to initialize its SAML token, passing false.
            _eHealthClient?.InitializeSamlToken(false);
        }

        protected virtual bool CanAskForPin()
        {
            return _eHealthClient != null;
        }

        protected virtual void StartQueue()
        {
            _taskScheduler?.StartScheduler();
            SetListCommands();
        }

        protected virtual void StopQueue()
        {
            _taskScheduler?.StopScheduler(false);
            SetListCommands();
        }

        /// <summary>
        /// Count and HasItems are derived from Items, so the Items setter raises both after a
        /// change.
        /// </summary>
        public override int Count => Items?.Count ?? 0;
        public override bool HasItems => Count != 0;
        public ObservableCollection<IScheduledTask> Items {
            get => _items;
            set
            {
                Set(ref _items, value);
                RaisePropertyChanged(nameof(Count));
                RaisePropertyChanged(nameof(HasItems));
            }
        }


        /// <summary>
        /// The list argument is ignored and the scheduler's live Tasks collection is used, so
        /// changes to the queue appear without reloading. With no scheduler, Items is null and
        /// Count is 0.
        /// </summary>
        protected override void AssignData(IList<ScheduledTask> list)
        {
            Items = _taskScheduler?.Tasks;
        }

        /// <summary>
        /// No new models can be created, which matches IsAddable being false.
        /// </summary>
        protected override ScheduledTask GetNewModel()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Loading only rebinds Items and completes synchronously.
        /// </summary>
        public override Task LoadDataAsync(object parameter)
        {
            AssignData(null);
            return Task.CompletedTask;
        }

        public async Task LoadedAsync(object parameter)
        {
            await LoadDataAsync(parameter);
        }

        public Task UnloadedAsync()
        {
            return Task.CompletedTask;
        }

        protected override void ShowDetail(DetailSectionViewModel<ScheduledTask> detailVm)
        {
            NavigationService.NavigateTo(detailVm);
        }


        public override string Title => "Fronta volaní";

        protected override string ViewModelId => nameof(RequestsManagerViewModel);
    }
}
