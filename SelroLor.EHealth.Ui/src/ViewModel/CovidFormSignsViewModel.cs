/*
 * Exposes the form's symptom fields for binding by passing each property straight through to the
 * CovidForm model. Every setter does nothing while no model is set and raises a change
 * notification only when the value actually changes. The fever start and end dates are linked to
 * the duration field: changing either date recomputes HighTemperatureDurationInDays from the two
 * dates, which overwrites any value entered by hand.
 */
using SelroLor.EHealth.Ui.Model;
using SelroLor.Wpf.ViewModels;
using System;

namespace SelroLor.EHealth.Ui.ViewModel
{
    public class CovidFormSignsViewModel : CovidFormSectionViewModelBase
    {
        public CovidFormSignsViewModel(CovidForm model) : base(model, "Príznaky")
        {
        }

        /// <summary>
        /// Always empty, so no field in this section reports a validation error.
        /// </summary>
        public override string this[string columnName] => string.Empty;

        /// <summary>
        /// Reads fall back to false while no model is set; writes are then dropped, so a value set
        /// before a model exists is lost.
        /// </summary>
        public bool HasHighTemperature
        {
            get { return Model?.HasHighTemperature ?? false; }
            set
            {
                if (!EnsureModel())
                    return;
                // The inequality check avoids raising a notification when the bound value is
                // written back unchanged.
                if (Model.HasHighTemperature != value)
                {
                    Model.HasHighTemperature = value;
                    RaisePropertyChanged(nameof(HasHighTemperature));
                }
            }
        }
        /// <summary>
        /// Written directly by the user or by UpdateHighTemperatureDurationInDays; null means no
        /// duration is known.
        /// </summary>
        public int? HighTemperatureDurationInDays
        {
            get { return Model?.HighTemperatureDurationInDays; }
            set
            {
                if (!EnsureModel())
                    return;
                // Comparing nullable ints treats null and any number as different, so clearing the
                // duration also raises a notification.
                if (Model.HighTemperatureDurationInDays != value)
                {
                    Model.HighTemperatureDurationInDays = value;
                    RaisePropertyChanged(nameof(HighTemperatureDurationInDays));
                }
            }
        }
        /// <summary>
        /// The notification for the date is raised before the duration is recomputed, so listeners
        /// see the new date first and then the new duration.
        /// </summary>
        public DateTime? FeverStartedAt
        {
            get { return Model?.FeverStartedAt; }
            set
            {
                if (!EnsureModel())
                    return;
                if (Model.FeverStartedAt != value)
                {
                    Model.FeverStartedAt = value;
                    RaisePropertyChanged(nameof(FeverStartedAt));
                    UpdateHighTemperatureDurationInDays();
                }
            }
        }
        /// <summary>
        /// Same chain as FeverStartedAt: store the date, notify, then recompute the duration.
        /// </summary>
        public DateTime? FeverEndedAt
        {
            get { return Model?.FeverEndedAt; }
            set
            {
                if (!EnsureModel())
                    return;
                if (Model.FeverEndedAt != value)
                {
                    Model.FeverEndedAt = value;
                    RaisePropertyChanged(nameof(FeverEndedAt));
                    UpdateHighTemperatureDurationInDays();
                }
            }
        }
        public bool HasLostSenseOfSmell
        {
            get { return Model?.HasLostSenseOfSmell ?? false; }
            set
            {
                if (!EnsureModel())
                    return;
                if (Model.HasLostSenseOfSmell != value)
                {
                    Model.HasLostSenseOfSmell = value;
                    RaisePropertyChanged(nameof(HasLostSenseOfSmell));
                }
            }
        }
        public bool HasLostSenseOfTaste
        {
            get { return Model?.HasLostSenseOfTaste ?? false; }
            set
            {
                if (!EnsureModel())
                    return;
                if (Model.HasLostSenseOfTaste != value)
                {
                    Model.HasLostSenseOfTaste = value;
                    RaisePropertyChanged(nameof(HasLostSenseOfTaste));
                }
            }
        }
        public bool HasContinuousCough
        {
            get { return Model?.HasContinuousCough ?? false; }
            set
            {
                if (!EnsureModel())
                    return;
                if (Model.HasContinuousCough != value)
                {
                    Model.HasContinuousCough = value;
                    RaisePropertyChanged(nameof(HasContinuousCough));
                }
            }
        }
        public bool HasFatigue
        {
            get { return Model?.HasFatigue ?? false; }
            set
            {
                if (!EnsureModel())
                    return;
                if (Model.HasFatigue != value)
                {
                    Model.HasFatigue = value;
                    RaisePropertyChanged(nameof(HasFatigue));
                }
            }
        }
        public bool HasHeadAches
        {
            get { return Model?.HasHeadAches ?? false; }
            set
            {
                if (!EnsureModel())
                    return;
                if (Model.HasHeadAches != value)
                {
                    Model.HasHeadAches = value;
                    RaisePropertyChanged(nameof(HasHeadAches));
                }
            }
        }
        public bool HasHingeAche
        {
            get { return Model?.HasHingeAche ?? false; }
            set
            {
                if (!EnsureModel())
                    return;
                if (Model.HasHingeAche != value)
                {
                    Model.HasHingeAche = value;
                    RaisePropertyChanged(nameof(HasHingeAche));
                }
            }
        }
        public bool HasCold
        {
            get { return Model?.HasCold ?? false; }
            set
            {
                if (!EnsureModel())
                    return;
                if (Model.HasCold != value)
                {
                    Model.HasCold = value;
                    RaisePropertyChanged(nameof(HasCold));
                }
            }
        }
        public bool HasThrownUp
        {
            get { return Model?.HasThrownUp ?? false; }
            set
            {
                if (!EnsureModel())
                    return;
                if (Model.HasThrownUp != value)
                {
                    Model.HasThrownUp = value;
                    RaisePropertyChanged(nameof(HasThrownUp));
                }
            }
        }
        public bool HasHeartPalpitation
        {
            get { return Model?.HasHeartPalpitation ?? false; }
            set
            {
                if (!EnsureModel())
                    return;
                if (Model.HasHeartPalpitation != value)
                {
                    Model.HasHeartPalpitation = value;
                    RaisePropertyChanged(nameof(HasHeartPalpitation));
                }
            }
        }
        public bool HasDiarrhea
        {
            get { return Model?.HasDiarrhea ?? false; }
            set
            {
                if (!EnsureModel())
                    return;
                if (Model.HasDiarrhea != value)
                {
                    Model.HasDiarrhea = value;
                    RaisePropertyChanged(nameof(HasDiarrhea));
                }
            }
        }
        public bool HasAgue
        {
            get { return Model?.HasAgue ?? false; }
            set
            {
                if (!EnsureModel())
                    return;
                if (Model.HasAgue != value)
                {
                    Model.HasAgue = value;
                    RaisePropertyChanged(nameof(HasAgue));
                }
            }
        }
        public bool HasMucusCough
        {
            get { return Model?.HasMucusCough ?? false; }
            set
            {
                if (!EnsureModel())
                    return;
                if (Model.HasMucusCough != value)
                {
                    Model.HasMucusCough = value;
                    RaisePropertyChanged(nameof(HasMucusCough));
                }
            }
        }
        public bool HasDyspnoea
        {
            get { return Model?.HasDyspnoea ?? false; }
            set
            {
                if (!EnsureModel())
                    return;
                if (Model.HasDyspnoea != value)
                {
                    Model.HasDyspnoea = value;
                    RaisePropertyChanged(nameof(HasDyspnoea));
                }
            }
        }

        /// <summary>
        /// Called only from the two date setters; it goes through the HighTemperatureDurationInDays
        /// setter, so the model is updated and the change is announced only if the number differs.
        /// </summary>
        private void UpdateHighTemperatureDurationInDays()
        {
            if (FeverEndedAt.HasValue && FeverStartedAt.HasValue)
            {
                // Counts whole elapsed days with the times included: 08:00 on one day to 20:00 two
                // days later is 2.5 days and gives 2, while an end 12 hours before the start gives
                // -0.5, which Math.Floor turns into -1.
                HighTemperatureDurationInDays = (int)Math.Floor(FeverEndedAt.Value.Subtract(FeverStartedAt.Value).TotalDays);
            }
            else
            {
                // If either date is missing the duration is cleared, even if it was typed in by
                // hand.
                HighTemperatureDurationInDays = null;
            }
        }
    }
}
