/*
 * Wraps one TerapeutickeOdporucanie record as a table row, exposing its id, record state and state
 * change as read-only values, and its Popis and Poznamka texts as bindable properties. The setters
 * write straight into the model and raise a change notification only when the value differs.
 * Validation through IDataErrorInfo checks only Description, and Error is always empty, so no
 * object-level message appears.
 */
using Nito.Mvvm;
using SelroLor.EHealth.Api;
using SelroLor.Wpf.ViewModels;

namespace SelroLor.EHealth.Ui.ViewModel.Ezko.PacientskySumar
{
    public class OsobnaAnamnezaTerapeutickeOdporucaniaItemViewModel : ItemViewModelBase<TerapeutickeOdporucanie>, System.ComponentModel.IDataErrorInfo
    {
        public OsobnaAnamnezaTerapeutickeOdporucaniaItemViewModel(TerapeutickeOdporucanie model) : base(model)
        {
        }

        public override bool IsEditable => false;

        public override string Title => "Terapeutické odporúčanie";

        /// <summary>
        /// With no model, the default JruzExtId is returned instead of throwing.
        /// </summary>
        public JruzExtId ExtId => Model?.Id ?? default;

        public StavZaznamu RecordState => Model?.StavZaznamu ?? default(StavZaznamu);

        public ZmenaStavuZaznamu? RecordStateChange => Model?.ZmenaStavuZaznamu;

        public string? Description
        {
            get => Model?.Popis;
            set
            {
                // Skipping equal values stops a binding round trip from raising a redundant
                // notification.
                if (Model?.Popis != value)
                {
                    Model.Popis = value;
                    RaisePropertyChanged(nameof(Description));
                }
            }
        }

        public string? Note
        {
            get => Model.Poznamka;
            set
            {
                if (Model.Poznamka != value)
                {
                    Model.Poznamka = value;
                    RaisePropertyChanged(nameof(Note));
                }
            }
        }

        #region IDataErrorInfo Members

        public string this[string name]
        {
            get
            {
                string result = string.Empty;

                // Any other property name, Note included, yields the empty string, which means no
                // error.
                if (name == nameof(Description)) result = ViewModelHelper.CheckTextBoxIsEmpty(Description, "Popis");

                return result;
            }
        }

        public string Error => string.Empty;
        #endregion
    }
}
