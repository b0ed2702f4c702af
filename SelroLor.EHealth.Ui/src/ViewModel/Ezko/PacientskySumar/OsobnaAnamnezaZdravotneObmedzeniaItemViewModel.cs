/*
 * Wraps one ZdravotneObmedzenie, a health limitation, as a table row. Id, record state and state
 * change are exposed read-only. PopisObmedzenia and StupenInvalidity are exposed as Description
 * and InvalidityLevel. Both setters write into the model and notify only on a real change.
 * Validation through IDataErrorInfo requires both texts to be non-empty, each reported under its
 * own label.
 */
using Nito.Mvvm;
using SelroLor.EHealth.Api;
using SelroLor.Wpf.ViewModels;

namespace SelroLor.EHealth.Ui.ViewModel.Ezko.PacientskySumar
{
    public class OsobnaAnamnezaZdravotneObmedzeniaItemViewModel : ItemViewModelBase<ZdravotneObmedzenie>, System.ComponentModel.IDataErrorInfo
    {
        public OsobnaAnamnezaZdravotneObmedzeniaItemViewModel(ZdravotneObmedzenie model) : base(model)
        {
        }

        public override bool IsEditable => false;

        public override string Title => "Zdravotné obmedzenie";

        /// <summary>
        /// With no model, ExtId returns the default JruzExtId.
        /// </summary>
        public JruzExtId ExtId => Model?.Id ?? default;

        public StavZaznamu RecordState => Model?.StavZaznamu ?? default(StavZaznamu);

        public ZmenaStavuZaznamu? RecordStateChange => Model?.ZmenaStavuZaznamu;

        public string? Description
        {
            get => Model?.PopisObmedzenia;
            set
            {
                if (Model?.PopisObmedzenia != value)
                {
                    // Model.PopisObmedzenia is written without a null check, so this setter needs
                    // a model.
                    Model.PopisObmedzenia = value;
                    RaisePropertyChanged(nameof(Description));
                }
            }
        }

        public string? InvalidityLevel
        {
            get => Model?.StupenInvalidity;
            set
            {
                if (Model?.StupenInvalidity != value)
                {
                    // The invalidity level is kept as free text, not as a number or a code.
                    Model.StupenInvalidity = value;
                    RaisePropertyChanged(nameof(InvalidityLevel));
                }
            }
        }

        #region IDataErrorInfo Members

        public string this[string name]
        {
            get
            {
                string result = string.Empty;

                if (name == nameof(Description)) result = ViewModelHelper.CheckTextBoxIsEmpty(Description, "Popis obmedzenia");
                // The checks are exclusive by name, so at most one message comes back per property
                // query.
                if (name == nameof(InvalidityLevel)) result = ViewModelHelper.CheckTextBoxIsEmpty(InvalidityLevel, "Stupeň invalidity");

                return result;
            }
        }

        public string Error => string.Empty;
        #endregion
    }
}
