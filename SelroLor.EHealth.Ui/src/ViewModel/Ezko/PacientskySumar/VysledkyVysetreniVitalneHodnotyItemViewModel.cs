/*
 * Wraps one VitalneAAntropometrickeHodnoty model as a read-only row that exposes height, weight,
 * their units, note and measurement date, and checks some of them through IDataErrorInfo. Getters
 * tolerate a missing model or quantity and fall back to defaults. Setters first make sure the
 * model and the needed quantity object exist, then raise a change notification only when the value
 * differs. A newly created height or weight takes its unit from HeightUnits or WeightUnits, which
 * VysledkyVysetreniVitalneHodnotyViewModel.AssignCiselniky fills, so these lists must be set
 * before such a write.
 */
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;
using SelroLor.EHealth.Api;
using SelroLor.Wpf.ViewModels;

namespace SelroLor.EHealth.Ui.ViewModel.Ezko.PacientskySumar
{
    public class VysledkyVysetreniVitalneHodnotyItemViewModel : ItemViewModelBase<VitalneAAntropometrickeHodnoty>,
        IDataErrorInfo
    {
        public VysledkyVysetreniVitalneHodnotyItemViewModel(VitalneAAntropometrickeHodnoty model) : base(model)
        {
        }


        /// <summary>
        /// Every instance reports itself as not editable, whatever the model holds.
        /// </summary>
        public override bool IsEditable => false;

        public override string Title => "Vitálne hodnoty";

        /// <summary>
        /// Without a model, these three properties return a fresh JruzExtId, the default
        /// StavZaznamu and null respectively.
        /// </summary>
        public JruzExtId ExtId => Model?.Id ?? new JruzExtId();

        public StavZaznamu RecordState => Model?.StavZaznamu ?? default(StavZaznamu);

        public ZmenaStavuZaznamu RecordStateChange => Model?.ZmenaStavuZaznamu;

        public double Height
        {
            // Returns 0 when either the model or its Vyska quantity is missing.
            get => Model?.Vyska?.Hodnota ?? 0;
            set
            {
                if (!EnsureHeightExists()) return;
                
                // The notification fires only on a real change, so writing the same value again
                // raises nothing.
                if (Model.Vyska.Hodnota != value)
                {
                    Model.Vyska.Hodnota = value;
                    RaisePropertyChanged(nameof(Height));
                }
            }
        }

        public JruzCodingSchemeEntry? HeightUnit
        {
            get => RequiredJruzCodingSchemeEntryGetter(Model?.Vyska?.Jednotka);
            set
            {
                if(!EnsureHeightExists()) return;

                if (Model.Vyska.Jednotka != value)
                {
                    // A null selection is stored as the default JruzCodingSchemeEntry through
                    // GetValueOrDefault.
                    Model.Vyska.Jednotka = value.GetValueOrDefault();
                    RaisePropertyChanged(nameof(HeightUnit));
                }
            }
        }

        public double Weight
        {
            get => Model?.Hmotnost?.Hodnota ?? 0;
            set
            {
                if (!EnsureWeightExists()) return;
                
                if (Model.Hmotnost.Hodnota != value)
                {
                    Model.Hmotnost.Hodnota = value;
                    RaisePropertyChanged(nameof(Weight));
                }
            }
        }

        public JruzCodingSchemeEntry? WeightUnit
        {
            get => RequiredJruzCodingSchemeEntryGetter(Model?.Hmotnost?.Jednotka);
            set
            {
                if (!EnsureWeightExists()) return;
                
                if (Model.Hmotnost.Jednotka != value)
                {
                    Model.Hmotnost.Jednotka = value.GetValueOrDefault();
                    RaisePropertyChanged(nameof(WeightUnit));
                }
            }
        }

        public string Note
        {
            get => Model?.Poznamka;
            set
            {
                if (!EnsureModelExists()) return;
                
                if (Model.Poznamka != value)
                {
                    Model.Poznamka = value;
                    RaisePropertyChanged(nameof(Note));
                }
            }
        }

        public DateTime ObservationDate
        {
            // Returns DateTime.MinValue when there is no model.
            get => Model?.DatumMerania ?? DateTime.MinValue;
            set
            {
                if (!EnsureModelExists()) return;
                
                if (Model.DatumMerania != value)
                {
                    Model.DatumMerania = value;
                    RaisePropertyChanged(nameof(ObservationDate));
                }
            }
        }

        /// <summary>
        /// Both lists are references to the parent view model's cached collections, which are
        /// sorted there by DisplayName.
        /// </summary>
        public ObservableCollection<JruzCodingSchemeEntry> HeightUnits { get; set; }

        public ObservableCollection<JruzCodingSchemeEntry> WeightUnits { get; set; }

        private bool EnsureHeightExists()
        {
            if (!EnsureModelExists()) return false;

            // A missing height gets the first entry of HeightUnits as its unit, which is the
            // alphabetically first DisplayName, so the list needs at least one entry.
            if (Model.Vyska == null)
            {
                Model.Vyska = new Mnozstvo
                {
                    Jednotka = HeightUnits[0]
                };
            }

            return true;
        }

        private bool EnsureWeightExists()
        {
            if (!EnsureModelExists()) return false;

            if (Model.Hmotnost == null)
            {
                // A missing weight gets the entry at index 1 of WeightUnits, so this list needs at
                // least two entries or the indexer throws.
                Model.Hmotnost = new Mnozstvo
                {
                    Jednotka = WeightUnits[1]
                };
            }

            return true;
        }

        #region Implementation of IDataErrorInfo

        public string this[string name]
        {
            get
            {
                var result = string.Empty;

                // Only the date and the two units are checked. Any other property name returns the
                // empty string, which IDataErrorInfo treats as no error.
                switch (name)
                {
                    case nameof(ObservationDate):
                        result = ViewModelHelper.CheckDate(ObservationDate, "Dátum merania");
                        break;
                    case nameof(HeightUnit):
                        result = ViewModelHelper.CheckComboBoxSelectedItemIsNull(HeightUnit, "Jednotka výšky");
                        break;
                    case nameof(WeightUnit):
                        result = ViewModelHelper.CheckComboBoxSelectedItemIsNull(WeightUnit, "Jednotka hmotnosti");
                        break;
                }
                return result;
            }
        }

        /// <summary>
        /// No object-level error is ever reported; validation works per property only.
        /// </summary>
        public string Error => string.Empty;

        #endregion
    }
}
