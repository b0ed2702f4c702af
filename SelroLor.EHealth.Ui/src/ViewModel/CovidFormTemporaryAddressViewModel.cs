/*
 * Binds the patient's temporary address fields to the CovidForm model and validates them through
 * IDataErrorInfo. Each property reads from the model and writes back only when a model exists and
 * the value has changed, raising a notification in that case. The indexer runs a length check for
 * the requested field, records a non-empty message in the base Errors dictionary and returns it to
 * the binding.
 */
using SelroLor.EHealth.Ui.Model;
using SelroLor.Wpf.ViewModels;
using System.Collections.ObjectModel;

namespace SelroLor.EHealth.Ui.ViewModel
{
    public class CovidFormTemporaryAddressViewModel : CovidFormSectionViewModelBase
    {
        public CovidFormTemporaryAddressViewModel(CovidForm model) : base(model, "Prechodné bydlisko")
        {
        }

        /// <summary>
        /// A plain auto-property that raises no change notification, so a list assigned after the
        /// view has bound to it is not picked up; items added to the same collection are still
        /// reported by ObservableCollection.
        /// </summary>
        public ObservableCollection<Country> Countries { get; set; }

        public string TemporaryAddressCountry
        {
            get => Model?.TemporaryAddressCountry;
            set
            {
                // The empty branch skips the write when there is no model; with a model, the value
                // is stored and announced only if it differs.
                if (!EnsureModel()) { }
                else if (Model.TemporaryAddressCountry != value)
                {
                    Model.TemporaryAddressCountry = value;
                    RaisePropertyChanged(nameof(TemporaryAddressCountry));
                }
            }
        }
        public string TemporaryAddressCity
        {
            get => Model?.TemporaryAddressCity;
            set
            {
                if (!EnsureModel()) { }
                else if (Model.TemporaryAddressCity != value)
                {
                    Model.TemporaryAddressCity = value;
                    RaisePropertyChanged(nameof(TemporaryAddressCity));
                }
            }
        }
        public string TemporaryAddressStreetName
        {
            get => Model?.TemporaryAddressStreetName;
            set
            {
                if (!EnsureModel()) { }
                else if (Model.TemporaryAddressStreetName != value)
                {
                    Model.TemporaryAddressStreetName = value;
                    RaisePropertyChanged(nameof(TemporaryAddressStreetName));
                }
            }
        }
        public string TemporaryAddressStreetNumber
        {
            get => Model?.TemporaryAddressStreetNumber;
            set
            {
                if (!EnsureModel()) { }
                else if (Model.TemporaryAddressStreetNumber != value)
                {
                    Model.TemporaryAddressStreetNumber = value;
                    RaisePropertyChanged(nameof(TemporaryAddressStreetNumber));
                }
            }
        }
        public string TemporaryAddressZipCode
        {
            get => Model?.TemporaryAddressZipCode;
            set
            {
                if (!EnsureModel()) { }
                else if (Model.TemporaryAddressZipCode != value)
                {
                    Model.TemporaryAddressZipCode = value;
                    RaisePropertyChanged(nameof(TemporaryAddressZipCode));
                }
            }
        }

        public override string this[string columnName]
        {
            get
            {
                // The column's old error is removed first; otherwise AddErrorIfNotEmpty would hit
                // a key already in Errors when the field is validated again.
                RemoveErrorIfExists(columnName);
                string displayName, result = string.Empty;
                // Each field gets its own display name and limit: 2 for the country, 150 for city,
                // street and street number, and 7 for the ZIP code, each with 0 as the last
                // argument. Any other column name matches no case, so result stays empty and no
                // error is stored.
                switch (columnName)
                {
                    case nameof(TemporaryAddressCountry):
                        displayName = "Prechodný pobyt - Krajina";
                        result += "\n" + ViewModelHelper.CheckTextBoxLength(TemporaryAddressCountry, displayName, 2, 0);
                        break;
                    case nameof(TemporaryAddressCity):
                        displayName = "Prechodný pobyt - Obec";
                        result += "\n" + ViewModelHelper.CheckTextBoxLength(TemporaryAddressCity, displayName, 150, 0);
                        break;
                    case nameof(TemporaryAddressStreetName):
                        displayName = "Prechodný pobyt - Ulica";
                        result += "\n" + ViewModelHelper.CheckTextBoxLength(TemporaryAddressStreetName, displayName, 150, 0);
                        break;
                    case nameof(TemporaryAddressStreetNumber):
                        displayName = "Prechodný pobyt - Číslo popisné";
                        result += "\n" + ViewModelHelper.CheckTextBoxLength(TemporaryAddressStreetNumber, displayName, 150, 0);
                        break;
                    case nameof(TemporaryAddressZipCode):
                        displayName = "Prechodný pobyt - PSČ";
                        result += "\n" + ViewModelHelper.CheckTextBoxLength(TemporaryAddressZipCode, displayName, 7, 0);
                        break;
                }
                // Trimming in AddErrorIfNotEmpty drops the leading line break, so a passing check
                // returns an empty string to the binding.
                result = AddErrorIfNotEmpty(columnName, result);
                return result;
            }
        }
    }
}
