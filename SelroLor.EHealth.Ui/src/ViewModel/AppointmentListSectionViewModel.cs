/*
 * Shows the appointments of one provider as a list and opens each appointment as a detail page
 * through navigation. Appointments are read from the database resolved from SimpleIoc, filtered by
 * the services' OupzsJruzId, and each one is wrapped in an AppointmentItemViewModel. The first
 * arrival with AppointmentsParams first sends the user to the registration view when the
 * registration is missing or not registered, and then loads the list. Before a new item is added,
 * two coding-scheme lists are loaded once, cached in this view model and handed by reference to
 * each detail view model.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Ui.Data;
using SelroLor.EHealth.Ui.Model;
using SelroLor.EHealth.Ui.ViewModel;
using SelroLor.Wpf.Navigation;
using SelroLor.Wpf.ViewModels;

namespace SelroLor.EHealth.Ui.ViewModel
{
    public class AppointmentListSectionViewModel : NavigableDialogListSectionViewModel<AppointmentItemViewModel, Appointment, AppointmentItemViewModel>
    {
        /// <summary>
        /// Created on the first read of RefreshCOmmand and reused after that.
        /// </summary>
        private RelayCommand _refreshCommand;

        private IEHealthAppointmentsServices Services { get; set; }
        /// <summary>
        /// Filled by LoadCiselnikyAsync and stay null until the first add; the same instances are
        /// then given to every AppointmentItemViewModel in AssignCodingSchemesToDetail.
        /// </summary>
        private ObservableCollection<JruzCodingSchemeEntry> CloseReasons { get; set; }
        private ObservableCollection<JruzCodingSchemeEntry> ExamKinds { get; set; }

        public AppointmentListSectionViewModel(IEHealthAppointmentsServices services)
            : base(null)
        {
            Services = services;
        }

        /// <summary>
        /// Resolved from the container on every access, so the database must be registered there
        /// before any load or add runs.
        /// </summary>
        private IEHealthDatabase Database => SimpleIoc.Default.GetInstance<IEHealthDatabase>();

        private async Task<IList<Appointment>> GetEhAppointments()
        {
            // Starts as an empty list so that a failing database call returns no rows instead of
            // an exception; LoadDataAsync then shows an empty list and still marks it loaded.
            IList<Appointment> result = new List<Appointment>();
            try
            {
                result = await Database.GetAppointmentsAsync(Services.OupzsJruzId);
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, nameof(GetEhAppointments));
            }
            return result;
        }

        public RelayCommand RefreshCOmmand
        {
            get
            {
                // The reload ignores any parameter and can run only while the view model is not
                // busy.
                return _refreshCommand ?? (_refreshCommand = new RelayCommand(async () => await LoadDataAsync(null), () => !IsBusy));
            }
        }

        protected override Appointment GetNewModel()
        {
            return new Appointment();
        }

        public override string Title { get => "eObjednania"; protected set { } }

        protected override void AssignCodingSchemesToDetail(DetailSectionViewModel<Appointment> detailVm)
        {
            // Only AppointmentItemViewModel detail views receive the lists; other detail types are
            // left unchanged.
            if (detailVm is AppointmentItemViewModel vm)
            {
                vm.CloseReasons = CloseReasons;
                vm.ExamKinds = ExamKinds;
            }
        }

        protected override AppointmentItemViewModel GetNewDetailSectionViewModel(Appointment model)
        {
            var vm = new AppointmentItemViewModel(Services, model, false);
            return vm;
        }

        protected override async Task<bool> BeforeAddNewItemAsync()
        {
            bool result = false;
            IsBusy = true;
            try
            {
                // Any exception while loading the lists makes the add return false, so no new item
                // is created, and IsBusy is still cleared in finally.
                await LoadCiselnikyAsync();
                result = true;
            }
            catch (Exception ex)
            {
                result = false;
                Logger?.Error(ex, nameof(BeforeAddNewItemAsync));
            }
            finally
            {
                IsBusy = false;
            }
            return result;
        }

        private async Task LoadCiselnikyAsync()
        {
            // A list is reloaded only when it is null or empty, so an empty database result
            // triggers a new query on every add.
            if (CloseReasons == null || CloseReasons.Count == 0)
            {
                var result = await Database.DajObjednaniaDovodyUzatvoreniaAsync();
                // The property gets a new collection sorted by DisplayName instead of the old one
                // being filled, so detail view models given the earlier collection keep it.
                CloseReasons = new ObservableCollection<JruzCodingSchemeEntry>(result.OrderBy(x => x.DisplayName));
            }
            if (ExamKinds == null || ExamKinds.Count == 0)
            {
                var result = await Database.DajObjednaniaDruhyVysetreniaAsync();
                ExamKinds = new ObservableCollection<JruzCodingSchemeEntry>(result.OrderBy(x => x.DisplayName));
            }
        }

        public override async Task LoadDataAsync(object parameter)
        {
            // IsLoaded is cleared first and set again only after AssignData succeeds, so a failure
            // there leaves it false while the busy state and message are still reset in finally.
            IsLoaded = false;
            try
            {
                IsBusy = true;
                Message = "Načítavajú sa údaje...";
                var models = await GetEhAppointments();
                AssignData(models);
                IsLoaded = true;
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, nameof(LoadDataAsync));
            }
            finally
            {
                IsBusy = false;
                Message = string.Empty;
            }
        }

        public override async Task OnArriveAsync(object parameter)
        {
            // Runs once; HasArrived is set only on the AppointmentsParams path, so an arrival with
            // any other parameter leaves it false and a later arrival with parameters still loads.
            if (!HasArrived)
            {
                if (parameter is AppointmentsParams param)
                {
                    // After the awaited navigation to the registration view returns, the list is
                    // loaded whether or not that view was shown.
                    if (param.Registration == null || !param.Registration.IsRegistered)
                        await NavigationService.NavigateToAsync(new AppointmentRegistrationViewModel(Services, param.Registration));
                    await LoadDataAsync(parameter);
                    HasArrived = true;
                }
                else
                    await Task.CompletedTask;
            }
        }

        protected override AppointmentItemViewModel GetNewListItemViewModel(Appointment model)
        {
            // List rows and detail pages use the same view model type, so each row is built
            // exactly like a detail page.
            return GetNewDetailSectionViewModel(model);
        }

        protected override void ShowDetail(DetailSectionViewModel<Appointment> detailVm)
        {
            // Details open as a navigation target rather than as a separate window.
            NavigationService.NavigateTo(detailVm);
        }

        protected override string ViewModelId => "AppointmentListSectionViewModel";
    }

}
