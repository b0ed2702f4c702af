/*
 * Dialog view model that loads a birth-grant confirmation and hosts BirthGrantEditVm as its
 * editor. LoadedAsync takes a BirthGrantInput and loads the model from a given DTO or by exam id,
 * creating a new record when none exists for that exam. It then hands Input to the child editor.
 * The child's commands call Close, which sets DialogResult. That setter builds a BirthGrantResult
 * into Result and broadcasts a DialogResultMessage.
 */
using System;
using System.Threading.Tasks;

using CommunityToolkit.Mvvm.Input;

using SelroLor.Wpf;
using SelroLor.Wpf.Dialogs;
using SelroLor.CslaNet.ViewModels;
using SelroLor.EHealth.Bl;
using SelroLor.EHealth.Bl.BirthGrant;
using Csla;
using SelroLor.CslaNet.Dal;
using SelroLor.EHealth.Ui.ViewModels.Base;

namespace SelroLor.EHealth.Ui.ViewModels.BirthGrant
{
    public class BirthGrantEditGetterVm : EHealthViewModel<BirthGrantEdit>, IDialogViewModel, IHasViewModelId, IHasResult
    {
        private BirthGrantEditVm _birthGrantEditVm;
        /// <summary>
        /// Null means the dialog has not been closed with a choice yet.
        /// </summary>
        private bool? _dialogResult;

        public BirthGrantEditGetterVm(EHealthClient client, string patientBirthNumber)
            : base(client, patientBirthNumber)
        {
        }

        object IDialogViewModel.DefaultResult { get; }
        bool? IDialogViewModel.DialogResult
        {
            get => _dialogResult;
            set
            {
                // Null keeps Result null. False yields ExamId 0, IsPositive false and Item null.
                // True carries the model's exam id (0 without a model) and its DTO.
                _dialogResult = value;
                ((IHasResult)this).Result = value == null
                    ? null
                    : new BirthGrantResult
                    {
                        ExamId = value == true ? this.BirthGrantEditVm?.Model?.ExamId ?? 0 : 0,
                        IsPositive = value == true,
                        Item = value == true ? new BirthGrantItem
                        {
                            BirthGrant = this.BirthGrantEditVm?.Model?.ToDto()
                        } : null
                    };

                // Ak bol uskutočnený výber/zavretie
                if (value.HasValue)
                {
                    // Pošli správu ostatným, že sa zatvorilo okno.
                    DialogResultMessage.Send(this, value);
                }
            }
        }
        bool IDialogViewModel.IsCancelUnavailable { get;}
        bool IDialogViewModel.IsMaximizeUnavailable { get; }
        bool IDialogViewModel.IsMinimizeUnavailable { get; }

        /// <summary>
        /// Called by the child editor: true after a successful save, false after cancel.
        /// </summary>
        public void Close(bool dialogResult)
        {
            ((IDialogViewModel)this).DialogResult = dialogResult;
        }

        protected override void OnModelChanged(BirthGrantEdit oldValue, BirthGrantEdit newValue)
        {
            base.OnModelChanged(oldValue, newValue);
            // Lets bindings re-read the child editor after a model change.
            this.OnPropertyChanged(nameof(BirthGrantEditVm));
        }

        public BirthGrantInput Input { get; set; } 

        /// <summary>
        /// Built on the first read once Model is non-null and cached from then on. While Model is
        /// null it returns null and tries again on later reads.
        /// </summary>
        public BirthGrantEditVm BirthGrantEditVm => this._birthGrantEditVm ?? (this._birthGrantEditVm = (this.Model != null) ? new BirthGrantEditVm(this, this.Model) {Input = this.Input} : null);

        async Task<bool> IDialogViewModel.CanCloseAsync()
        {
            return await Task.FromResult(true);
        }

        async Task IDialogViewModel.ClosedAsync()
        {
            await Task.CompletedTask;
        }

        bool IDialogViewModel.HandleKeyChar(char keyChar)
        {
            return false;
        }

        async Task IDialogViewModel.LoadedAsync(object parameter)
        {
            EHealthViewModel<BirthGrantEdit>.Logger?.Trace("LoadedAsync BEGIN");
            // A parameter that is not a BirthGrantInput keeps the Input assigned earlier through
            // the property.
            this.Input = parameter as BirthGrantInput ?? this.Input;
            // DtoItem takes precedence over ExamId when both are given.
            if (this.Input.DtoItem != null)
            {
                await this.RefreshAsync<BirthGrantEdit>(async () => await BirthGrantEditGetter.GetExistingAsync(this.Input.DtoItem));
            }
            else if (Input.ExamId != 0)
            {
                try
                {
                    // Fetched before RefreshAsync so that a DataPortalException from the lookup
                    // reaches the catch below. There a missing record can be told apart from other
                    // failures.
                    var existing = await BirthGrantEditGetter.GetExistingAsync(Input.ExamId);
                    await this.RefreshAsync<BirthGrantEdit>(async () => await Task.FromResult(existing));
                }
                catch (DataPortalException ex)
                {
                    // No confirmation exists yet for this exam, so a new one is created for the
                    // same exam id.
                    if (ex.BusinessException is DataNotFoundException)
                    {
                        await this.RefreshAsync<BirthGrantEdit>(async () => await BirthGrantEditGetter.CreateNewForExamIdAsync(Input.ExamId));
                    }
                    else
                    {
                        ShowError(ex.Message, "Chyba", false);
                    }
                }
                catch (Exception ex)
                {
                    EHealthViewModel<BirthGrantEdit>.Logger?.Error(ex, "LoadedAsync THROW");
                    ShowError(ex.Message, "Chyba", false);
                }
            }
            else
            {
                // Reached when there is no DtoItem and ExamId is 0; an ExamId of 0 counts as
                // absent.
                throw new ArgumentException("Nezadaný ani jeden z vyžadovaných parametrov.", "DtoItem, ExamId");
            }
            // Reading the property creates the child editor on first access if loading produced a
            // Model. Input is then pushed again so the patient line uses the final input.
            if (this.BirthGrantEditVm != null)
            {
                this.BirthGrantEditVm.Input = this.Input;
            }
            Start();
        }


        private void Start()
        {
        }

        async Task IDialogViewModel.UnloadedAsync()
        {
            await Task.CompletedTask;
        }

        async Task<object> IHasResult.GetResultAsync()
        {
            // Always completes with null; the built result is exposed through Result.
            return  await Task.FromResult((object)null);
        }

        /// <summary>
        /// For example "BirthGrantEditGetterVm_42" for exam 42, with an empty suffix when there is
        /// no model.
        /// </summary>
        string IHasViewModelId.ViewModelId => $"{nameof(BirthGrantEditGetterVm)}_{this.Model?.ExamId}";

        private object _result;
        /// <summary>
        /// Written by the DialogResult setter through Set under the name "Result".
        /// </summary>
        object IHasResult.Result { get=> this._result; set=> this.Set(ref _result, value, "Result"); }
    } // BirthGrantEditGetterVm
}
