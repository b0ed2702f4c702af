/*
 * Data carriers for the birth-grant dialog (input, item, result) and the editor view model bound
 * to a BirthGrantEdit. The editor receives its parent dialog view model and the model in its
 * constructor. Its commands save or cancel and then call the parent's Close with true or false,
 * which produces the dialog result. Patient text is derived from Input. Command availability is
 * refreshed when the model changes and on any model property change.
 */
using System;
using System.Threading.Tasks;

using Csla;
using CommunityToolkit.Mvvm.Input;

using SelroLor.Wpf;
using SelroLor.Wpf.Dialogs;
using SelroLor.Wpf.ViewModels;
using SelroLor.CslaNet.ViewModels;
using SelroLor.EHealth.Bl.BirthGrant;
using SelroLor.CslaNet.Dal;
using System.ComponentModel.DataAnnotations;

namespace SelroLor.EHealth.Ui.ViewModels.BirthGrant
{
    /// <summary>
    /// Either DtoItem or a nonzero ExamId must be set for loading; the patient fields only feed the
    /// display line.
    /// </summary>
    public class BirthGrantInput
    {
        public SelroLor.EHealth.Dal.BirthGrant.BirthGrantDto DtoItem { get; set; }
        public int ExamId { get; set; }
        public string PatientBirthNumber { get; set; }
        public string PatientFirstName { get; set; }
        public string PatientInsurerCode { get; set; }
        public string PatientLastName { get; set; }
    } // BirthGrantInput

    public class BirthGrantItem
    {
        public  SelroLor.EHealth.Dal.BirthGrant.BirthGrantDto BirthGrant { get; set; }
    } // BirthGrantItem

    /// <summary>
    /// IsPositive is true only when the dialog closed with true, and only then does Item hold the
    /// DTO.
    /// </summary>
    public class BirthGrantResult
    {
        public BirthGrantItem Item { get; set; }
        public int ExamId { get; set; }
        public bool IsPositive { get; set; }
    } // BirthGrantResult


    public class BirthGrantEditVm : ViewModelLocalEdit<BirthGrantEdit>
    {
        private static NLog.Logger CreateLogger()
        {
            try
            {
                return NLog.LogManager.GetCurrentClassLogger();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine($"{nameof(BirthGrantEditVm)}.{nameof(CreateLogger)}(): Chyba pri vytvarani loggera.");
                return null;
            }
        }
        /// <summary>
        /// PatientInfoLine is derived from Input, so setting Input raises its change notification.
        /// </summary>
        public BirthGrantInput Input { get => _input; set { this._input = value; this.OnPropertyChanged(nameof(this.PatientInfoLine)); } }
        public BirthGrantEditGetterVm Parent { get; private set; }
        /// <summary>
        /// False when there is no parent.
        /// </summary>
        public bool IsPreprodIndicationVisible => this.Parent?.IsPreprodIndicationVisible ?? false;

        public string Title => (this.Model == null) ? "Nenačítané potvrdenie pre príspevok pri narodení dieťaťa" : "Potvrdenie pre príspevok pri narodení dieťaťa";

        /// <summary>
        /// Trim drops the separating space when one name part is missing.
        /// </summary>
        public string PatientFullName => $"{this.Input?.PatientFirstName} {this.Input?.PatientLastName}".Trim();
        /// <summary>
        /// Example: first name "A", last name "B", birth number "123", insurer "25" gives "A B,
        /// 123, 25". Trim runs before Replace, so only leading or trailing empty parts lose their
        /// separators.
        /// </summary>
        public string PatientInfoLine => $"{this.PatientFullName}\n{this.Input?.PatientBirthNumber}\n{this.Input?.PatientInsurerCode}".Trim().Replace("\n", ", ");
        private RelayCommand _saveAndCloseCommand;
        /// <summary>
        /// Commands are created on first use and cached. Save-and-close is enabled by the base
        /// class's CanExecuteSave.
        /// </summary>
        public RelayCommand SaveAndCloseCommand => this._saveAndCloseCommand ?? (this._saveAndCloseCommand = new RelayCommand(this.SaveAndClose, () => this.CanExecuteSave));
        private RelayCommand _cancelAndCloseCommand;
        public RelayCommand CancelAndCloseCommand => this._cancelAndCloseCommand ?? (this._cancelAndCloseCommand = new RelayCommand(this.CancelAndClose));
        private RelayCommand _clearValuesCommand;
        public RelayCommand ClearValuesCommand => this._clearValuesCommand ?? (this._clearValuesCommand = new RelayCommand(this.ClearValues));

        public BirthGrantEditVm(BirthGrantEditGetterVm parent, BirthGrantEdit BirthGrant)
        {
            this.Parent = parent;
            this.Model = BirthGrant;
        }

        private BirthGrantInput _input;

        /// <summary>
        /// Discards edits through the base Cancel, then closes the parent dialog with false.
        /// </summary>
        public void CancelAndClose()
        {
            this.Cancel();
            this.Parent.Close(false);
        }
        private void ClearValues()
        {
            this.Model.ClearValues();
        }
        /// <summary>
        /// Closes with true only when the save left LastError null, so a failed save keeps the
        /// editor open.
        /// </summary>
        public  async void SaveAndClose()
        {
            await this.VisualizedSaveAsync();
            if (this.LastError == null)
            {
                this.Parent.Close(true);
            }
        }
        protected static NLog.Logger Logger { get; set; } = CreateLogger();

        protected override void OnModelChanged(BirthGrantEdit oldValue, BirthGrantEdit newValue)
        {
            base.OnModelChanged(oldValue, newValue);
            // The switch has only a default branch, so every model property change re-evaluates
            // all command states.
            this.Model.PropertyChanged += (o, e) =>
            {
                switch (e.PropertyName)
                {

                    default:
                        this.NotifyChangedAllCommands();
                        break;
                }
            };


            // Both properties depend on the model: Title switches on whether Model is null.
            this.OnPropertyChanged(nameof(this.PatientInfoLine));
            this.OnPropertyChanged(nameof(this.Title));

            this.NotifyChangedAllCommands();
        }

        /// <summary>
        /// Refreshes the base Save and Cancel commands as well as the two closing commands.
        /// </summary>
        private void NotifyChangedAllCommands()
        {
            this.SaveCommand.NotifyCanExecuteChanged();
            this.CancelCommand.NotifyCanExecuteChanged();
            this.SaveAndCloseCommand.NotifyCanExecuteChanged();
            this.CancelAndCloseCommand.NotifyCanExecuteChanged();
        }
        /// <summary>
        /// Saves only when there are unsaved changes.
        /// </summary>
        private async Task SaveIfDirtyAsync()
        {
            if (this.IsDirty)
            {
                await this.SaveAsync();
            }
        }
    } // BirthGrantEditVm
} // SelroLor.EHealth.Ui.ViewModels.BirthGrant
