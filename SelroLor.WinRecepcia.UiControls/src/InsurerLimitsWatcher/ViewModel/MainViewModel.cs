/*
 * Holds the insurer configuration and the per-insurer booking rows, and loads monthly counts on a
 * BackgroundWorker. Refresh marks the state Busy, zeroes the current counts and hands the
 * connection string to the worker. The worker picks a data service and asks it for counts keyed by
 * insurer. The completion handler copies those counts into Results and returns to Idle, unless an
 * error was set. Every state change is stored in CurrentState and broadcast through the messenger,
 * which is how the view opens and closes its overlay and settings window.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Threading;
using Newtonsoft.Json;
using SelroLor.WinRecepcia.UiControls.InsurerLimitsWatcher.DataServices;
using SelroLor.WinRecepcia.UiControls.InsurerLimitsWatcher.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace SelroLor.WinRecepcia.UiControls.InsurerLimitsWatcher.ViewModel
{
    public class MainViewModel : ViewModelBase
    {
        #region Types

        /// <summary>
        /// Settings is the default value, so the constructor's switch to Idle counts as a change
        /// and is broadcast.
        /// </summary>
        public enum State
        {
            Settings,
            Idle,
            Busy,
            Error
        }

        public delegate void InsurersSettingsChangedEventHandler(InsurersSettings insurersSettings);

        #endregion Types

        #region Fields

        /// <summary>
        /// Raised only by SaveAndCloseSettings, after the settings window is told to close.
        /// </summary>
        public event InsurersSettingsChangedEventHandler InsurersSettingsChanged;

        private string _connectionString;

        private DateTime _currentDate;

        private State _currentState;

        /// <summary>
        /// JSON snapshot taken by ShowSettings. CancelSettings restores from it and depends on
        /// ShowSettings having run first.
        /// </summary>
        private string _settingsCopy;

        private string _errorMessage;

        private ObservableCollection<Insurer> _insurers;

        private bool _isToolbarVisible;

        private bool _shallShowNullCodeCount;

        private ObservableCollection<BookingCounts> _results;

        private RelayCommand _addInsurerCommand;

        private RelayCommand _cancelSettingsCommand;

        private RelayCommand<string> _deleteInsurerCommand;

        private RelayCommand _refreshCommand;

        private RelayCommand _saveAndCloseSettingsCommand;

        private RelayCommand _showSettingsCommand;

        /// <summary>
        /// A single shared row counts bookings without an insurer code. With MonthLimit 1,
        /// Percentage equals the booked count: 3 unassigned bookings show 3.0. AddOrRemoveEmptyInfo
        /// looks up this same instance in Results.
        /// </summary>
        private readonly BookingCounts _emptyInsurerBookingInfo = new BookingCounts
        {
            InsurerCode = null,
            InsurerName = "bez poisťovne",
            MonthLimit = 1,
            BookedCount = 0
        };

        /// <summary>
        /// A single worker, so at most one load runs at a time; Refresh skips while the worker is
        /// busy.
        /// </summary>
        private readonly BackgroundWorker _bw = new BackgroundWorker();

        #endregion Fields

        #region Constructors

        public MainViewModel()
        {
            CurrentDate = DateTime.Now;
            IsToolbarVisible = true;
            ShallShowNullCodeCount = false;

            #region Backround Worker

            // Moves from the default Settings state to Idle and broadcasts it, so the view starts
            // with no overlay.
            SetIdleState();
            _bw.DoWork += Bw_DoWork;
            _bw.RunWorkerCompleted += Bw_RunWorkerCompleted;

            #endregion Backround Worker
        }

        public void Deinit()
        {
        }

        #endregion Constructors

        #region Properties

        public string ConnectionString
        {
            get => _connectionString;
            set => Set(ref _connectionString, value);
        }

        public DateTime CurrentDate
        {
            get => _currentDate;
            set => Set(ref _currentDate, value);
        }

        public State CurrentState
        {
            get => _currentState;
            set
            {
                // Hand-written so that IsBusy, which is derived from the state, is announced too;
                // setting the same state again raises nothing.
                if(_currentState != value)
                {
                    _currentState = value;
                    RaisePropertyChanged(nameof(IsBusy));
                    RaisePropertyChanged(nameof(CurrentState));
                }
            }
        }

        public string ErrorMessage
        {
            get => _errorMessage;
            set => Set(ref _errorMessage, value);
        }

        public ObservableCollection<Insurer> Insurers
        {
            // Created on first read, so this never returns null.
            get => _insurers ??= new ObservableCollection<Insurer>();
            set => Set(ref _insurers, value);
        }

        /// <summary>
        /// A new wrapper on each read around the live collection; serializing it captures the
        /// collection's contents at that moment.
        /// </summary>
        public InsurersSettings InsurersSettings => new()
        {
            Insurers = Insurers,
            ShallShowNullCodeCount = ShallShowNullCodeCount
        };

        public bool IsBusy => _currentState == State.Busy;

        public bool IsToolbarVisible
        {
            get => _isToolbarVisible;
            set => Set(ref _isToolbarVisible, value);
        }

        public bool ShallShowNullCodeCount
        {
            get => _shallShowNullCodeCount;
            set => Set(ref _shallShowNullCodeCount, value);
        }

        public ObservableCollection<BookingCounts> Results
        {
            get => _results ??= new ObservableCollection<BookingCounts>();
            set => Set(ref _results, value);
        }

        /// <summary>
        /// Matches insurers by code. The booked counts stay as they are until the next load. A new
        /// row goes to the end of Results, after the unassigned row if that row is shown.
        /// </summary>
        public void SetInsurer(string insurerCode, string insurerName, int monthLimit)
        {
            var insurer = Insurers.FirstOrDefault(x => x.Code == insurerCode);

            if(insurer != null)
            {
                insurer.Name = insurerName;
                insurer.MonthLimit = monthLimit;

                var result = Results.FirstOrDefault(x => x.InsurerCode == insurerCode);
                if(result is not null)
                {
                    result.MonthLimit = monthLimit;
                    result.InsurerName = insurerName;
                }
            }
            else
            {
                Insurers.Add(new Insurer
                {
                    Code = insurerCode,
                    MonthLimit = monthLimit,
                    Name = insurerName
                });

                Results.Add(new BookingCounts
                {
                    InsurerCode = insurerCode,
                    InsurerName = insurerName,
                    MonthLimit = monthLimit
                });
            }
        }

        #endregion Properties

        #region Commands

        public RelayCommand AddInsurerCommand => _addInsurerCommand ??= new RelayCommand(AddInsurer);

        public RelayCommand CancelSettingsCommand => _cancelSettingsCommand ??= new RelayCommand(CancelSettings);

        public RelayCommand<string> DeleteInsurerCommand => _deleteInsurerCommand ??= new RelayCommand<string>(DeleteInsurer);

        /// <summary>
        /// Enabled only while CanRefresh holds.
        /// </summary>
        public RelayCommand RefreshCommand => _refreshCommand ??= new RelayCommand(Refresh, CanRefresh);

        public RelayCommand SaveAndCloseSettingsCommand => _saveAndCloseSettingsCommand ??= new RelayCommand(SaveAndCloseSettings);

        /// <summary>
        /// Disabled while a load is Busy, so the settings snapshot is never taken mid-load.
        /// </summary>
        public RelayCommand ShowSettingsCommand =>
            _showSettingsCommand ??= new RelayCommand(ShowSettings, () => CanShowSettings);

        #endregion Commands

        #region Command Methods

        public void AddInsurer()
        {
            // The code is the next count padded to two digits, so 3 insurers give "04". If that
            // code is still in use, the next free number is taken instead.
            var next = Insurers.Count + 1;
            while(Insurers.Any(x => x.Code == string.Format("{0,2:D2}", next)))
                next++;

            // The name number is counted before the add, independently of the code: with codes 01,
            // 02 and 04, the code becomes "05" and the name ends in 4. The new insurer gets no
            // result row until the settings are saved.
            Insurers.Add(new Insurer
            {
                Code = string.Format("{0,2:D2}", next),
                MonthLimit = 0,
                Name = "Poisťovňa " + (Insurers.Count + 1)
            });
        }

        public void DeleteInsurer(string insurerCode)
        {
            // An unknown code finds nothing and removes nothing; the matching result row remains
            // until a save rebuilds the rows.
            Insurers.Remove(Insurers.FirstOrDefault(x => x.Code == insurerCode));
        }

        private bool CanRefresh() =>
            !string.IsNullOrWhiteSpace(ConnectionString) && CurrentDate != null;

        public void Refresh()
        {
            if(!_bw.IsBusy)
            {
                // Busy goes out first so the overlay shows, and zeroing the counts hides the
                // previous month's numbers during the load.
                SetBusyState();
                ResetCurrentResults();

                try
                {
                    // The connection string is passed by value now, while Insurers and CurrentDate
                    // are read only later inside Bw_DoWork.
                    _bw.RunWorkerAsync(ConnectionString);
                }
                catch(Exception ex)
                {
                    // Puts the view into the Error state with the exception text, instead of
                    // leaving it Busy.
                    SetErrorState("Pri načítaní údajov nastal výnimočný stav:\n" + ex.Message);
                }
            }
        }

        private void CancelSettings()
        {
            CurrentState = State.Idle;
            // Broadcasting Idle makes the view close the settings window before the values are
            // restored.
            MessengerInstance.Send(CurrentState);

            var cpy = JsonConvert.DeserializeObject<InsurersSettings>(_settingsCopy);

            ShallShowNullCodeCount = cpy.ShallShowNullCodeCount;

            // The bound collection instance is kept and refilled with deserialized copies, so the
            // window bindings stay attached. Results is left untouched.
            Insurers.Clear();
            foreach(var insurer in cpy.Insurers)
            {
                Insurers.Add(insurer);
            }
        }

        private void SaveAndCloseSettings()
        {
            CurrentState = State.Idle;
            MessengerInstance.Send(CurrentState);
            // The order matters: the window closes, the host is told, the rows are rebuilt from
            // the saved insurers, and then a load runs over those new rows.
            RaiseInsurersSettingsChangedEvent();
            RebuildEmptyResults();

            if(CanRefresh())
            {
                Refresh();
            }
        }

        private void ShowSettings()
        {
            // The snapshot must come before the state broadcast, because that broadcast opens the
            // dialog and blocks.
            _settingsCopy = JsonConvert.SerializeObject(InsurersSettings);
            CurrentState = State.Settings;
            MessengerInstance.Send(CurrentState);
        }

        private bool CanShowSettings => !IsBusy;

        #endregion Command Methods

        #region BackgroundWorker Methods

        /// <summary>
        /// Runs on a worker thread. A null argument, meaning no connection string, leaves Result
        /// null, and the completion handler then rebuilds empty rows.
        /// </summary>
        private void Bw_DoWork(object sender, DoWorkEventArgs e)
        {
            if(e.Argument != null)
            {
                var dataService = DataService.GetDataService(e.Argument as string);
                if(dataService is null)
                {
                    // With no result set, the completion handler then rebuilds empty rows and
                    // keeps this Error state instead of posting Idle.
                    SetErrorState("Nepodarilo sa nájsť vhodný zdroj údajov. Skontrolujte nastavenia databázy.");
                    return;
                }

                // UpdateResults expects an IDictionary<string, object> keyed "Insurer" plus the
                // code, or "Empty" for unassigned bookings; any other type is ignored.
                e.Result = dataService.GetBookingsPerInsurer(Insurers, CurrentDate);
            }
        }

        private void Bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // This runs after DoWork. An exception thrown in DoWork arrives here as e.Error and
            // shows up in the error message.
            if(e.Cancelled)
                SetIdleState();
            else if(e.Error != null)
                SetErrorState("Pri načítaní údajov sa vyskytla chyba:\n" + e.Error);
            else
            {
                if(e.Result != null)
                    UpdateResults(e.Result as IDictionary<string, object>);
                else
                    RebuildEmptyResults();

                // An Error state set earlier in this load stays visible; otherwise the view
                // returns to Idle.
                if(CurrentState != State.Error)
                    SetIdleState();
                // Tells bindings to re-read the whole collection, in addition to the change
                // notifications each row raises.
                RaisePropertyChanged(nameof(Results));
            }
        }

        #endregion BackgroundWorker Methods

        #region Private Methods

        private void SetBusyState()
        {
            // Marshals the change to the UI thread, because SetErrorState is also called from the
            // worker thread; each helper sets the state and broadcasts it together.
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                CurrentState = State.Busy;
                MessengerInstance.Send(CurrentState);
            });
        }

        private void SetErrorState(string errorMessage)
        {
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                CurrentState = State.Error;
                ErrorMessage = errorMessage;
                MessengerInstance.Send(CurrentState);
            });
        }

        private void SetIdleState()
        {
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                CurrentState = State.Idle;
                MessengerInstance.Send(CurrentState);
            });
        }

        /// <summary>
        /// A null item, such as a missing database value, counts as 0. Otherwise the text is
        /// parsed, so a stored 12 gives 12, and text that is not an integer throws.
        /// </summary>
        private static int ParseBookedCount(object resultItem)
        {
            if(resultItem != null)
            {
                return int.Parse(resultItem.ToString());
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// First makes the unassigned row match the flag, then fills every row from its key: code
        /// "02" reads "Insurer02". The indexer is used directly, so the dictionary must hold a key
        /// for every row.
        /// </summary>
        private void UpdateResults(IDictionary<string, object> result)
        {
            if(result != null)
            {
                AddOrRemoveEmptyInfo();

                foreach(var gridItem in Results)
                {
                    if(gridItem.InsurerCode is not null)
                    {
                        gridItem.BookedCount = ParseBookedCount(result["Insurer" + gridItem.InsurerCode]);
                    }
                    else
                    {
                        gridItem.BookedCount = ParseBookedCount(result["Empty"]);
                    }
                }
            }
        }

        /// <summary>
        /// Keep the last row hidden unless the user wants to see count for unassigned codes
        /// </summary>
        private void AddOrRemoveEmptyInfo()
        {
            if(ShallShowNullCodeCount)
            {
                // The check keeps the shared row from being added twice; removing it when it is
                // absent changes nothing.
                if(!Results.Contains(_emptyInsurerBookingInfo))
                    Results.Add(_emptyInsurerBookingInfo);
            }
            else
                Results.Remove(_emptyInsurerBookingInfo);
        }

        /// <summary>
        /// Keeps the rows, with their names and limits, and only zeroes the counts, so the grid
        /// stays populated during a load.
        /// </summary>
        private void ResetCurrentResults()
        {
            foreach(var result in Results)
            {
                result.BookedCount = 0;
            }
        }

        /// <summary>
        /// Recreates the rows in the order of Insurers with zero counts, then appends the
        /// unassigned row if the flag is on, so that row is always last.
        /// </summary>
        private void RebuildEmptyResults()
        {
            Results.Clear();
            foreach(var insurer in Insurers)
            {
                Results.Add(new BookingCounts
                {
                    InsurerCode = insurer.Code,
                    InsurerName = insurer.Name,
                    MonthLimit = insurer.MonthLimit
                });
            }

            AddOrRemoveEmptyInfo();
        }

        private void RaiseInsurersSettingsChangedEvent()
        {
            // The argument references the live Insurers collection, the same one a host receives
            // through the control's event.
            InsurersSettingsChanged?.Invoke(new InsurersSettings
            {
                Insurers = Insurers,
                ShallShowNullCodeCount = ShallShowNullCodeCount
            });
        }

        #endregion Private Methods
    }
}
