/*
 * Item view model for an adverse-reaction warning record (NeziaducaReakcia) in a patient summary.
 * The model holds one allergen identifier, but it can come from either a drug list or a substance
 * list. The view model therefore caches a separate selection for each and writes only the one
 * matching the current allergen type into Model.Alergen.Identifikator. Switching the type copies
 * the other cached selection into the model. The constructor seeds the caches from the model, and
 * the four code lists are assigned from outside. IDataErrorInfo validation requires a drug or
 * substance type and a selection in the list that matches it.
 */
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Ui.Data;
using SelroLor.Wpf.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace SelroLor.EHealth.Ui.ViewModel.Ezko.PacientskySumar
{
    public class VarovaniaItemViewModel : ItemViewModelBase<NeziaducaReakcia>, IDataErrorInfo
    {
        /// <summary>
        /// These hold each list's selection separately, so switching the allergen type back and
        /// forth keeps what the user picked in each list.
        /// </summary>
        private JruzCodingSchemeEntry? _allergenDrug;
        private JruzCodingSchemeEntry? _allergenSubstance;

        // C O N S T R U C T O R
        #region

        public VarovaniaItemViewModel(NeziaducaReakcia model) : base(model)
        {
            // Only the cache matching the model's current allergen type is seeded; the other one
            // starts as null.
            var alergen = model?.Alergen;
            if (alergen?.Typ == AlergenTyp.Liecivo)
                _allergenDrug = RequiredJruzCodingSchemeEntryGetter(alergen.Identifikator);
            else if (alergen?.Typ == AlergenTyp.Latka)
                _allergenSubstance = RequiredJruzCodingSchemeEntryGetter(alergen.Identifikator);
        }

        #endregion




        // O V E R R I D E S
        #region

        public override bool IsEditable => false;

        public override string Title
        {
            get => "Varovanie";
        }

        #endregion



        // P U B L I C   P R O P E R T I E S
        #region

        public JruzExtId ExtId => Model?.Id ?? default(JruzExtId);
        public StavZaznamu RecordState => Model?.StavZaznamu ?? StavZaznamu.Platny;
        public ZmenaStavuZaznamu RecordStateChange => Model?.ZmenaStavuZaznamu;

        public JruzCodingSchemeEntry? AllergyType
        {
            // Unlike the other item view models, a null value here is stored as null rather than
            // converted to a default entry.
            get => Model?.PrejavNeziaducejReakcie;
            set
            {
                if (!EnsureModelExists())
                    return;

                if (Model.PrejavNeziaducejReakcie != value)
                {
                    Model.PrejavNeziaducejReakcie = value;

                    RaisePropertyChanged(nameof(AllergyType));
                }
            }
        }

        public JruzCodingSchemeEntry? AllergenDrug
        {
            get => _allergenDrug;
            set
            {
                // If no allergen exists yet, one is created with its type set to Liecivo, so a
                // first drug pick also sets the type.
                if (!EnsureAllergenExists(AlergenTyp.Liecivo))
                    return;

                if (Set(ref _allergenDrug, value))
                {
                    // When the type is not drug, the pick stays cached only and reaches the model
                    // later, when the type is switched to drug.
                    if (AllergenType == AlergenTyp.Liecivo)
                    {
                        Model.Alergen.Identifikator = value.GetValueOrDefault();
                    }
                }
            }
        }

        public JruzCodingSchemeEntry? AllergenSubstance
        {
            get => _allergenSubstance;
            set
            {
                if (!EnsureAllergenExists(AlergenTyp.Latka))
                    return;

                if (Set(ref _allergenSubstance, value))
                {
                    if (AllergenType == AlergenTyp.Latka)
                    {
                        Model.Alergen.Identifikator = value.GetValueOrDefault();
                    }
                }
            }
        }

        public AlergenTyp AllergenType
        {
            // Reads as the enum default when there is no model or no allergen.
            get => Model?.Alergen?.Typ ?? default(AlergenTyp);
            set
            {
                // A missing allergen is created with the default type and then immediately
                // overwritten below when the value differs.
                if (!EnsureAllergenExists(default(AlergenTyp)))
                    return;


                if (Model.Alergen.Typ != value)
                {
                    Model.Alergen.Typ = value;
                    // For example, switching from Liecivo to Latka writes the cached substance
                    // pick, or the default entry if there is none. Any other type clears the
                    // identifier.
                    Model.Alergen.Identifikator = value switch
                    {
                        AlergenTyp.Latka => AllergenSubstance.GetValueOrDefault(),
                        AlergenTyp.Liecivo => AllergenDrug.GetValueOrDefault(),
                        _ => default
                    };

                    RaisePropertyChanged(nameof(AllergenType));
                    // Both selections are raised because which one is validated depends on the
                    // type.
                    RaisePropertyChanged(nameof(AllergenSubstance));
                    RaisePropertyChanged(nameof(AllergenDrug));
                }
            }
        }


        private bool EnsureAllergenExists(AlergenTyp initialAllergenType)
        {
            if (!EnsureModelExists())
                return false;

            // An existing allergen keeps its type; only a missing allergen gets the initial type.
            if (Model.Alergen == null)
            {
                Model.Alergen = new Alergen
                {
                    Typ = initialAllergenType
                };
            }

            return true;
        }

        public string Note
        {
            get => Model?.Poznamka;
            set
            {
                if (!EnsureModelExists())
                    return;

                if (Model.Poznamka != value)
                {
                    Model.Poznamka = value;

                    RaisePropertyChanged(nameof(Note));
                }
            }
        }

        public DateTime? ObservationDate
        {
            get => Model?.DatumSpozorovania;
            set
            {
                if (!EnsureModelExists())
                    return;

                // The observation date is nullable and is stored as given, including null.
                if (Model.DatumSpozorovania != value)
                {
                    Model.DatumSpozorovania = value;

                    RaisePropertyChanged(nameof(ObservationDate));
                }
            }
        }

        public JruzCodingSchemeEntry? ReactionType
        {
            get => Model?.TypReakcie;
            set
            {
                if (!EnsureModelExists())
                    return;

                if (Model.TypReakcie != value)
                {
                    Model.TypReakcie = value;

                    RaisePropertyChanged(nameof(ReactionType));
                }
            }
        }



        public ObservableCollection<JruzCodingSchemeEntry> AllergyTypes { get; set; }
        public ObservableCollection<JruzCodingSchemeEntry> AllergenDrugs { get; set; }
        public ObservableCollection<JruzCodingSchemeEntry> AllergenSubstances { get; set; }
        public ObservableCollection<JruzCodingSchemeEntry> ReactionTypes { get; set; }

        #endregion

        // error checking
        #region

        public string this[string name]
        {
            get
            {
                var result = string.Empty;

                switch (name)
                {
                    case nameof(AllergenDrug):
                        // A drug selection is required only while the type is Liecivo; otherwise
                        // this field always passes.
                        if (AllergenType == AlergenTyp.Liecivo)
                        {
                            result = ViewModelHelper.CheckComboBoxSelectedItemIsNull(AllergenDrug, "Alergén - liečivo");
                        }
                        break;

                    case nameof(AllergenSubstance):
                        if (AllergenType == AlergenTyp.Latka)
                        {
                            result = ViewModelHelper.CheckComboBoxSelectedItemIsNull(AllergenSubstance, "Alergén - látka");
                        }
                        break;

                    // je nutné zadať, ale nemusí sa zadaný template zhodovať so zoznamami, takze to nemožem jednoducho checknut
                    case nameof(AllergenType):
                        // Any type other than Latka or Liecivo produces this message.
                        if (AllergenType != AlergenTyp.Latka && AllergenType != AlergenTyp.Liecivo)
                        {
                            result = "Pole 'Typ alergénu' nesmie byť prázdne, alebo obsahuje nepovolenú hodnotu.";
                        }
                        break;
                }

                return result;
            }
        }

        /// <summary>
        /// An empty string means no error is ever reported for the object as a whole.
        /// </summary>
        public string Error => string.Empty;

        #endregion
    }
}
