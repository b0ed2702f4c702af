/*
 * Binds the remaining CovidForm fields (smoking, other symptoms, infection start, drugs used and
 * similar disease occurrence) and writes each one through to the model after EnsureModel succeeds
 * and only when the value changes. The indexer always returns an empty string, so none of these
 * fields is validated.
 */
using SelroLor.EHealth.Ui.Model;
namespace SelroLor.EHealth.Ui.ViewModel
{
    public class CovidFormOthersViewModel : CovidFormSectionViewModelBase
    {
        public CovidFormOthersViewModel(CovidForm model)
            : base(model, "Iné")
        {
        }

        /// <summary>
        /// No column is checked here, so free text of any length is accepted by this view model.
        /// </summary>
        public override string this[string columnName] { get { return string.Empty; } }

        /// <summary>
        /// Reads false when there is no model, which is the same value as an explicit answer of not
        /// smoking.
        /// </summary>
        public bool IsSmoking
        {
            get { return Model?.IsSmoking ?? default; }
            set
            {
                if (!EnsureModel()) return;

                if (Model.IsSmoking != value)
                {
                    Model.IsSmoking = value;
                    RaisePropertyChanged("IsSmoking");
                }
            }
        }

        public string OtherSymptoms
        {
            get { return Model?.OtherSymptoms; }
            set
            {
                if (!EnsureModel()) return;

                if (Model.OtherSymptoms != value)
                {
                    Model.OtherSymptoms = value;
                    RaisePropertyChanged("OtherSymptoms");
                }
            }
        }

        /// <summary>
        /// The nullable date is stored as given, and nothing here compares it with the other dates
        /// in the form.
        /// </summary>
        public System.DateTime? InfectionStart
        {
            get { return Model?.InfectionStart; }
            set
            {
                if (!EnsureModel()) return;

                if (Model.InfectionStart != value)
                {
                    Model.InfectionStart = value;
                    RaisePropertyChanged("InfectionStart");
                }
            }
        }

        public string DrugsUsed
        {
            get { return Model?.DrugsUsed; }
            set
            {
                if (!EnsureModel()) return;

                if (Model.DrugsUsed != value)
                {
                    Model.DrugsUsed = value;
                    RaisePropertyChanged("DrugsUsed");
                }
            }
        }

        /// <summary>
        /// Like the other text fields, this one keeps the typed value untrimmed, and it uses the
        /// same compare-then-notify rule.
        /// </summary>
        public string SimilarDiseaseOccurence
        {
            get { return Model?.SimilarDiseaseOccurence; }
            set
            {
                if (!EnsureModel()) return;

                if (Model.SimilarDiseaseOccurence != value)
                {
                    Model.SimilarDiseaseOccurence = value;
                    RaisePropertyChanged("SimilarDiseaseOccurence");
                }
            }
        }
    }
}
