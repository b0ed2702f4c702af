/*
 * Binds the travel-history answers of a COVID form to the view through a base section that
 * receives the model and the section title. Each property reads through to the model and yields
 * null when there is no model. Its setter writes only after EnsureModel returns true, and it
 * raises a change notification only when the stored value differs, so rebinding the same value
 * stays silent.
 */
using SelroLor.EHealth.Ui.Model;

namespace SelroLor.EHealth.Ui.ViewModel
{
    /// <summary>
    /// Section of the COVID-19 test request with the patient's travel anamnesis: whether the
    /// patient came from abroad and where the patient travelled.
    /// </summary>
    public class CovidFormTravelAnamnesisViewModel : CovidFormSectionViewModelBase
    {
        public CovidFormTravelAnamnesisViewModel(CovidForm model)
            : base(model, "Cestovateľská anamnéza")
        {
        }

        /// <summary>
        /// Returns an empty string for every column name, whatever the field values.
        /// </summary>
        public override string this[string columnName] { get { return string.Empty; } }

        public bool? HasComeFromAbroad
        {
            get { return Model?.HasComeFromAbroad; }
            set
            {
                if (!EnsureModel()) return;

                if (Model.HasComeFromAbroad != value)
                {
                    Model.HasComeFromAbroad = value;
                    RaisePropertyChanged("HasComeFromAbroad");
                }
            }
        }

        public string TravelHistory
        {
            get { return Model?.TravelHistory; }
            set
            {
                if (!EnsureModel()) return;

                if (Model.TravelHistory != value)
                {
                    Model.TravelHistory = value;
                    RaisePropertyChanged("TravelHistory");
                }
            }
        }
    }
}
