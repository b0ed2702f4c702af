/*
 * Exposes the illness and vaccination part of a CovidForm as bindable properties that read from
 * and write straight through to the model held by CovidFormSectionViewModelBase. Each getter
 * tolerates a missing model. Each setter first calls EnsureModel and then writes only when the
 * value differs, raising a change notification named after the property. The indexer reports no
 * errors, so nothing in this section is validated here.
 */
using SelroLor.EHealth.Ui.Model;
namespace SelroLor.EHealth.Ui.ViewModel
{
    public class CovidFormDiseasesViewModel : CovidFormSectionViewModelBase
    {
        /// <summary>
        /// The model and a section title string are handed to the base; the class keeps no state of
        /// its own, so every value lives on the CovidForm.
        /// </summary>
        public CovidFormDiseasesViewModel(CovidForm model)
            : base(model, "Ochorenia")
        {
        }

        /// <summary>
        /// Returns an empty string for every column name, so no property in this section ever
        /// reports an error, and the base error helpers are not called from here.
        /// </summary>
        public override string this[string columnName] { get { return string.Empty; } }

        /// <summary>
        /// This is the pattern every property below repeats: the getter falls back to false when
        /// Model is null, and the setter drops the assignment without any notification when
        /// EnsureModel returns false.
        /// </summary>
        public bool HasInfluenzaVaccination
        {
            get { return Model?.HasInfluenzaVaccination ?? default; }
            set
            {
                if (!EnsureModel()) return;

                // Comparing first means assigning the same value twice raises only one
                // notification; for example, setting true and then true again changes nothing on
                // the second call.
                if (Model.HasInfluenzaVaccination != value)
                {
                    Model.HasInfluenzaVaccination = value;
                    RaisePropertyChanged("HasInfluenzaVaccination");
                }
            }
        }

        /// <summary>
        /// Reads null rather than an empty string when there is no model, and the text is stored
        /// exactly as given, without trimming.
        /// </summary>
        public string InfluenzaVaccineName
        {
            get { return Model?.InfluenzaVaccineName; }
            set
            {
                if (!EnsureModel()) return;

                if (Model.InfluenzaVaccineName != value)
                {
                    Model.InfluenzaVaccineName = value;
                    RaisePropertyChanged("InfluenzaVaccineName");
                }
            }
        }

        /// <summary>
        /// This is a nullable date that reads null both when no model exists and when no date has
        /// been set, so this property alone cannot tell the two cases apart.
        /// </summary>
        public System.DateTime? InfluenzaVaccineDate
        {
            get { return Model?.InfluenzaVaccineDate; }
            set
            {
                if (!EnsureModel()) return;

                if (Model.InfluenzaVaccineDate != value)
                {
                    Model.InfluenzaVaccineDate = value;
                    RaisePropertyChanged("InfluenzaVaccineDate");
                }
            }
        }

        /// <summary>
        /// Like the other flags, it reads false without a model, which is the same value as an
        /// unchecked box.
        /// </summary>
        public bool HasPneumonia
        {
            get { return Model?.HasPneumonia ?? default; }
            set
            {
                if (!EnsureModel()) return;

                if (Model.HasPneumonia != value)
                {
                    Model.HasPneumonia = value;
                    RaisePropertyChanged("HasPneumonia");
                }
            }
        }

        public bool HasHypertension
        {
            get { return Model?.HasHypertension ?? default; }
            set
            {
                if (!EnsureModel()) return;

                if (Model.HasHypertension != value)
                {
                    Model.HasHypertension = value;
                    RaisePropertyChanged("HasHypertension");
                }
            }
        }

        public bool HasCardiovascularDisease
        {
            get { return Model?.HasCardiovascularDisease ?? default; }
            set
            {
                if (!EnsureModel()) return;

                if (Model.HasCardiovascularDisease != value)
                {
                    Model.HasCardiovascularDisease = value;
                    RaisePropertyChanged("HasCardiovascularDisease");
                }
            }
        }

        public bool HasDiabetes
        {
            get { return Model?.HasDiabetes ?? default; }
            set
            {
                if (!EnsureModel()) return;

                if (Model.HasDiabetes != value)
                {
                    Model.HasDiabetes = value;
                    RaisePropertyChanged("HasDiabetes");
                }
            }
        }

        public bool HasOncologicalDisease
        {
            get { return Model?.HasOncologicalDisease ?? default; }
            set
            {
                if (!EnsureModel()) return;

                if (Model.HasOncologicalDisease != value)
                {
                    Model.HasOncologicalDisease = value;
                    RaisePropertyChanged("HasOncologicalDisease");
                }
            }
        }

        public bool HasSevereHealthDisability
        {
            get { return Model?.HasSevereHealthDisability ?? default; }
            set
            {
                if (!EnsureModel()) return;

                if (Model.HasSevereHealthDisability != value)
                {
                    Model.HasSevereHealthDisability = value;
                    RaisePropertyChanged("HasSevereHealthDisability");
                }
            }
        }

        /// <summary>
        /// The text is stored untrimmed and is not validated, unlike the trimmed diagnosis in the
        /// order section.
        /// </summary>
        public string HealthDisabilityIdCard
        {
            get { return Model?.HealthDisabilityIdCard; }
            set
            {
                if (!EnsureModel()) return;

                if (Model.HealthDisabilityIdCard != value)
                {
                    Model.HealthDisabilityIdCard = value;
                    RaisePropertyChanged("HealthDisabilityIdCard");
                }
            }
        }

        /// <summary>
        /// This flag is independent of HasSevereHealthDisability, since neither setter reads or
        /// changes the other.
        /// </summary>
        public bool HasDisabilityPension
        {
            get { return Model?.HasDisabilityPension ?? default; }
            set
            {
                if (!EnsureModel()) return;

                if (Model.HasDisabilityPension != value)
                {
                    Model.HasDisabilityPension = value;
                    RaisePropertyChanged("HasDisabilityPension");
                }
            }
        }
    }
}
