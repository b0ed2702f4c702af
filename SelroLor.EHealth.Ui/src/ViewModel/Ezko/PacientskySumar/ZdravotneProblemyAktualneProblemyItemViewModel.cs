/*
 * Wraps one ZdravotnyProblem, a serious diagnosis, as a table row. The diagnosis code and note
 * live in a nested Diagnoza object, which the setters create on demand through
 * EnsureDiagnosisExists. The start date is stored in the model as a string and exposed twice:
 * parsed as StartDateTime and raw as StartDateTimeString. Each setter raises both notifications so
 * bound controls stay in step. IsExactDateUnknown is a view-only flag, and IsDateTimeVisible is
 * computed from it and IsReadOnly. DiagnosisCodes is filled by the owning section. Validation
 * requires a diagnosis code to be selected.
 */
using System;
using System.Collections.ObjectModel;
using Nito.Mvvm;
using SelroLor.EHealth.Api;
using SelroLor.Wpf.ViewModels;

namespace SelroLor.EHealth.Ui.ViewModel.Ezko.PacientskySumar
{
    public class ZdravotneProblemyAktualneProblemyItemViewModel : ItemViewModelBase<ZdravotnyProblem>, System.ComponentModel.IDataErrorInfo
    {
        public ZdravotneProblemyAktualneProblemyItemViewModel(ZdravotnyProblem model) : base(model)
        {
        }

        public override bool IsEditable => false;

        public override string Title => "Závažná diagnóza";

        public JruzExtId ExtId => Model?.Id ?? default;

        public StavZaznamu RecordState => Model?.StavZaznamu ?? default(StavZaznamu);

        public ZmenaStavuZaznamu? RecordStateChange => Model?.ZmenaStavuZaznamu;

        public JruzCodingSchemeEntry? DiagnosisCode
        {
            // Model?.Diagnoza?.Kod is null when either the model or the diagnosis is missing.
            get => RequiredJruzCodingSchemeEntryGetter(Model?.Diagnoza?.Kod);
            set
            {
                // When no model exists, the set is ignored. Otherwise a missing Diagnoza is
                // created first, so the nested assignment below cannot hit null.
                if (!EnsureDiagnosisExists()) return;
                if (Model?.Diagnoza?.Kod != value)
                {
                    // Clearing the selection stores default(JruzCodingSchemeEntry), because Kod
                    // takes the unwrapped value.
                    Model.Diagnoza.Kod = value.GetValueOrDefault();
                    RaisePropertyChanged(nameof(DiagnosisCode));
                }
            }
        }

        public string? DiagnosisNote
        {
            get => Model?.Diagnoza?.Upresnenie;
            set
            {
                if (!EnsureDiagnosisExists()) return;
                if (Model?.Diagnoza?.Upresnenie != value)
                {
                    Model.Diagnoza.Upresnenie = value;
                    RaisePropertyChanged(nameof(DiagnosisNote));
                }
            }
        }

        public bool IsBiohazard
        {
            // An unset Biohazard reads as false.
            get => Model.Biohazard.GetValueOrDefault();
            set
            {
                if (!EnsureModelExists()) return;
                if (Model.Biohazard != value)
                {
                    Model.Biohazard = value;
                    RaisePropertyChanged(nameof(IsBiohazard));
                }
            }
        }

        public DateTime? StartDateTime
        {
            get
            {
                // TryParse uses the current culture. A null or unparsable string gives null
                // instead of an exception.
                if (DateTime.TryParse(Model.DatumACasVzniku, out var date))
                    return date;
                else
                    return null;
            }
            set
            {
                if (!EnsureModelExists()) return;
                // The "d" format keeps only the short date, so a value that includes a time of day
                // loses that time when stored. This setter notifies even when the value is
                // unchanged.
                if (value == null)
                    Model.DatumACasVzniku = null;
                else
                    Model.DatumACasVzniku = value?.ToString("d");
                // Both properties read the same model field, so both must refresh.
                RaisePropertyChanged(nameof(StartDateTime));
                RaisePropertyChanged(nameof(StartDateTimeString));
            }
        }

        public string? StartDateTimeString
        {
            get => Model?.DatumACasVzniku;
            set
            {
                if (!EnsureModelExists()) return;
                if (Model.DatumACasVzniku != value)
                {
                    Model.DatumACasVzniku = value;
                    RaisePropertyChanged(nameof(StartDateTimeString));
                    RaisePropertyChanged(nameof(StartDateTime));
                }
            }
        }

        public bool IsExactDateUnknown
        {
            // Defaults to false. It is kept only in the view model and never written to the
            // record.
            get => PropertyHelper.Get(false);
            set => PropertyHelper.Set(value);
        }

        /// <summary>
        /// True when either the exact date is unknown or the row is read-only.
        /// </summary>
        public bool IsDateTimeVisible => PropertyHelper.Calculated(() => IsExactDateUnknown || IsReadOnly);

        /// <summary>
        /// Returns false only when the model is missing. Otherwise it guarantees Model.Diagnoza is
        /// non-null for the caller.
        /// </summary>
        bool EnsureDiagnosisExists()
        {
            if (!EnsureModelExists()) return false;
            if (Model.Diagnoza == null) Model.Diagnoza = new Diagnoza();
            return true;
        }

        /// <summary>
        /// Stays null until the section assigns its cached code list.
        /// </summary>
        public ObservableCollection<JruzCodingSchemeEntry>? DiagnosisCodes { get; set; }

        #region IDataErrorInfo Members

        public string this[string name]
        {
            get
            {
                string result = string.Empty;

                // The cast to object boxes the nullable entry, so an unselected code reaches the
                // helper as null.
                if (name == nameof(DiagnosisCode)) result = ViewModelHelper.CheckComboBoxSelectedItemIsNull((object)DiagnosisCode, "Diagnóza");

                return result;
            }
        }

        public string Error => string.Empty;
        #endregion
    }
}
