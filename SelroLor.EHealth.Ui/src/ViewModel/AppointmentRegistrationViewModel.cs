/*
 * Edits and submits an appointments registration for a provider. Each wrapper property reads its
 * value from Model through PropertyHelper and writes changes back into Model, and the
 * IDataErrorInfo indexer validates those properties into an Errors dictionary that drives
 * HasErrors. Saving happens in two steps: OnSaveAsync stores Model in the database with SendState
 * Sending, and AfterSuccessfulSaveAsync then sends it through the services. Only when the send
 * raises no error is Result set, which completes the task a caller awaits in GetResultAsync.
 * Failures at either step are kept as EhError, which is stored as JSON in Model.EhErrorJson.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows;
using GalaSoft.MvvmLight.Ioc;
using ServiceStack;
using SelroLor.EHealth.Ui.Data;
using SelroLor.EHealth.Ui.Model;
using SelroLor.Wpf.ViewModels;

namespace SelroLor.EHealth.Ui.ViewModel
{
    /// <summary>
    /// Result of the registration form: the registration and whether the form was cancelled;
    /// CanCloseAsync allows closing without a question when the result is cancelled.
    /// </summary>
    public class AppointmentRegistrationFormResult
    {
        public bool IsCanceled { get; set; }

        public AppointmentsRegistration Registration { get; set; }

        public AppointmentRegistrationFormResult(AppointmentsRegistration registration, bool isCanceled)
        {
            IsCanceled = isCanceled;
            Registration = registration;
        }
    }

    /// <summary>
    /// Detail view model for one AppointmentsRegistration; a registration with Id 0 is treated as
    /// new by the base class.
    /// </summary>
    public class AppointmentRegistrationViewModel : NavigableDialogDetailViewModel<AppointmentsRegistration>, IDataErrorInfo
    {
        /// <summary>
        /// Created on demand by GetResultAsync, completed by the Result setter and cleared once
        /// awaited, so each wait uses a new source.
        /// </summary>
        private TaskCompletionSource<object> _tcs;
        private object _result;

        private IEHealthAppointmentsServices Services { get; set; }

        /// <summary>
        /// Validation messages keyed by property name; the indexer removes a key before adding it
        /// again, so each property has at most one entry.
        /// </summary>
        private IDictionary<string, string> Errors { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// The registration must not be null, because its Id is read for the base call before the
        /// constructor body runs.
        /// </summary>
        public AppointmentRegistrationViewModel(IEHealthAppointmentsServices services, AppointmentsRegistration registration)
            : base(registration, registration.Id == 0)
        {
            Services = services;
        }

        /// <summary>
        /// Resolved from the container on every access.
        /// </summary>
        private IEHealthDatabase Database => SimpleIoc.Default.GetInstance<IEHealthDatabase>();

        public AppointmentsRegistration Model
        {
            // Setting Model copies each field into the wrapper property; since each wrapper writes
            // back into Model, the values land on the same object again, but with change
            // notifications raised.
            get => PropertyHelper.Get<AppointmentsRegistration>();
            set
            {
                PropertyHelper.Set(value);
                if (value != null)
                {
                    // The stored JSON is parsed with ServiceStack; the EhError setter then
                    // serializes the parsed value back, so Model.EhErrorJson ends up in the form
                    // produced by ToJson.
                    EhError = value.EhErrorJson.FromJson<EhError>();
                    ForAdditionalHoursViaNpz = value.ForAdditionalHoursViaNpz;
                    ForMainHoursViaNpz = value.ForMainHoursViaNpz;
                    Id = value.Id;
                    IsooId = value.IsooId;
                    OupzsCode = value.OupzsCode;
                    OupzsEmail = value.OupzsEmail;
                    OupzsJruzId = value.OupzsJruzId;
                    OupzsPhone = value.OupzsPhone;
                }
                else
                {
                    EhError = null;
                    ForAdditionalHoursViaNpz = false;
                    ForMainHoursViaNpz = false;
                    IsooId = 0;
                    OupzsCode = String.Empty;
                    OupzsEmail = String.Empty;
                    OupzsJruzId = String.Empty;
                    OupzsPhone = String.Empty;
                }
            }
        }

        public EhError EhError
        {
            get => PropertyHelper.Get<EhError>();
            set
            {
                PropertyHelper.Set(value);
                if (Model != null)
                {
                    // A null error is stored as an empty string rather than as a JSON text.
                    if (value == null)
                        Model.EhErrorJson = string.Empty;
                    else
                        Model.EhErrorJson = value.ToJson();
                }
            }
        }

        /// <summary>
        /// Joins the four parts with "; " and trims only the outer whitespace, so an error with all
        /// parts empty gives "; ; ;" rather than an empty string.
        /// </summary>
        public static string GetInlineMessageFromEhError(EhError value)
        {
            if (value == null)
                return string.Empty;
            else
            {
                var result = $"{value.Title}; {value.Message}; {value.Code}; {value.Description}".Trim();
                return result;
            }
        }

        public bool ForAdditionalHoursViaNpz
        {
            // The value passed to Get is taken from Model, and is false when Model is null.
            get => PropertyHelper.Get(Model?.ForAdditionalHoursViaNpz == true);
            set
            {
                PropertyHelper.Set(value);
                if (Model != null)
                    Model.ForAdditionalHoursViaNpz = value;
            }
        }

        public bool ForMainHoursViaNpz
        {
            get => PropertyHelper.Get(Model?.ForMainHoursViaNpz == true);
            set
            {
                PropertyHelper.Set(value);
                if (Model != null)
                    Model.ForMainHoursViaNpz = value;
            }
        }

        public int Id
        {
            // Passes 0 to Get when there is no Model.
            get => PropertyHelper.Get(Model == null ? 0 : Model.Id);
            set
            {
                PropertyHelper.Set(value);
                if (Model != null)
                    Model.Id = value;
            }
        }

        public long IsooId
        {
            get => PropertyHelper.Get(Model == null ? 0 : Model.IsooId);
            set
            {
                PropertyHelper.Set(value);
                if (Model != null)
                    Model.IsooId = value;
            }
        }

        /// <summary>
        /// False while there is no Model.
        /// </summary>
        public bool IsRegistered => PropertyHelper.Calculated(() => Model != null && Model.IsRegistered);

        public string OupzsCode
        {
            get => PropertyHelper.Get(Model?.OupzsCode);
            set
            {
                PropertyHelper.Set(value);
                if (Model != null)
                    Model.OupzsCode = value;
            }
        }

        public string OupzsEmail
        {
            get => PropertyHelper.Get(Model?.OupzsEmail);
            set
            {
                PropertyHelper.Set(value);
                if (Model != null)
                    Model.OupzsEmail = value;
            }
        }

        public bool OupzsHasAnyValidContact => PropertyHelper.Calculated(() =>
        {
            bool hasEmailValid = !string.IsNullOrWhiteSpace(OupzsEmail) && string.IsNullOrWhiteSpace(this["OupzsEmail"]);
            bool hasPhoneValid = !string.IsNullOrWhiteSpace(OupzsPhone) && string.IsNullOrWhiteSpace(this["OupzsPhone"]);
            return hasEmailValid || hasPhoneValid;
        });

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

        public string OupzsPhone
        {
            get => PropertyHelper.Get(Model?.OupzsPhone);
            set
            {
                PropertyHelper.Set(value);
                if (Model != null)
                    Model.OupzsPhone = value;
            }
        }

        /// <summary>
        /// Both title variants return the same text, so the title depends only on IsRegistered.
        /// </summary>
        public override string NewTitle => PropertyHelper.Calculated(() => TitleByIsRegistered);

        public override string NotNewTitle => PropertyHelper.Calculated(() => TitleByIsRegistered);

        public string TitleByIsRegistered => PropertyHelper.Calculated(() => IsRegistered ? "Registračné údaje eObjednania" : "Registrácia do eObjednania");

        protected override bool CanExecuteSaveCommand()
        {
            // An unregistered record can be saved even when unchanged, while a registered record
            // can be saved only after a change, and never while any validation error remains.
            var result = base.CanExecuteSaveCommand() && !HasErrors && (!IsRegistered || IsModified);
            return result;
        }

        /// <summary>
        /// Builds a separate instance through Copy so that changes to Model do not alter the copy.
        /// </summary>
        protected override AppointmentsRegistration GetClone(AppointmentsRegistration source)
        {
            var result = new AppointmentsRegistration();
            Copy(source, result);
            return result;
        }

        public override bool IsModified
        {
            get
            {
                bool result;
                // Compares every field, including SendState, with OriginalModel; only when all are
                // equal does the result depend on EhErrorJson alone. IsRegistered is not part of
                // the comparison.
                if (OriginalModel.ForAdditionalHoursViaNpz == Model.ForAdditionalHoursViaNpz
                    && OriginalModel.ForMainHoursViaNpz == Model.ForMainHoursViaNpz
                    && OriginalModel.Id == Model.Id
                    && OriginalModel.IsooId == Model.IsooId
                    && OriginalModel.OupzsCode == Model.OupzsCode
                    && OriginalModel.OupzsEmail == Model.OupzsEmail
                    && OriginalModel.OupzsJruzId == Model.OupzsJruzId
                    && OriginalModel.OupzsPhone == Model.OupzsPhone
                    && OriginalModel.SendState == Model.SendState
                    )
                    result = OriginalModel.EhErrorJson != Model.EhErrorJson;
                else
                    result = true;
                return result;
            }
        }

        protected override void Copy(AppointmentsRegistration source, AppointmentsRegistration target)
        {
            // Copying is skipped when either side is null.
            if (target == null || source == null)
                return;
            source.CopyTo(target);
        }

        protected override async Task<bool> OnSaveAsync()
        {
            // Without a Model nothing is saved and the busy state is left unchanged.
            if (Model == null)
                return false;
            IsBusy = true;
            Message = "Ukladá sa do databázy...";
            bool result = false;
            try
            {
                // The record is stored with SendState Sending; a false result switches it to
                // Error, while an exception only sets EhError and leaves Sending in memory.
                Model.SendState = EHealthSendState.Sending;
                result = await Database.SaveAppointmentsRegistrationAsync(Model);
                if (!result)
                {
                    Model.SendState = EHealthSendState.Error;
                    EhError = new EhError(string.Empty, "Nepodarilo sa uložiť záznam do databázy.")
                    {
                        Title = "Chyba pri ukladaní do databázy pred odoslaním do NZIS."
                    };
                }
            }
            catch (Exception ex)
            {
                EhError = new EhError(string.Empty, ex.Message)
                {
                    Title = "Chyba pri ukladaní do databázy pred odoslaním do NZIS."
                };
                Logger?.Error(ex, nameof(OnSaveAsync));
            }
            Message = string.Empty;
            IsBusy = false;
            return result;
        }

        protected override async Task<bool> AfterSuccessfulSaveAsync(bool wasNew)
        {
            if (Model == null)
                return false;
            IsBusy = true;
            try
            {
                // Clearing the old error first means the check after the send looks only at this
                // attempt.
                EhError = null;
                Message = "Odosiela sa do NZIS...";
                Logger?.Trace("AfterSuccessfulSaveAsync Odosiela sa do NZIS.");
                await Services.SendRegistrationAsync(Model);
                // Reassigning runs the Model setter again, reloading every wrapper from Model
                // after the send; an EhErrorJson that parses to an error makes EhError non-null,
                // so the method returns false.
                Model = Model;
            }
            catch (Exception ex)
            {
                Model.SendState = EHealthSendState.Error;
                EhError = new EhError(string.Empty, ex.Message)
                {
                    Title = "Chyba pri odosielaní do NZIS"
                };
                Logger?.Error(ex, nameof(AfterSuccessfulSaveAsync));
            }
            IsBusy = false;
            Message = string.Empty;
            // The base handling and Result run only without an error; setting Result completes a
            // pending GetResultAsync.
            if (EhError == null)
            {
                await base.AfterSuccessfulSaveAsync(wasNew);
                Result = new AppointmentRegistrationFormResult(Model, false);
            }
            return EhError == null;
        }

        public override object Result
        {
            get => _result;
            set
            {
                // The task source is completed only when Set reports a change, so assigning the
                // same object again does not complete it a second time.
                if (Set(ref _result, value))
                    _tcs?.TrySetResult(value);
            }
        }

        protected override async Task<object> GetResultAsync()
        {
            // A pending source is reused, so several callers wait for the same Result; after it
            // completes the field is cleared so the next call waits for a new one.
            if (_tcs == null)
                _tcs = new TaskCompletionSource<object>();
            object result = await _tcs.Task;
            _tcs = null;
            return result;
        }

        /// <summary>
        /// Going back is allowed only for an existing record that has no error.
        /// </summary>
        protected override bool CanNavigateBack => PropertyHelper.Calculated(() => !IsNew && EhError == null);

        public override Task<bool> CanCloseAsync()
        {
            // A close is refused while saving or sending is in progress.
            if (IsBusy)
                return Task.FromResult(false);
            MessageBoxResult modified = MessageBoxResult.None;
            // The question is asked only when something changed, with OK as its default.
            if (IsModified)
            {
                modified = DialogService.ShowQuestion(
                    "Registračné údaje boli zmenené a neboli odoslané do eZdravia. Chcete napriek tomu odísť?",
                       "Neuložené zmeny",
                        MessageBoxButton.OKCancel,
                        MessageBoxResult.OK
                    );
            }
            AppointmentRegistrationFormResult result = Result as AppointmentRegistrationFormResult;
            // Cancel keeps the form open and OK closes it; without a question, it closes when
            // there is no result, the result is cancelled or there are no errors. For example,
            // unchanged data with a successful result and HasErrors true keeps it open.
            bool v = modified switch
            {
                MessageBoxResult.Cancel => false,
                MessageBoxResult.OK => true,
                _ => result == null || result.IsCanceled || !this.HasErrors
            };
            return Task.FromResult(v);
        }

        public override Task OnArriveAsync(object parameter)
        {
            // Arrival only clears the busy flag; data comes from the registration passed to the
            // constructor.
            IsBusy = false;
            return Task.CompletedTask;
        }

        /// <summary>
        /// Includes Id, so each registration has its own identifier, and every new one shares the
        /// identifier ending in 0.
        /// </summary>
        protected override string ViewModelId => $"{nameof(AppointmentRegistrationViewModel)}_{Id}";

        #region Error handling IDataErrorInfo

        public bool HasErrors
        {
            // The getter passes a value computed from Errors to Get; AddError and RemoveError keep
            // the stored value in step with the dictionary.
            get => PropertyHelper.Get(Errors.Count != 0);
            set => PropertyHelper.Set(value);
        }

        public string Error => string.Empty;

        public string this[string columnName]
        {
            get
            {
                // The old entry is removed before checking again, so Errors.Add cannot hit a
                // duplicate key and a fixed field loses its old message.
                if (Errors.ContainsKey(columnName))
                {
                    RemoveError(columnName);
                }
                string result = string.Empty;
                {
                    switch (columnName)
                    {
                        case nameof(OupzsCode):
                            {
                                string fieldName = "Kód (OÚPZS)";
                                // The code must be one letter followed by 11 digits, for example
                                // A12345678901; the two messages are joined by a newline that the
                                // later Trim drops when one side is empty.
                                result = ViewModelHelper.CheckTextBoxLength(OupzsCode, fieldName, 12, 12);
                                result += "\n" + ViewModelHelper.CheckTextBoxRegex(OupzsCode, fieldName, @"^[a-zA-Z]{1}[0-9]{11}$", $"Pole '{fieldName}' musí byť v tvare A99999999999.");
                                break;
                            }
                        case nameof(OupzsEmail):
                            {
                                string fieldName = "E-mail";
                                // The ^$ alternative accepts an empty email, so whether any
                                // contact is required is left to OupzsHasAnyValidContact.
                                result += "\n" + ViewModelHelper.CheckTextBoxRegex(OupzsEmail, fieldName, @"^[a-zA-Z0-9._-]+@[a-zA-Z0-9.-]+\.[a-zA-Z]{2,4}$|^$", $"Pole '{fieldName}' nie je v tvare požadovanom systémom eZdravie.", shallCheckForWhiteSpace: false);
                                break;
                            }
                        case nameof(OupzsHasAnyValidContact):
                            {
                                // Cross-field rule: at least one of email and phone must be filled
                                // in and valid.
                                if (!OupzsHasAnyValidContact)
                                    result = $"Musí byť správne zadaný aspoň jeden kontakt.";
                                else
                                    result = string.Empty;
                                break;
                            }
                        case nameof(OupzsPhone):
                            {
                                string fieldName = "Telefón";
                                // Empty is accepted; otherwise the number has a +421 or 00421
                                // prefix (with an optional space) or a leading 0, then nine digits
                                // in groups of three with optional spaces, and the negative
                                // lookahead excludes certain starting digit groups. For example,
                                // 0903123456 passes.
                                result = ViewModelHelper.CheckTextBoxRegex(OupzsPhone, fieldName, "(^((((\\+|00\\s?)421)\\s?)|0)(?!900|97|98|890|85|80|82)[0-9]{3} ?[0-9]{3} ?[0-9]{3}$|^$)", $"Pole '{fieldName}' musí byť v tvare požadovanom systémom eZdravie.\nNapr.:\n+421903123456\n00421334561245\n0212345678\n0903123456", shallCheckForWhiteSpace: false);
                                break;
                            }
                    }
                }
                // Removes the extra newlines left where the joined checks returned nothing.
                result = result.Trim();
                if (!String.IsNullOrWhiteSpace(result))
                {
                    // Only non-blank messages are recorded, so a valid field leaves no entry in
                    // Errors.
                    AddError(columnName, result);
                }
                return result;
            }
        }

        private void RemoveError(string columnName)
        {
            Errors.Remove(columnName);
            // HasErrors is recalculated on every change so that bindings and CanExecuteSaveCommand
            // see the current state.
            HasErrors = Errors.Count != 0;
        }

        private void AddError(string columnName, string result)
        {
            Errors.Add(columnName, result);
            HasErrors = Errors.Count != 0;
        }
        #endregion Error handling IDataErrorInfo
    }
}
