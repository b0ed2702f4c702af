/*
 * Wraps one vaccination reaction record for editing in a form, exposing its nested fields as flat
 * bindable properties. Each setter first runs an Ensure chain that creates any missing nested
 * object (allergen, adverse reaction behaviour, diagnosis), and gives up silently if the model
 * check fails. It writes and raises a change notification only when the value actually differs.
 * The allergen identifier comes from one of two cached pickers, drug or substance, chosen by
 * AllergenType. Per-property validation is served through the IDataErrorInfo indexer.
 */
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Ui.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using SelroLor.Wpf.ViewModels;

namespace SelroLor.EHealth.Ui.ViewModel.Ezko.PacientskySumar
{
    /// <summary>
    /// As an item it reports itself as not editable. Errors are reported per property through the
    /// indexer, and the whole-object Error is left empty.
    /// </summary>
    public class OsobnaAnamnezaOckovaciZaznamReakcieItemViewModel : ItemViewModelBase<VaccinationReaction>, IDataErrorInfo
    {
        private bool _isOwnRecord;
        private JruzEntity _patientJruz;

        public OsobnaAnamnezaOckovaciZaznamReakcieItemViewModel(
            VaccinationReaction model,
            JruzEntity patientJruz
            )
            : base(model)
        {
            // A model with Id 0 gives false; any other Id gives true.
            IsOwnRecord = (model.Id != 0);
            PatientJruz = patientJruz;
            // The picker matching the stored allergen type starts with the stored identifier.
            if (model.Allergen?.Typ == AlergenTyp.Liecivo)
                _allergenDrug = RequiredJruzCodingSchemeEntryGetter(model.Allergen.Identifikator);
            else if (model.Allergen?.Typ == AlergenTyp.Latka)
                _allergenSubstance = RequiredJruzCodingSchemeEntryGetter(model.Allergen.Identifikator);
        }

        public bool IsOwnRecord
        {
            get { return _isOwnRecord; }
            set { Set(ref _isOwnRecord, value); }
        }

        public string AtcGroup { get; set; }

        public JruzEntity PatientJruz
        {
            get { return _patientJruz; }
            set { Set(ref _patientJruz, value); }
        }

        public override bool IsEditable
        {
            get { return false; }
        }

        public override string Title
        {
            get { return "Reakcia na očkovanie"; }
        }

        public JruzCodingSchemeEntry? AllergyType
        {
            // Returns null when the model or its adverse reaction behaviour is missing; the setter
            // creates the behaviour before writing.
            get { return Model?.AdverseReactionBehaviour?.TypAlergie; }
            set
            {
                if (!EnsureReactionExists()) { return; }

                if (Model.AdverseReactionBehaviour.TypAlergie != value)
                {
                    Model.AdverseReactionBehaviour.TypAlergie = value;
                    RaisePropertyChanged(nameof(AllergyType));
                }
            }
        }

        /// <summary>
        /// Holds the drug choice apart from the model, so switching the allergen type away and back
        /// restores it. For example, with drug D chosen, switching to Latka writes the substance
        /// choice into the identifier, and switching back writes D again.
        /// </summary>
        private JruzCodingSchemeEntry? _allergenDrug;
        public JruzCodingSchemeEntry? AllergenDrug
        {
            get { return _allergenDrug; }
            set
            {
                // On a record with no allergen this creates one typed Liecivo, so picking a drug
                // on an empty record also sets the type. If the existing allergen is typed Latka,
                // the choice is only cached here.
                if (!EnsureAllergenExists(AlergenTyp.Liecivo)) { return; }

                if (Set(ref _allergenDrug, value))
                {
                    if (AllergenType == AlergenTyp.Liecivo)
                    {
                        // A null selection is written to the model as the default entry.
                        Model.Allergen.Identifikator = value.GetValueOrDefault();
                    }
                }
            }
        }

        private JruzCodingSchemeEntry? _allergenSubstance;
        public JruzCodingSchemeEntry? AllergenSubstance
        {
            get { return _allergenSubstance; }
            set
            {
                // Mirrors AllergenDrug: an empty record gets an allergen typed Latka, and the
                // identifier is written only while the type is Latka.
                if (!EnsureAllergenExists(AlergenTyp.Latka)) { return; }

                if (Set(ref _allergenSubstance, value))
                {
                    if (AllergenType == AlergenTyp.Latka)
                    {
                        Model.Allergen.Identifikator = value.GetValueOrDefault();
                    }
                }
            }
        }

        public AlergenTyp AllergenType
        {
            get { return Model?.Allergen?.Typ ?? default(AlergenTyp); }
            set
            {
                // A newly created allergen starts with the default type. Setting that same default
                // value then finds no difference and raises nothing.
                if (!EnsureAllergenExists(default(AlergenTyp))) { return; }

                if (Model.Allergen.Typ != value)
                {
                    Model.Allergen.Typ = value;
                    // The identifier is taken from the cached picker of the new type; any other
                    // type clears it to the default entry.
                    Model.Allergen.Identifikator = value switch
                    {
                        AlergenTyp.Latka => AllergenSubstance.GetValueOrDefault(),
                        AlergenTyp.Liecivo => AllergenDrug.GetValueOrDefault(),
                        _ => default
                    };
                    // Both pickers are notified too, because their validation in the indexer
                    // depends on AllergenType, and the notification makes bound controls re-query
                    // their errors.
                    RaisePropertyChanged(nameof(AllergenType));
                    RaisePropertyChanged(nameof(AllergenSubstance));
                    RaisePropertyChanged(nameof(AllergenDrug));
                }
            }
        }

        public JruzCodingSchemeEntry? DiagnosisCode
        {
            get { return RequiredJruzCodingSchemeEntryGetter(Model?.AdverseReactionBehaviour?.Diagnoza?.Kod); }
            set
            {
                if (!EnsureDiagnosisExists()) { return; }

                // Compares the nullable selection with the stored code; clearing the selection
                // stores the default entry.
                if (Model.AdverseReactionBehaviour.Diagnoza.Kod != value)
                {
                    Model.AdverseReactionBehaviour.Diagnoza.Kod = value.GetValueOrDefault();
                    RaisePropertyChanged(nameof(DiagnosisCode));
                }
            }
        }

        public JruzCodingSchemeEntry? ReactionType
        {
            get { return Model?.ReactionType; }
            set
            {
                // The reaction type lives on the model itself, so only the model check is needed,
                // without creating any nested object.
                if (!EnsureModelExists()) { return; }

                if (Model.ReactionType != value)
                {
                    Model.ReactionType = value;
                    RaisePropertyChanged(nameof(ReactionType));
                }
            }
        }

        public string DiagnosisNote
        {
            // Reading a missing diagnosis gives null and creates nothing. Only the setter builds
            // the diagnosis chain.
            get { return Model?.AdverseReactionBehaviour?.Diagnoza?.Upresnenie; }
            set
            {
                if (!EnsureDiagnosisExists()) { return; }

                if (Model.AdverseReactionBehaviour.Diagnoza.Upresnenie != value)
                {
                    Model.AdverseReactionBehaviour.Diagnoza.Upresnenie = value;
                    RaisePropertyChanged(nameof(DiagnosisNote));
                }
            }
        }

        public string Note
        {
            get { return Model?.Note; }
            set
            {
                if (!EnsureModelExists()) { return; }

                if (Model.Note != value)
                {
                    Model.Note = value;
                    RaisePropertyChanged(nameof(Note));
                }
            }
        }

        public DateTime? ObservationDate
        {
            get { return Model?.ObservationDate; }
            set
            {
                if (!EnsureModelExists()) { return; }

                if (Model.ObservationDate != value)
                {
                    Model.ObservationDate = value;
                    RaisePropertyChanged(nameof(ObservationDate));
                }
            }
        }

        /// <summary>
        /// The given type is used only when a new allergen is created; an existing allergen keeps
        /// its type. A false result makes the calling setter drop the value.
        /// </summary>
        private bool EnsureAllergenExists(AlergenTyp initialAllergenType)
        {
            if (!EnsureModelExists()) { return false; }
            
            if (Model.Allergen == null) { Model.Allergen = new Alergen { Typ = initialAllergenType }; }
            
            return true;
        }

        /// <summary>
        /// Runs the chain diagnosis, then reaction behaviour, then model, so a diagnosis is never
        /// attached without its parent behaviour.
        /// </summary>
        private bool EnsureDiagnosisExists()
        {
            if (!EnsureReactionExists()) { return false; }

            if (Model.AdverseReactionBehaviour.Diagnoza == null) { Model.AdverseReactionBehaviour.Diagnoza = new Diagnoza(); }

            return true;
        }

        private bool EnsureReactionExists()
        {
            if (!EnsureModelExists()) { return false; }

            if (Model.AdverseReactionBehaviour == null) { Model.AdverseReactionBehaviour = new PrejavNeziaducejReakcie(); }

            return true;
        }

        public string this[string name]
        {
            get
            {
                // An empty string means no error; any property name not listed below also yields
                // empty.
                string result = string.Empty;

                switch (name)
                {
                    case nameof(ObservationDate):
                        result = ViewModelHelper.CheckDate(ObservationDate, "Dátum spozorovania");
                        break;

                    case nameof(AllergyType):
                        result = ViewModelHelper.CheckComboBoxSelectedItemIsNull(AllergyType, "Prejav - Typ alergie");
                        break;

                    case nameof(AllergenDrug):
                        // The drug picker is checked only while the type is Liecivo, so a hidden,
                        // unused picker does not block the form.
                        if (AllergenType == AlergenTyp.Liecivo)
                            result = ViewModelHelper.CheckComboBoxSelectedItemIsNull(AllergenDrug, "Alergén - liečivo");
                        break;

                    case nameof(AllergenSubstance):
                        if (AllergenType == AlergenTyp.Latka)
                            result = ViewModelHelper.CheckComboBoxSelectedItemIsNull(AllergenSubstance, "Alergén - látka");
                        break;

                    case nameof(AllergenType):
                        // Any type other than the two allowed values is reported, including the
                        // value returned when no allergen exists.
                        if (AllergenType != AlergenTyp.Latka && AllergenType != AlergenTyp.Liecivo)
                            result = "Pole 'Typ alergénu' nesmie byť prázdne, alebo obsahuje nepovolenú hodnotu.";
                        break;

                    case nameof(DiagnosisCode):
                        result = ViewModelHelper.CheckComboBoxSelectedItemIsNull(DiagnosisCode, "Diagnóza");
                        break;

                    case nameof(DiagnosisNote):
                        // Note and diagnosis note go through the same length helper with the same
                        // arguments.
                        result = ViewModelHelper.CheckTextBoxLength(DiagnosisNote, "Upresnenie diagnózy", 2000, 0);
                        break;

                    case nameof(Note):
                        result = ViewModelHelper.CheckTextBoxLength(Note, "Poznámka", 2000, 0);
                        break;
                }

                return result;
            }
        }

        public string Error
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// These option lists are not filled in this class, and assigning a new list raises no
        /// change notification.
        /// </summary>
        public ObservableCollection<JruzCodingSchemeEntry> AllergyTypes { get; set; }

        public ObservableCollection<JruzCodingSchemeEntry> AllergenDrugs { get; set; }

        public ObservableCollection<JruzCodingSchemeEntry> AllergenSubstances { get; set; }

        public ObservableCollection<JruzCodingSchemeEntry> DiagnosisCodes { get; set; }

        public ObservableCollection<JruzCodingSchemeEntry> ReactionTypes { get; set; }
    }
}
