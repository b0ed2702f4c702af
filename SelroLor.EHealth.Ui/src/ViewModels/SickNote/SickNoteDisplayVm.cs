/*
 * Presents one sick note in a list and lets the user fetch its details and social insurance data
 * from the eHealth client on demand, or delete it. Each download shows a busy status, stores the
 * response in the model, and raises change notifications for the Enabled and Visible flags so
 * bindings reread them. The details button is hidden after one successful fetch. The social
 * insurance button stays visible while any exception entry has a blank payer name.
 */
using System.Linq;
using CommunityToolkit.Mvvm.Input;
using SelroLor.CslaNet.ViewModels;
using SelroLor.EHealth.Bl.SickNote;
using SelroLor.EHealth.Ui.ViewModels.Base;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Params;

namespace SelroLor.EHealth.Ui.ViewModels.SickNote
{
    public class SickNoteDisplayVm : EHealthViewModelLocal<SickNoteDisplay>
    {
        #region Fields

        private bool _isDownloadDetailsVisible;

        public RelayCommand _downloadDetailsCommand;
        public RelayCommand _downloadSocialInsurancesCommand;

        #endregion

        #region Ctor

        public SickNoteDisplayVm(EHealthClient client, string patientBirthNumber, SickNoteDisplay info, SickNoteListVm parent) : base(client, patientBirthNumber)
        {
            Parent = parent;
            Model = info;

            // Starts true so details can be fetched; DownloadDetailsAsync sets it to false after a
            // successful fetch, which also makes IsDownloadDetailsEnabled false.
            IsDownloadDetailsVisible = true;
        }

        #endregion

        #region Properties

        public SickNoteListVm Parent { get; private set; }

        public bool CanEdit => Csla.Rules.BusinessRules.HasPermission(Csla.Rules.AuthorizationActions.EditObject, typeof(SickNoteEdit));

        public bool CanRemove => Csla.Rules.BusinessRules.HasPermission(Csla.Rules.AuthorizationActions.DeleteObject, typeof(SickNoteEdit));

        /// <summary>
        /// Joins the code's abbreviation and display name, so "A" and "B" give "A, B".
        /// </summary>
        public string DiagnozaKodANazov => Model == null ? null : Model.DiagnozaKod.Abbreviation + ", " + Model.DiagnozaKod.DisplayName;

        /// <summary>
        /// The derived properties have no backing fields, so a new model must announce each of them
        /// for bindings to refresh.
        /// </summary>
        protected override void OnModelChanged(SickNoteDisplay oldValue, SickNoteDisplay newValue)
        {
            base.OnModelChanged(oldValue, newValue);

            OnPropertyChanged(nameof(DiagnozaKodANazov));
            OnPropertyChanged(nameof(IsDownloadDetailsEnabled));
            OnPropertyChanged(nameof(IsDownloadDetailsVisible));
            OnPropertyChanged(nameof(IsDownloadSocialInsurancesEnabled));
            OnPropertyChanged(nameof(IsDownloadSocialInsurancesVisible));
        }

        /// <summary>
        /// Combines visibility with the base busy flag, so a visible button is still disabled while
        /// VmIsBusy is true.
        /// </summary>
        public bool IsDownloadDetailsEnabled => !VmIsBusy && IsDownloadDetailsVisible;

        public bool IsDownloadDetailsVisible
        {
            get => _isDownloadDetailsVisible;
            set
            {
                if (Set(ref _isDownloadDetailsVisible, value))
                {
                    OnPropertyChanged(nameof(IsDownloadDetailsEnabled));
                }
            }
        }

        public bool IsDownloadSocialInsurancesEnabled => !VmIsBusy && IsDownloadSocialInsurancesVisible;

        /// <summary>
        /// True only when at least one exception has a null, empty or whitespace payer name. It
        /// reads Model directly, so it needs a non-null model.
        /// </summary>
        public bool IsDownloadSocialInsurancesVisible => Model.SocialInsuranceExceptions.Count != 0 &&
                                                 Model.SocialInsuranceExceptions.Any(x => string.IsNullOrWhiteSpace(x.InsurancePayerName));

        #endregion

        #region Commands

        public RelayCommand DownloadDetailsCommand => _downloadDetailsCommand ?? (_downloadDetailsCommand =
            new RelayCommand(DownloadDetailsAsync, CanDownloadDetails));

        public RelayCommand DownloadSocialInsurancesCommand => _downloadSocialInsurancesCommand ?? (_downloadSocialInsurancesCommand =
            new RelayCommand(DownloadSocialInsurancesAsync, CanDownloadSocialInsurances));

        private bool CanDownloadDetails()
        {
            return IsDownloadDetailsEnabled;
        }

        /// <summary>
        /// It is async void so it can serve as a RelayCommand action. Exceptions are caught inside
        /// because nothing awaits it. On failure, IsDownloadDetailsVisible stays true, so the user
        /// can retry.
        /// </summary>
        private async void DownloadDetailsAsync()
        {
            ShowStatus(new Status {IsBusy = true, Text = "Načítavam detaily..."});
            // Raised after ShowStatus so the Enabled binding is reread once the status has
            // changed.
            OnPropertyChanged(nameof(IsDownloadDetailsEnabled));

            try
            {
                var response = await Client.GetSickNoteAsync(Model.ExtIdValue, Parent.PatientJruzIdValue);
                Model.SetDetails(response.PotvrdenieDocasnejPraceneschopnosti);
                IsDownloadDetailsVisible = false;

                ShowStatus(new Status {IsBusy = false});
            }
            catch (System.Exception ex)
            {
                ShowError(ex.Message, "Chyba", false);
            }

            // Runs after both success and failure so the button state is refreshed either way.
            OnPropertyChanged(nameof(IsDownloadDetailsEnabled));
        }

        private bool CanDownloadSocialInsurances()
        {
            return IsDownloadSocialInsurancesEnabled;
        }

        private async void DownloadSocialInsurancesAsync()
        {
            ShowStatus(new Status { IsBusy = true, Text = "Načítavam sociálne poistenia..." });
            OnPropertyChanged(nameof(IsDownloadSocialInsurancesEnabled));
            OnPropertyChanged(nameof(IsDownloadSocialInsurancesVisible));

            try
            {
                var request = new VyhladajPoisteniaSocialnejPoistovneVstup
                {
                    IdPrZs = JruzEntity.PrZs(Parent.PatientJruzIdValue)
                };
                var response = await Client.GetSocialInsurancesAsync(request);
                // Once every exception has a payer name, IsDownloadSocialInsurancesVisible turns
                // false, and the notifications below hide the button.
                Model.SetSocialInsurances(response.Poistenia);
                OnPropertyChanged(nameof(IsDownloadSocialInsurancesEnabled));
                OnPropertyChanged(nameof(IsDownloadSocialInsurancesVisible));

                ShowStatus(new Status { IsBusy = false });
            }
            catch (System.Exception ex)
            {
                ShowError(ex.Message, "Chyba", false);
            }

            OnPropertyChanged(nameof(IsDownloadSocialInsurancesEnabled));
        }

        /// <summary>
        /// Deletes through SickNoteEdit first and only then removes the row from the parent list,
        /// so a failed delete leaves the list unchanged.
        /// </summary>
        public async void RemoveItem()
        {
            ShowStatus(new Status {IsBusy = true, Text = "Deleting item..."});

            try
            {
                await SickNoteEdit.DeleteAsync(Model.Id);
                Parent.Model.RemoveChild(Model.Id);

                ShowStatus(new Status {Text = "Item deleted"});
            }
            catch (System.Exception ex)
            {
                ShowError(ex.Message, "Failed to delete item", false);
            }
        }

        #endregion
    }
}
